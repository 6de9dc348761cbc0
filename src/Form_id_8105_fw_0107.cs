/*
 * Runs a settings and status window for one Modbus relay module with twelve outputs, addressed by
 * a channel and a station number taken from static FormTransferChannel fields. On load it reads
 * identity, address, baud rate and the offline and start actions directly from the device through
 * a ModbusUpdateDriver. A timer then repaints relay states, connection, uptime and EEPROM write
 * count from the cached tables in FormMain.Blocks, and copies relay states into
 * FormMain.FormResume. User edits go back as read-modify-write of single holding registers. The
 * allowwrite flag blocks those writes while controls are being filled from the device.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using graph_demo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
	/// <summary>
	/// Each instance serves one station. The driver is built in the constructor and the station
	/// address is set in Load, so the read and write helpers below may run only after both.
	/// </summary>
	public class Form_id_8105_fw_0107 : Form
	{
		/// <summary>
		/// Scratch variable for single-register access. CreateAndRegisterVariables and
		/// CreateAndRegisterVariables100 replace it on every call, so it always refers to the
		/// register touched last.
		/// </summary>
		private Int64CommunicationVariable mStatus;
		/// <summary>
		/// One variable per register of the last block read by CreateAndRegisterVariables100; index
		/// 0 is the start register of that block.
		/// </summary>
		private Int64CommunicationVariable[] m100Variables;
		/// <summary>
		/// Updater item that wraps mStatus. It is passed to UpdateItem and WriteItem and is
		/// replaced together with mStatus.
		/// </summary>
		private UpdaterItem mStatusItem;
		private FormTransferChannel frmTransfer;
		private ModbusUpdateDriver mDriver;
		/// <summary>
		/// Shared out target for value reads. Its Quality decides whether SetMaskValue and
		/// SetNegativeValue write anything.
		/// </summary>
		private RuntimeValueAttributes attributes;
		/// <summary>
		/// False while readsettings fills the controls, so the SelectedIndexChanged handlers do not
		/// write back values that were just read.
		/// </summary>
		public bool allowwrite;
		/// <summary>
		/// Baud-rate code kept in the high byte of register 3. Codes 10 to 17 stand for 1200 to
		/// 115200, as mapped in readbaudrate and CbBaudrate_SelectedIndexChanged.
		/// </summary>
		private int br;
		/// <summary>
		/// Index into FormMain.COMCHANNEL, FormMain.Blocks and the transfer channel arrays. It is
		/// copied from FormTransferChannel.kanal at construction.
		/// </summary>
		private int channel;
		/// <summary>
		/// Station number used for every request and every table lookup. It is set in Load from
		/// FormTransferChannel.adress.
		/// </summary>
		private int realadresamodulu;
		/// <summary>
		/// Address read back from the low byte of register 3. It is shown in red when it differs
		/// from realadresamodulu.
		/// </summary>
		private int readadresamodulu;
		private long longvalue;
		/// <summary>
		/// Low word of the uptime, held between the two register reads in ReadingTimer_Tick.
		/// </summary>
		private long uptime;
		/// <summary>
		/// Text restored after invalid input. CbNewAddress and TbOfflineActionRelayTime share it,
		/// and each Enter handler overwrites it.
		/// </summary>
		public string lastvalue;
		private GroupBox GbStartAction;
		private ComboBox TbStartActionRelay4;
		private ComboBox TbStartActionRelay3;
		private ComboBox TbStartActionRelay1;
		private ComboBox TbStartActionRelay2;
		private Label LbStartActionRelay4;
		private Label LbStartActionRelay1;
		private Label LbStartActionRelay3;
		private Label LbStartActionRelay2;
		private GroupBox GbSettings;
		private Button BtWriteAllToEeprom;
		private Label LbModul;
		private ComboBox CbBaudrate;
		private Label LbAddress;
		private Label LbBaudrate;
		private Label LbFirmware;
		private Label LbNewAddress;
		private ComboBox CbNewAddress;
		private GroupBox GbInitialization;
		private Button BtInitialization;
		private TextBox TbInitialization;
		private GroupBox GbOfflineAction;
		private ComboBox TbOfflineActionRelay4;
		private ComboBox TbOfflineActionRelay3;
		private ComboBox TbOfflineActionRelay1;
		private Label LbOfflineActionRelay4;
		private Label LbOfflineActionRelay3;
		private Label LbOfflineActionRelay2;
		private Label LbOfflineActionRealay1;
		private ComboBox TbOfflineActionRelay2;
		private GroupBox GbDigitalOutputs;
		private Button BtRelay2;
		private Button BtRelay1;
		private Button BtRelay3;
		private Button BtRelay4;
		private Button BtRelay6;
		private Button BtRelay5;
		private Button BtRelay7;
		private Button BtRelay8;
		private ComboBox TbStartActionRelay8;
		private ComboBox TbStartActionRelay7;
		private ComboBox TbStartActionRelay5;
		private ComboBox TbStartActionRelay6;
		private Label LbStartActionRelay8;
		private Label LbStartActionRelay5;
		private Label LbStartActionRelay7;
		private Label LbStartActionRelay6;
		private ComboBox TbOfflineActionRelay8;
		private ComboBox TbOfflineActionRelay7;
		private ComboBox TbOfflineActionRelay5;
		private Label LbOfflineActionRelay8;
		private Label LbOfflineActionRelay7;
		private Label LbOfflineActionRelay6;
		private Label LbOfflineActionRelay5;
		private ComboBox TbOfflineActionRelay6;
		private Timer ReadingTimer;
		private Label LbOfflineActionRelayTime;
		private ComboBox TbOfflineActionRelayTime;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem mainToolStripMenuItem;
		private ToolStripMenuItem writeAllToEepromToolStripMenuItem;
		private ToolStripMenuItem closeToolStripMenuItem;
		private ToolStripMenuItem toolsToolStripMenuItem;
		private ToolStripMenuItem graphToolStripMenuItem;
		private ToolStripMenuItem createRegisterFileToolStripMenuItem;
		private ToolStripMenuItem openSettingFileToolStripMenuItem;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusSTATUS;
		private ToolStripProgressBar toolStripProgressBar1;
		private SaveFileDialog saveFileDialog1;
		private OpenFileDialog openFileDialog1;
		private ToolStripStatusLabel toolStripStatusINIT;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private Label LbRelay4;
		private Label LbRelay3;
		private Label LbRelay2;
		private Label LbRelay1;
		private Label LbRelay8;
		private Label LbRelay7;
		private Label LbRelay6;
		private Label LbRelay5;
		private PictureBox PbMinSize;
		private PictureBox PbMaxSize;
		private ToolStripStatusLabel toolStripStatusEEPROMWRITE;
		private ToolStripStatusLabel toolStripStatusUPTIME;
		private ToolTip toolTip1;
		private Label TbAddress;
		private Label TbFirmwareHex;
		private Label TbModulHexa;
		private ComboBox TbStartActionRelay12;
		private ComboBox TbStartActionRelay11;
		private ComboBox TbStartActionRelay9;
		private ComboBox TbStartActionRelay10;
		private Label label9;
		private Label label10;
		private Label label11;
		private Label label12;
		private ComboBox TbOfflineActionRelay12;
		private ComboBox TbOfflineActionRelay11;
		private ComboBox TbOfflineActionRelay9;
		private ComboBox TbOfflineActionRelay10;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Button BtRelay10;
		private Button BtRelay9;
		private Button BtRelay11;
		private Button BtRelay12;
		/// <summary>
		/// Firmware numbers that readfirmware treats as supported. A number outside the list is
		/// still shown and used; it is only marked red.
		/// </summary>
		private List<int> fwlist = new List<int> { 107 };

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Reads the static channel index before InitializeComponent and builds the driver at once.
		/// The station address is set later, in Load.
		/// </summary>
		public Form_id_8105_fw_0107(FormTransferChannel frmTransfer)
		{
			this.channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			this.InitializeComponent();
			this.CreateAndOpenChannelAndDriver();
		}

		/// <summary>
		/// Read-modify-write of one holding register. It re-registers the register, reads it,
		/// clears the mask bits, ORs in setvalue, then writes. setvalue is not masked, so callers
		/// keep it inside mask. Example: register 5 holds 0x0007, mask 2, setvalue 0 gives 0x0005.
		/// On Bad quality only a message box appears and nothing is written.
		/// </summary>
		private void SetMaskValue(long mask, ushort setvalue, int adress)
		{
			// Registering afresh points mStatus at adress; no item from an earlier call is reused.
			this.CreateAndRegisterVariables(adress);
			this.mDriver.UpdateItem(this.mStatusItem);
			this.longvalue = this.mStatus.GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			if ((this.attributes.Quality & Quality.Bad) == Quality.Bad)
			{
				string text = "Set error!";
				string caption = "Set error!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
			}
			else
			{
				// Clearing before ORing lets setvalue 0 switch bits off. With mask 0 and setvalue
				// 0, as writealltoeeprom uses for register 3, the register is written back
				// unchanged.
				this.longvalue &= ~mask;
				this.longvalue |= (long)((uint)setvalue);
				this.mStatus.SetInt64Value(ValueSelection.Write, this.longvalue, this.attributes, ValueTransformation.Raw);
				this.mDriver.WriteItem(this.mStatusItem);
			}
		}

		/// <summary>
		/// Toggles the mask bit of register 4: a set bit is cleared and a clear bit is set.
		/// Example: 0x0005 with mask 4 becomes 0x0001, and with mask 2 becomes 0x0007. It locks
		/// this form, as readnastaveni does, so the two do not interleave across threads.
		/// </summary>
		private void SetNegativeValue(long mask)
		{
			System.Threading.Monitor.Enter(this);
			this.CreateAndRegisterVariables(4);
			this.mDriver.UpdateItem(this.mStatusItem);
			long num = this.mStatus.GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			// The toggled value is computed even after a failed read, but the write below happens
			// only when quality is not Bad.
			if ((num & mask) > 0L)
			{
				num &= ~mask;
			}
			else
			{
				num |= mask;
			}
			if ((this.attributes.Quality & Quality.Bad) != Quality.Bad)
			{
				this.mStatus.SetInt64Value(ValueSelection.Write, num, this.attributes, ValueTransformation.Raw);
				this.mDriver.WriteItem(this.mStatusItem);
			}
			System.Threading.Monitor.Exit(this);
		}

		/// <summary>
		/// Chooses the channel object by the type string in column 0 of FormMain.COMCHANNEL. Serial
		/// uses mSerialChannel, while TCPGate and TCP both use mTCPChannel. For any other string
		/// mDriver stays null and the timeout line that follows throws. The telegram timeout comes
		/// from FormTransferChannel.timeout, in milliseconds.
		/// </summary>
		private void CreateAndOpenChannelAndDriver()
		{
			if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
			{
				this.mDriver = new ModbusUpdateDriver();
				this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
				this.mDriver.InitDriver(null);
			}
			if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
			{
				this.mDriver = new ModbusUpdateDriver();
				this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
				this.mDriver.InitDriver(null);
			}
			if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
			{
				this.mDriver = new ModbusUpdateDriver();
				this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
				this.mDriver.InitDriver(null);
			}
			(this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double)FormTransferChannel.timeout);
		}

		/// <summary>
		/// Builds a fresh variable for one holding register of this station. It is read with
		/// ReadHoldingRegisters and written back to the same address with WriteMultipleRegisters.
		/// The variable is registered with the driver as a list of its own. Convert.ToByte throws
		/// for a station number outside 0 to 255.
		/// </summary>
		private void CreateAndRegisterVariables(int register)
		{
			this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0L, Guid.Empty);
			UpdaterItemsList updaterItemsList = new UpdaterItemsList();
			ModbusHWAddress modbusHWAddress = new ModbusHWAddress();
			modbusHWAddress.StationNumber = Convert.ToByte(this.realadresamodulu);
			modbusHWAddress.AnalogType = AnalogType.AnalogInput;
			modbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
			modbusHWAddress.ReadStartingAddress = register;
			modbusHWAddress.ReadQuantityInputs = 1;
			modbusHWAddress.WriteStartingAddress = register;
			modbusHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
			this.mStatus.CommunicationParameters = modbusHWAddress;
			this.mStatusItem = new UpdaterItem(this.mStatus);
			updaterItemsList.Add(this.mStatusItem);
			this.mDriver.RegisterData(updaterItemsList);
		}

		/// <summary>
		/// Registers length consecutive holding registers from startadress, one variable each.
		/// Example: (5, 5) makes variables for registers 5 to 9. Entry i starts at 5 + i and asks
		/// for 5 - i registers, so the first entry spans the whole block.
		/// </summary>
		private void CreateAndRegisterVariables100(int startadress, int length)
		{
			this.m100Variables = new Int64CommunicationVariable[length];
			UpdaterItemsList updaterItemsList = new UpdaterItemsList();
			for (int i = 0; i < length; i++)
			{
				// mStatus gets the same address settings as the first entry. Callers pass
				// mStatusItem to UpdateItem and then read the array.
				if (i == 0)
				{
					this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0L, Guid.Empty);
				}
				this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0L, Guid.Empty);
				ModbusHWAddress modbusHWAddress = new ModbusHWAddress();
				modbusHWAddress.StationNumber = Convert.ToByte(this.realadresamodulu);
				modbusHWAddress.AnalogType = AnalogType.AnalogInput;
				modbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
				modbusHWAddress.ReadStartingAddress = startadress + i;
				// The quantity shrinks as i grows, so every entry ends at startadress + length - 1
				// and none reaches past the block.
				modbusHWAddress.ReadQuantityInputs = length - i;
				if (i == 0)
				{
					this.mStatus.CommunicationParameters = modbusHWAddress;
					this.mStatusItem = new UpdaterItem(this.mStatus);
					updaterItemsList.Add(this.mStatusItem);
				}
				this.m100Variables[i].CommunicationParameters = modbusHWAddress;
				UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
				updaterItemsList.Add(item);
			}
			// Only mStatusItem is updated afterwards. The values read from m100Variables therefore
			// rest on the driver filling the items registered in this same list.
			this.mDriver.RegisterData(updaterItemsList);
		}

		/// <summary>
		/// Re-reads all settings from the device in a fixed order: firmware, module id, address,
		/// baud rate, user mode layout, then offline and start actions. allowwrite stays false
		/// throughout, so combo boxes whose Text changes here do not write back.
		/// </summary>
		private void readsettings()
		{
			this.allowwrite = false;
			this.readfirmware();
			this.readmodule();
			this.readaddress();
			this.readbaudrate();
			this.readusermode();
			this.readnastaveni();

			// The initialization box stays enabled only when this form talks to station 1 or
			// lower.
			if (this.realadresamodulu > 1)
			{
				this.GbInitialization.Enabled = false;
			}
			this.allowwrite = true;
		}

		/// <summary>
		/// Reads register 1 as the firmware number and shows it as decimal with hex in brackets;
		/// for example 107 appears as "107 (6B)". A Bad read shows a message and returns early,
		/// leaving the error text in place of the number.
		/// </summary>
		private void readfirmware()
		{
			this.CreateAndRegisterVariables100(1, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			int firmware = (int)this.m100Variables[0].GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			if ((this.attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				LbFirmware.Text = "Firmware: ";
				TbFirmwareHex.Text = "Read error!";
				TbFirmwareHex.BackColor = Color.Red;
				return;
			}
			// fwlist decides only the colour and the tooltip; the form keeps working with an
			// unlisted version.
			if (this.fwlist.Contains(firmware))
			{
				TbFirmwareHex.BackColor = Color.LightGreen;
				toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
			}
			else
			{
				string text = "Unsupported version of firmware! Some functions may not be available.";
				string caption = "Unsupported version of firmware!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				TbFirmwareHex.BackColor = Color.Red;
				toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
			}

			LbFirmware.Text = "Firmware: ";
			TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + String.Format("{0:X}", firmware) + ")";
		}

		/// <summary>
		/// Reads register 0 as the module id. The expected id keeps the normal control colour and
		/// any other value is shown red; the number is displayed in both cases. Read quality is not
		/// checked here.
		/// </summary>
		private void readmodule()
		{
			this.CreateAndRegisterVariables100(0, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long modulid = this.m100Variables[0].GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Raw);
			if (modulid == 33029L)
			{
				string[] wintext = this.Text.Split(new char[]
				{
					'('
				});
				LbModul.Text = "Module id:";
				TbModulHexa.Text = Convert.ToString(modulid) + " (" + String.Format("{0:X}", modulid) + ")";
				TbModulHexa.BackColor = SystemColors.Control;
			}
			else
			{
				TbModulHexa.Text = Convert.ToString(modulid) + " (" + String.Format("{0:X}", modulid) + ")";
				TbModulHexa.BackColor = Color.Red;
			}
		}

		/// <summary>
		/// Reads registers 2 and 3 as one block: register 2 carries status flags, register 3 the
		/// address in its low byte. Example: register 3 = 0x0D05 gives address 5. When bit 8 (256)
		/// of register 2 is set, the address is tagged INIT in yellow and not compared. Otherwise a
		/// mismatch with realadresamodulu turns it red.
		/// </summary>
		private void readaddress()
		{
			this.CreateAndRegisterVariables100(2, 2);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long status = this.m100Variables[0].GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Raw);
			long address = this.m100Variables[1].GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Raw);
			this.readadresamodulu = Convert.ToInt32(address & 255L);
			if ((status & 256L) > 0L)
			{
				TbAddress.Text = Convert.ToString(this.readadresamodulu) + " (INIT)";
				TbAddress.BackColor = Color.Yellow;
			}
			else
			{
				TbAddress.Text = Convert.ToString(this.readadresamodulu);
				TbAddress.BackColor = SystemColors.Control;
				if (this.readadresamodulu != this.realadresamodulu)
				{
					TbAddress.BackColor = Color.Red;
				}
			}
			// The new-address box starts at the address read, so the lastvalue taken on Enter
			// matches the device.
			this.CbNewAddress.Text = Convert.ToString(this.readadresamodulu);
		}

		/// <summary>
		/// Takes the high byte of register 3 as a code from 10 to 17 and selects the matching rate
		/// text. Example: 0x0D05 gives (0x0D05 &amp; 0xFF00) &gt;&gt; 8 = 13, shown as 9600. Any
		/// other code leaves the text as it was and paints the box red.
		/// </summary>
		private void readbaudrate()
		{
			this.CreateAndRegisterVariables100(3, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			// The colour is reset first, so a red mark from an earlier read clears once a valid
			// code is read.
			this.CbBaudrate.BackColor = SystemColors.Window;
			this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			this.br = Convert.ToInt16((this.longvalue & 65280L) >> 8);
			if (this.br == 10)
			{
				this.CbBaudrate.Text = "1200";
			}
			else if (this.br == 11)
			{
				this.CbBaudrate.Text = "2400";
			}
			else if (this.br == 12)
			{
				this.CbBaudrate.Text = "4800";
			}
			else if (this.br == 13)
			{
				this.CbBaudrate.Text = "9600";
			}
			else if (this.br == 14)
			{
				this.CbBaudrate.Text = "19200";
			}
			else if (this.br == 15)
			{
				this.CbBaudrate.Text = "38400";
			}
			else if (this.br == 16)
			{
				this.CbBaudrate.Text = "57600";
			}
			else if (this.br == 17)
			{
				this.CbBaudrate.Text = "115200";
			}
			else
			{
				this.CbBaudrate.BackColor = Color.Red;
			}
		}

		/// <summary>
		/// Lays out the form for the FormMain.programuser mode. lite shows only the settings column
		/// and disables the outputs. service shows everything, including initialization. user hides
		/// initialization. Any other mode string leaves the designer layout as it is.
		/// </summary>
		private void readusermode()
		{
			if (FormMain.programuser == "lite")
			{
				this.GbInitialization.Visible = false;
				this.PbMinSize.Visible = false;
				this.PbMaxSize.Visible = false;
				this.GbDigitalOutputs.Enabled = false;

				this.GbOfflineAction.Visible = false;
				this.GbStartAction.Visible = false;
				this.ChangeFormSize(310, 300);
			}
			if (FormMain.programuser == "service")
			{
				this.PbMinSize.Visible = true;
				this.GbInitialization.Visible = true;
				this.GbOfflineAction.Visible = true;
				this.GbStartAction.Visible = true;
				this.GbInitialization.Visible = true;
				this.GbDigitalOutputs.Enabled = true;
				this.ChangeFormSize(625, 515);
			}
			if (FormMain.programuser == "user")
			{
				this.PbMinSize.Visible = true;
				this.GbInitialization.Visible = false;
				this.GbDigitalOutputs.Enabled = true;
				this.GbOfflineAction.Visible = true;
				this.GbStartAction.Visible = true;
				this.ChangeFormSize(625, 300);
			}
		}

		/// <summary>
		/// Reads registers 5 to 9 and maps bits 0 to 11 to relays 1 to 12. Registers 5 and 6 hold
		/// the offline enable and level bits, register 7 the offline time in its low byte, and
		/// registers 8 and 9 the start enable and level bits. A combo box ends as None when its
		/// enable bit is 0, otherwise as Relay On or Relay Off from its level bit.
		/// </summary>
		private void readnastaveni()
		{
			System.Threading.Monitor.Enter(this);
			this.CreateAndRegisterVariables100(5, 5);
			this.mDriver.UpdateItem(this.mStatusItem);
			// Index 1 is register 6. The level bits are applied first so that the enable pass
			// below can override them with None.
			long num = this.m100Variables[1].GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			if ((num & 1L) > 0L)
			{
				this.TbOfflineActionRelay1.Text = "Relay On";
			}
			if ((num & 2L) > 0L)
			{
				this.TbOfflineActionRelay2.Text = "Relay On";
			}
			if ((num & 4L) > 0L)
			{
				this.TbOfflineActionRelay3.Text = "Relay On";
			}
			if ((num & 8L) > 0L)
			{
				this.TbOfflineActionRelay4.Text = "Relay On";
			}
			if ((num & 16L) > 0L)
			{
				this.TbOfflineActionRelay5.Text = "Relay On";
			}
			if ((num & 32L) > 0L)
			{
				this.TbOfflineActionRelay6.Text = "Relay On";
			}
			if ((num & 64L) > 0L)
			{
				this.TbOfflineActionRelay7.Text = "Relay On";
			}
			if ((num & 128L) > 0L)
			{
				this.TbOfflineActionRelay8.Text = "Relay On";
			}
			if ((num & 256L) > 0L)
			{
				this.TbOfflineActionRelay9.Text = "Relay On";
			}
			if ((num & 512L) > 0L)
			{
				this.TbOfflineActionRelay10.Text = "Relay On";
			}
			if ((num & 1024L) > 0L)
			{
				this.TbOfflineActionRelay11.Text = "Relay On";
			}
			if ((num & 2048L) > 0L)
			{
				this.TbOfflineActionRelay12.Text = "Relay On";
			}
			if ((num & 1L) == 0L)
			{
				this.TbOfflineActionRelay1.Text = "Relay Off";
			}
			if ((num & 2L) == 0L)
			{
				this.TbOfflineActionRelay2.Text = "Relay Off";
			}
			if ((num & 4L) == 0L)
			{
				this.TbOfflineActionRelay3.Text = "Relay Off";
			}
			if ((num & 8L) == 0L)
			{
				this.TbOfflineActionRelay4.Text = "Relay Off";
			}
			if ((num & 16L) == 0L)
			{
				this.TbOfflineActionRelay5.Text = "Relay Off";
			}
			if ((num & 32L) == 0L)
			{
				this.TbOfflineActionRelay6.Text = "Relay Off";
			}
			if ((num & 64L) == 0L)
			{
				this.TbOfflineActionRelay7.Text = "Relay Off";
			}
			if ((num & 128L) == 0L)
			{
				this.TbOfflineActionRelay8.Text = "Relay Off";
			}
			if ((num & 256L) == 0L)
			{
				this.TbOfflineActionRelay9.Text = "Relay Off";
			}
			if ((num & 512L) == 0L)
			{
				this.TbOfflineActionRelay10.Text = "Relay Off";
			}
			if ((num & 1024L) == 0L)
			{
				this.TbOfflineActionRelay11.Text = "Relay Off";
			}
			if ((num & 2048L) == 0L)
			{
				this.TbOfflineActionRelay12.Text = "Relay Off";
			}
			// Index 0 is register 5. Example for relay 3: register 5 = 0x0004 with register 6 =
			// 0x0000 gives Relay Off. Register 5 = 0 gives None whatever register 6 holds.
			num = this.m100Variables[0].GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			if ((num & 1L) == 0L)
			{
				this.TbOfflineActionRelay1.Text = "None";
			}
			if ((num & 2L) == 0L)
			{
				this.TbOfflineActionRelay2.Text = "None";
			}
			if ((num & 4L) == 0L)
			{
				this.TbOfflineActionRelay3.Text = "None";
			}
			if ((num & 8L) == 0L)
			{
				this.TbOfflineActionRelay4.Text = "None";
			}
			if ((num & 16L) == 0L)
			{
				this.TbOfflineActionRelay5.Text = "None";
			}
			if ((num & 32L) == 0L)
			{
				this.TbOfflineActionRelay6.Text = "None";
			}
			if ((num & 64L) == 0L)
			{
				this.TbOfflineActionRelay7.Text = "None";
			}
			if ((num & 128L) == 0L)
			{
				this.TbOfflineActionRelay8.Text = "None";
			}
			if ((num & 256L) == 0L)
			{
				this.TbOfflineActionRelay9.Text = "None";
			}
			if ((num & 512L) == 0L)
			{
				this.TbOfflineActionRelay10.Text = "None";
			}
			if ((num & 1024L) == 0L)
			{
				this.TbOfflineActionRelay11.Text = "None";
			}
			if ((num & 2048L) == 0L)
			{
				this.TbOfflineActionRelay12.Text = "None";
			}
			// Index 2 is register 7. Only its low byte is shown, matching the 0 to 255 range the
			// time handlers accept.
			num = this.m100Variables[2].GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			this.TbOfflineActionRelayTime.Text = Convert.ToString(num & 255L);
			// Index 4 is register 9, the start level bits. They are applied before the start
			// enable bits from index 3 (register 8), in the same order as the offline pair.
			num = this.m100Variables[4].GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			if ((num & 1L) > 0L)
			{
				this.TbStartActionRelay1.Text = "Relay On";
			}
			if ((num & 2L) > 0L)
			{
				this.TbStartActionRelay2.Text = "Relay On";
			}
			if ((num & 4L) > 0L)
			{
				this.TbStartActionRelay3.Text = "Relay On";
			}
			if ((num & 8L) > 0L)
			{
				this.TbStartActionRelay4.Text = "Relay On";
			}
			if ((num & 16L) > 0L)
			{
				this.TbStartActionRelay5.Text = "Relay On";
			}
			if ((num & 32L) > 0L)
			{
				this.TbStartActionRelay6.Text = "Relay On";
			}
			if ((num & 64L) > 0L)
			{
				this.TbStartActionRelay7.Text = "Relay On";
			}
			if ((num & 128L) > 0L)
			{
				this.TbStartActionRelay8.Text = "Relay On";
			}
			if ((num & 256L) > 0L)
			{
				this.TbStartActionRelay9.Text = "Relay On";
			}
			if ((num & 512L) > 0L)
			{
				this.TbStartActionRelay10.Text = "Relay On";
			}
			if ((num & 1024L) > 0L)
			{
				this.TbStartActionRelay11.Text = "Relay On";
			}
			if ((num & 2048L) > 0L)
			{
				this.TbStartActionRelay12.Text = "Relay On";
			}
			if ((num & 1L) == 0L)
			{
				this.TbStartActionRelay1.Text = "Relay Off";
			}
			if ((num & 2L) == 0L)
			{
				this.TbStartActionRelay2.Text = "Relay Off";
			}
			if ((num & 4L) == 0L)
			{
				this.TbStartActionRelay3.Text = "Relay Off";
			}
			if ((num & 8L) == 0L)
			{
				this.TbStartActionRelay4.Text = "Relay Off";
			}
			if ((num & 16L) == 0L)
			{
				this.TbStartActionRelay5.Text = "Relay Off";
			}
			if ((num & 32L) == 0L)
			{
				this.TbStartActionRelay6.Text = "Relay Off";
			}
			if ((num & 64L) == 0L)
			{
				this.TbStartActionRelay7.Text = "Relay Off";
			}
			if ((num & 128L) == 0L)
			{
				this.TbStartActionRelay8.Text = "Relay Off";
			}
			if ((num & 256L) == 0L)
			{
				this.TbStartActionRelay9.Text = "Relay Off";
			}
			if ((num & 512L) == 0L)
			{
				this.TbStartActionRelay10.Text = "Relay Off";
			}
			if ((num & 1024L) == 0L)
			{
				this.TbStartActionRelay11.Text = "Relay Off";
			}
			if ((num & 2048L) == 0L)
			{
				this.TbStartActionRelay12.Text = "Relay Off";
			}
			// Register 8 turns a relay to None wherever its bit is 0, overriding the level set
			// just above.
			num = this.m100Variables[3].GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			if ((num & 1L) == 0L)
			{
				this.TbStartActionRelay1.Text = "None";
			}
			if ((num & 2L) == 0L)
			{
				this.TbStartActionRelay2.Text = "None";
			}
			if ((num & 4L) == 0L)
			{
				this.TbStartActionRelay3.Text = "None";
			}
			if ((num & 8L) == 0L)
			{
				this.TbStartActionRelay4.Text = "None";
			}
			if ((num & 16L) == 0L)
			{
				this.TbStartActionRelay5.Text = "None";
			}
			if ((num & 32L) == 0L)
			{
				this.TbStartActionRelay6.Text = "None";
			}
			if ((num & 64L) == 0L)
			{
				this.TbStartActionRelay7.Text = "None";
			}
			if ((num & 128L) == 0L)
			{
				this.TbStartActionRelay8.Text = "None";
			}
			if ((num & 256L) == 0L)
			{
				this.TbStartActionRelay9.Text = "None";
			}
			if ((num & 512L) == 0L)
			{
				this.TbStartActionRelay10.Text = "None";
			}
			if ((num & 1024L) == 0L)
			{
				this.TbStartActionRelay11.Text = "None";
			}
			if ((num & 2048L) == 0L)
			{
				this.TbStartActionRelay12.Text = "None";
			}
			System.Threading.Monitor.Exit(this);
		}

		/// <summary>
		/// Stops the timer so no tick runs while the writes are in flight. It sets bit 0 of
		/// register 2, then writes register 3 back unchanged (mask 0, value 0). The timer restarts
		/// only after the user closes the message box.
		/// </summary>
		private void writealltoeeprom()
		{
			this.ReadingTimer.Enabled = false;
			this.SetMaskValue(1L, 1, 2);
			this.SetMaskValue(0L, 0, 3);
			string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			string caption = "Writing to EEPROM finished";
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
			this.ReadingTimer.Enabled = true;
		}

		/// <summary>
		/// The station address must be set before anything talks to the device, since every
		/// register helper uses realadresamodulu. The resume table must exist before the timer
		/// starts, because each tick's Popis.Update looks it up.
		/// </summary>
		private void Form210_Load(object sender, EventArgs e)
		{
            this.realadresamodulu = FormTransferChannel.adress;
			this.readsettings();
			this.createresumedata();
			this.ReadingTimer.Enabled = true;
		}

		/// <summary>
		/// Stops the timer first so no tick writes into a table that is about to go. It then calls
		/// BlockRemove for this station and removes the resume table added in Load.
		/// </summary>
		private void Form210_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.ReadingTimer.Enabled = false;
			this.frmTransfer.BlockRemove(this.realadresamodulu);
			Form_id_8105_fw_0107.Popis popis = new Form_id_8105_fw_0107.Popis();
			popis.Remove(this.channel, this.realadresamodulu);
		}

		/// <summary>
		/// Works while a control has focus because the designer sets KeyPreview. F5 re-reads the
		/// settings, F8 writes to EEPROM, and F1 opens help topic 400 of modcomtool.chm in the
		/// startup folder.
		/// </summary>
		private void Form210_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				this.readsettings();
			}
			else if (e.KeyCode == Keys.F8)
			{
				this.writealltoeeprom();
			}
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId,"400");
            }
		}

		/// <summary>
		/// Adds a 3 by 12 string table to FormMain.FormResume. Row 0 holds the channel, station
		/// address, window title and a register count. Row 1 holds the twelve relay names. Row 2
		/// holds the "1"/"0" states that ReadingTimer_Tick fills through Popis.Update. Popis finds
		/// the table by the channel and address strings in row 0, so those two must match what it
		/// is later called with.
		/// </summary>
		private void createresumedata()
		{
            string[,] item = new string[3, 12];
            item[0, 0] = this.channel.ToString();//index of device resume data in array
            item[0, 1] = this.realadresamodulu.ToString();//adresa zarizeni
            item[0, 2] = this.Text;
            item[0, 3] = "8";//pocet registru dat
            item[1, 0] = "Relay1";
            item[1, 1] = "Relay2";
            item[1, 2] = "Relay3";
            item[1, 3] = "Relay4";
            item[1, 4] = "Relay5";
            item[1, 5] = "Relay6";
            item[1, 6] = "Relay7";
            item[1, 7] = "Relay8";
            item[1, 8] = "Relay9";
            item[1, 9] = "Relay10";
            item[1, 10] = "Relay11";
            item[1, 11] = "Relay12";
			FormMain.FormResume.Add(item);
		}

		private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
		{
			this.writealltoeeprom();
		}

		/// <summary>
		/// Writes 16 into register 2, reads register 2 again, and reports success when bit 10
		/// (1024) is set. On success it re-reads all settings. The value read before the write is
		/// replaced by the command, so the whole register becomes 16, not only one bit.
		/// </summary>
		private void BtInitialization_Click(object sender, EventArgs e)
		{
			this.TbInitialization.AppendText("");
			this.TbInitialization.AppendText("Initializating eeprom...\r\n");
			long initCommand = 16L;
			// Register 2 is registered twice, once for the write and once for the read-back, each
			// time with a new variable.
			this.CreateAndRegisterVariables(2);
			long value = this.mStatus.GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.Raw);
			value = initCommand;
			this.mStatus.SetInt64Value(ValueSelection.Write, value, this.attributes, ValueTransformation.Raw);
			this.mDriver.WriteItem(this.mStatusItem);
			this.CreateAndRegisterVariables(2);
			this.mDriver.UpdateItem(this.mStatusItem);
			string text = this.mStatus.GetInt64(ValueSelection.Read, out this.attributes, ValueTransformation.WithDecimals).ToString();
			// The read value is turned into text and back to an int before bit 10 is tested.
			// Example: 1040 (0x410) counts as OK, 16 as Failed.
			if ((Convert.ToInt32(text) & 1024) > 0)
			{
				this.readsettings();
				this.TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
			}
			else
			{
				this.TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
			}
		}

		/// <summary>
		/// Each tick reads cached values from FormMain.Blocks rather than from the bus. A block
		/// whose error flag is 1 shows Disconnected. Bit 8 (256) of register 2 shows the INIT
		/// label.
		/// </summary>
		private void ReadingTimer_Tick(object sender, EventArgs e)
		{
			// The connection flag belongs to whichever cached block holds register 3 for this
			// station. If no block covers register 3, ErrorValue stays 0 and the window shows
			// Connected.
			Form_id_8105_fw_0107.Register register = new Form_id_8105_fw_0107.Register(this.channel, this.realadresamodulu, 3);
			Form_id_8105_fw_0107.Register init = new Form_id_8105_fw_0107.Register(this.channel, this.realadresamodulu, 2);
			Form_id_8105_fw_0107.Popis popis = new Form_id_8105_fw_0107.Popis();
			if (register.ErrorValue == 1)
			{
				this.toolStripStatusSTATUS.BackColor = Color.Red;
				this.toolStripStatusSTATUS.Text = "Disconnected!";
			}
			else
			{
				this.toolStripStatusSTATUS.BackColor = Color.Transparent;
				this.toolStripStatusSTATUS.Text = "Connected...";
			}
			if ((init.LongValue & 256L) == 0L)
			{
				this.toolStripStatusINIT.Visible = false;
			}
			else
			{
				this.toolStripStatusINIT.Visible = true;
			}
			// The same object is reused. Update keeps the previous values when no block covers the
			// new register, so after a miss these bits come from register 3. Bits 0 to 11 of
			// register 5 colour relay buttons 1 to 12 and go to resume indexes 0 to 11 as "1" or
			// "0".
			register.Update(this.channel, this.realadresamodulu, 5);
			if ((register.LongValue & 1L) > 0L)
			{
				this.BtRelay1.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 0);
			}
			else
			{
				this.BtRelay1.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 0);
			}
			if ((register.LongValue & 2L) > 0L)
			{
				this.BtRelay2.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 1);
			}
			else
			{
				this.BtRelay2.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 1);
			}
			if ((register.LongValue & 4L) > 0L)
			{
				this.BtRelay3.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 2);
			}
			else
			{
				popis.Update(this.channel, this.realadresamodulu, "0", 2);
				this.BtRelay3.BackColor = Color.Empty;
			}
			if ((register.LongValue & 8L) > 0L)
			{
				this.BtRelay4.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 3);
			}
			else
			{
				this.BtRelay4.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 3);
			}
			if ((register.LongValue & 16L) > 0L)
			{
				this.BtRelay5.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 4);
			}
			else
			{
				this.BtRelay5.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 4);
			}
			if ((register.LongValue & 32L) > 0L)
			{
				this.BtRelay6.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 5);
			}
			else
			{
				this.BtRelay6.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 5);
			}
			if ((register.LongValue & 64L) > 0L)
			{
				this.BtRelay7.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 6);
			}
			else
			{
				this.BtRelay7.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 6);
			}
			if ((register.LongValue & 128L) > 0L)
			{
				this.BtRelay8.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 7);
			}
			else
			{
				this.BtRelay8.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 7);
			}
			if ((register.LongValue & 256L) > 0L)
			{
				this.BtRelay9.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 8);
			}
			else
			{
				this.BtRelay9.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 8);
			}
			if ((register.LongValue & 512L) > 0L)
			{
				this.BtRelay10.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 9);
			}
			else
			{
				this.BtRelay10.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 9);
			}
			if ((register.LongValue & 1024L) > 0L)
			{
				this.BtRelay11.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 10);
			}
			else
			{
				this.BtRelay11.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 10);
			}
			if ((register.LongValue & 2048L) > 0L)
			{
				this.BtRelay12.BackColor = Color.LightGreen;
				popis.Update(this.channel, this.realadresamodulu, "1", 11);
			}
			else
			{
				this.BtRelay12.BackColor = Color.Empty;
				popis.Update(this.channel, this.realadresamodulu, "0", 11);
			}
			// Uptime is a 32-bit count split over register 9 (low word) and register 10 (high
			// word).
			register.Update(this.channel, this.realadresamodulu, 9);
			this.uptime = Convert.ToInt64(register.LongValue);
			register.Update(this.channel, this.realadresamodulu, 10);
			// Example: register 9 = 5 and register 10 = 2 give 5 + (2 << 16) = 131077.
			this.toolStripStatusUPTIME.Text = Convert.ToString(this.uptime + Convert.ToInt64(register.LongValue << 16));
			register.Update(this.channel, this.realadresamodulu, 11);
			// Register 11 is shown as the EEPROM write count.
			this.toolStripStatusEEPROMWRITE.Text = Convert.ToString(register.LongValue);
		}

		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.writealltoeeprom();
		}

		private void graphToolStripMenuItem_Click(object sender, EventArgs e)
		{
            FormGraph formGraph = new FormGraph();
			formGraph.Show();
		}

		/// <summary>
		/// Both register-list menu entries open FormRegisterList for this station and channel; they
		/// differ only in the last argument, false here and true below.
		/// </summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList formRegisterList = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamodulu, this.channel, false);
			formRegisterList.Show();
		}

		private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList formRegisterList = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamodulu, this.channel, true);
			formRegisterList.Show();
		}

		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.readsettings();
		}

		/// <summary>
		/// Restores the wide layout at 625 by 300. In service mode it grows to 625 by 515 so the
		/// initialization box fits.
		/// </summary>
		private void PbMaxSize_Click(object sender, EventArgs e)
		{
			this.PbMaxSize.Visible = false;
			this.PbMinSize.Visible = true;
			this.ChangeFormSize(625, 300);
			if (FormMain.programuser == "service")
			{
				this.GbInitialization.Visible = true;
				this.ChangeFormSize(625, 515);
			}
		}

		/// <summary>
		/// Locks the form to the settings column, 310 plus border wide and 300 high. In service
		/// mode it also hides the initialization box, which would lie outside this size.
		/// </summary>
		private void PbMinSize_Click(object sender, EventArgs e)
		{
			this.MinimumSize = new Size(310 + FormMain.BorderWidth, 300);
			this.MaximumSize = new Size(310 + FormMain.BorderWidth, 300);
			base.Size = new Size(310 + FormMain.BorderWidth, 300);
			this.PbMaxSize.Visible = true;
			this.PbMinSize.Visible = false;
			if (FormMain.programuser == "service")
			{
				this.GbInitialization.Visible = false;
			}
		}

		/// <summary>
		/// Each relay button toggles bit n-1 of register 4 through SetNegativeValue. The button
		/// colour is repainted only on a later tick, from the cached register 5.
		/// </summary>
		private void BtRelay1_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(1L);
		}

		private void BtRelay2_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(2L);
		}

		private void BtRelay3_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(4L);
		}

		private void BtRelay4_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(8L);
		}

		private void BtRelay5_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(16L);
		}

		private void BtRelay6_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(32L);
		}

		private void BtRelay7_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(64L);
		}

		private void BtRelay8_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(128L);
		}

		/// <summary>
		/// Each offline handler writes the relay's bit into register 5 (enable) and register 6
		/// (level). None clears both, Relay On sets both, and Relay Off sets enable and clears
		/// level. Example for Relay Off on relay 1: register 5 goes from 0x0000 to 0x0001 and
		/// register 6 from 0x0001 to 0x0000. Relays 2 to 12 follow the same pattern with masks 2 to
		/// 2048.
		/// </summary>
		private void TbOfflineActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				// The value checks use the combo text, which holds one of the three item strings
				// because DropDownList blocks free typing.
				if (this.TbOfflineActionRelay1.Text == "None")
				{
					this.SetMaskValue(1L, 0, 5);
					this.SetMaskValue(1L, 0, 6);
				}
				if (this.TbOfflineActionRelay1.Text == "Relay On")
				{
					this.SetMaskValue(1L, 1, 5);
					this.SetMaskValue(1L, 1, 6);
				}
				if (this.TbOfflineActionRelay1.Text == "Relay Off")
				{
					this.SetMaskValue(1L, 1, 5);
					this.SetMaskValue(1L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay2.Text == "None")
				{
					this.SetMaskValue(2L, 0, 5);
					this.SetMaskValue(2L, 0, 6);
				}
				if (this.TbOfflineActionRelay2.Text == "Relay On")
				{
					this.SetMaskValue(2L, 2, 5);
					this.SetMaskValue(2L, 2, 6);
				}
				if (this.TbOfflineActionRelay2.Text == "Relay Off")
				{
					this.SetMaskValue(2L, 2, 5);
					this.SetMaskValue(2L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay3.Text == "None")
				{
					this.SetMaskValue(4L, 0, 5);
					this.SetMaskValue(4L, 0, 6);
				}
				if (this.TbOfflineActionRelay3.Text == "Relay On")
				{
					this.SetMaskValue(4L, 4, 5);
					this.SetMaskValue(4L, 4, 6);
				}
				if (this.TbOfflineActionRelay3.Text == "Relay Off")
				{
					this.SetMaskValue(4L, 4, 5);
					this.SetMaskValue(4L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay4.Text == "None")
				{
					this.SetMaskValue(8L, 0, 5);
					this.SetMaskValue(8L, 0, 6);
				}
				if (this.TbOfflineActionRelay4.Text == "Relay On")
				{
					this.SetMaskValue(8L, 8, 5);
					this.SetMaskValue(8L, 8, 6);
				}
				if (this.TbOfflineActionRelay4.Text == "Relay Off")
				{
					this.SetMaskValue(8L, 8, 5);
					this.SetMaskValue(8L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay5.Text == "None")
				{
					this.SetMaskValue(16L, 0, 5);
					this.SetMaskValue(16L, 0, 6);
				}
				if (this.TbOfflineActionRelay5.Text == "Relay On")
				{
					this.SetMaskValue(16L, 16, 5);
					this.SetMaskValue(16L, 16, 6);
				}
				if (this.TbOfflineActionRelay5.Text == "Relay Off")
				{
					this.SetMaskValue(16L, 16, 5);
					this.SetMaskValue(16L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay6.Text == "None")
				{
					this.SetMaskValue(32L, 0, 5);
					this.SetMaskValue(32L, 0, 6);
				}
				if (this.TbOfflineActionRelay6.Text == "Relay On")
				{
					this.SetMaskValue(32L, 32, 5);
					this.SetMaskValue(32L, 32, 6);
				}
				if (this.TbOfflineActionRelay6.Text == "Relay Off")
				{
					this.SetMaskValue(32L, 32, 5);
					this.SetMaskValue(32L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay7.Text == "None")
				{
					this.SetMaskValue(64L, 0, 5);
					this.SetMaskValue(64L, 0, 6);
				}
				if (this.TbOfflineActionRelay7.Text == "Relay On")
				{
					this.SetMaskValue(64L, 64, 5);
					this.SetMaskValue(64L, 64, 6);
				}
				if (this.TbOfflineActionRelay7.Text == "Relay Off")
				{
					this.SetMaskValue(64L, 64, 5);
					this.SetMaskValue(64L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay8.Text == "None")
				{
					this.SetMaskValue(128L, 0, 5);
					this.SetMaskValue(128L, 0, 6);
				}
				if (this.TbOfflineActionRelay8.Text == "Relay On")
				{
					this.SetMaskValue(128L, 128, 5);
					this.SetMaskValue(128L, 128, 6);
				}
				if (this.TbOfflineActionRelay8.Text == "Relay Off")
				{
					this.SetMaskValue(128L, 128, 5);
					this.SetMaskValue(128L, 0, 6);
				}
			}
		}

		/// <summary>
		/// Start handlers use register 8 as enable and register 9 as level. None clears only the
		/// enable bit and leaves register 9 as it is. readnastaveni decides None from the enable
		/// bit alone, so a leftover level bit does not show.
		/// </summary>
		private void TbStartActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay1.Text == "None")
				{
					this.SetMaskValue(1L, 0, 8);
				}
				if (this.TbStartActionRelay1.Text == "Relay On")
				{
					this.SetMaskValue(1L, 1, 8);
					this.SetMaskValue(1L, 1, 9);
				}
				if (this.TbStartActionRelay1.Text == "Relay Off")
				{
					this.SetMaskValue(1L, 1, 8);
					this.SetMaskValue(1L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay2.Text == "None")
				{
					this.SetMaskValue(2L, 0, 8);
				}
				if (this.TbStartActionRelay2.Text == "Relay On")
				{
					this.SetMaskValue(2L, 2, 8);
					this.SetMaskValue(2L, 2, 9);
				}
				if (this.TbStartActionRelay2.Text == "Relay Off")
				{
					this.SetMaskValue(2L, 2, 8);
					this.SetMaskValue(2L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay3.Text == "None")
				{
					this.SetMaskValue(4L, 0, 8);
				}
				if (this.TbStartActionRelay3.Text == "Relay On")
				{
					this.SetMaskValue(4L, 4, 8);
					this.SetMaskValue(4L, 4, 9);
				}
				if (this.TbStartActionRelay3.Text == "Relay Off")
				{
					this.SetMaskValue(4L, 4, 8);
					this.SetMaskValue(4L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay4.Text == "None")
				{
					this.SetMaskValue(8L, 0, 8);
				}
				if (this.TbStartActionRelay4.Text == "Relay On")
				{
					this.SetMaskValue(8L, 8, 8);
					this.SetMaskValue(8L, 8, 9);
				}
				if (this.TbStartActionRelay4.Text == "Relay Off")
				{
					this.SetMaskValue(8L, 8, 8);
					this.SetMaskValue(8L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay5.Text == "None")
				{
					this.SetMaskValue(16L, 0, 8);
				}
				if (this.TbStartActionRelay5.Text == "Relay On")
				{
					this.SetMaskValue(16L, 16, 8);
					this.SetMaskValue(16L, 16, 9);
				}
				if (this.TbStartActionRelay5.Text == "Relay Off")
				{
					this.SetMaskValue(16L, 16, 8);
					this.SetMaskValue(16L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay6.Text == "None")
				{
					this.SetMaskValue(32L, 0, 8);
				}
				if (this.TbStartActionRelay6.Text == "Relay On")
				{
					this.SetMaskValue(32L, 32, 8);
					this.SetMaskValue(32L, 32, 9);
				}
				if (this.TbStartActionRelay6.Text == "Relay Off")
				{
					this.SetMaskValue(32L, 32, 8);
					this.SetMaskValue(32L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay7.Text == "None")
				{
					this.SetMaskValue(64L, 0, 8);
				}
				if (this.TbStartActionRelay7.Text == "Relay On")
				{
					this.SetMaskValue(64L, 64, 8);
					this.SetMaskValue(64L, 64, 9);
				}
				if (this.TbStartActionRelay7.Text == "Relay Off")
				{
					this.SetMaskValue(64L, 64, 8);
					this.SetMaskValue(64L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay8.Text == "None")
				{
					this.SetMaskValue(128L, 0, 8);
				}
				if (this.TbStartActionRelay8.Text == "Relay On")
				{
					this.SetMaskValue(128L, 128, 8);
					this.SetMaskValue(128L, 128, 9);
				}
				if (this.TbStartActionRelay8.Text == "Relay Off")
				{
					this.SetMaskValue(128L, 128, 8);
					this.SetMaskValue(128L, 0, 9);
				}
			}
		}

		/// <summary>
		/// Accepts addresses from 1 to 255 and writes them into the low byte of register 3, keeping
		/// the baud-rate byte. Text that is non-numeric or outside Int16 throws and restores
		/// lastvalue. Zero or less restores lastvalue too.
		/// </summary>
		private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				try
				{
					// The single | evaluates both sides, so the text is parsed twice and both
					// parses fail together. Values from 256 up to 32767 and from 0 down fall back
					// to lastvalue.
					if (Convert.ToInt16(this.CbNewAddress.Text) > 255 == true | Convert.ToInt16(this.CbNewAddress.Text) <= 0)
					{
						this.CbNewAddress.Text = this.lastvalue;
					}
					else
					{
						// Example: "12" with register 3 = 0x0D05 gives (0x0D05 & ~0xFF) | 12 =
						// 0x0D0C, which keeps baud code 13.
						ushort setvalue = (ushort)Convert.ToInt16(this.CbNewAddress.Text);
						this.SetMaskValue(255L, setvalue, 3);
						this.lastvalue = this.CbNewAddress.Text;
					}
				}
				catch (Exception)
				{
					this.CbNewAddress.Text = this.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saves the text before editing so that invalid input can be undone.
		/// </summary>
		private void CbNewAddress_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.CbNewAddress.Text;
		}

		/// <summary>
		/// Enter applies the same check and write as a list selection, but without the allowwrite
		/// gate.
		/// </summary>
		private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					if (Convert.ToInt16(this.CbNewAddress.Text) > 255 == true | Convert.ToInt16(this.CbNewAddress.Text) <= 0)
					{
						this.CbNewAddress.Text = this.lastvalue;
					}
					else
					{
						ushort setvalue = (ushort)Convert.ToInt16(this.CbNewAddress.Text);
						this.SetMaskValue(255L, setvalue, 3);
						this.lastvalue = this.CbNewAddress.Text;
					}
				}
				catch (Exception)
				{
					this.CbNewAddress.Text = this.lastvalue;
				}
			}
		}

		/// <summary>
		/// Runs each time focus leaves the box, also without the allowwrite gate. Leaving the box
		/// therefore writes the shown address into register 3 even when it has not changed.
		/// </summary>
		private void CbNewAddress_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToInt16(this.CbNewAddress.Text) > 255 == true | Convert.ToInt16(this.CbNewAddress.Text) <= 0)
				{
					this.CbNewAddress.Text = this.lastvalue;
				}
				else
				{
					ushort setvalue = (ushort)Convert.ToInt16(this.CbNewAddress.Text);
					this.SetMaskValue(255L, setvalue, 3);
					this.lastvalue = this.CbNewAddress.Text;
				}
			}
			catch (Exception)
			{
				this.CbNewAddress.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Turns the selected rate into its code and writes it to the high byte of register 3,
		/// keeping the address byte. Text that matches none of the rates keeps the last code in br.
		/// </summary>
		private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.CbBaudrate.Text == "1200")
				{
					this.br = 10;
				}
				if (this.CbBaudrate.Text == "2400")
				{
					this.br = 11;
				}
				if (this.CbBaudrate.Text == "4800")
				{
					this.br = 12;
				}
				if (this.CbBaudrate.Text == "9600")
				{
					this.br = 13;
				}
				if (this.CbBaudrate.Text == "19200")
				{
					this.br = 14;
				}
				if (this.CbBaudrate.Text == "38400")
				{
					this.br = 15;
				}
				if (this.CbBaudrate.Text == "57600")
				{
					this.br = 16;
				}
				if (this.CbBaudrate.Text == "115200")
				{
					this.br = 17;
				}
				// Example: 9600 gives br 13 and setvalue 13 << 8 = 3328 (0x0D00), written under
				// mask 0xFF00.
				ushort setvalue = (ushort)(this.br << 8);
				this.SetMaskValue(65280L, setvalue, 3);
				// Clears the red mark that readbaudrate sets for an unknown code.
				this.CbBaudrate.BackColor = SystemColors.Window;
			}
		}

		/// <summary>
		/// Pins the form to one size by setting the minimum, maximum and current size alike.
		/// FormMain.BorderWidth is added to the width only.
		/// </summary>
		private void ChangeFormSize(int width, int height)
		{
			this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
			this.MaximumSize = this.MinimumSize;
			base.Size = this.MinimumSize;
		}

		/// <summary>
		/// Shares lastvalue with the address box; whichever box was entered last owns it.
		/// </summary>
		private void TbOfflineActionRelayTime_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.TbOfflineActionRelayTime.Text;
		}

		/// <summary>
		/// Accepts 0 to 255 and writes it into the low byte of register 7, keeping the high byte.
		/// Negative text passes the &lt; 256 test but Convert.ToUInt16 throws, so lastvalue is
		/// restored. Non-numeric text throws at the first parse.
		/// </summary>
		private void TbOfflineActionRelayTime_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					if (Convert.ToInt64(this.TbOfflineActionRelayTime.Text) < 256L)
					{
						this.SetMaskValue(255L, Convert.ToUInt16(this.TbOfflineActionRelayTime.Text), 7);
						this.lastvalue = this.TbOfflineActionRelayTime.Text;
					}
					else
					{
						this.TbOfflineActionRelayTime.Text = this.lastvalue;
					}
				}
				catch (Exception)
				{
					this.TbOfflineActionRelayTime.Text = this.lastvalue;
				}
			}
		}

		/// <summary>
		/// Masks 256 to 2048 toggle relays 9 to 12 in the same register 4.
		/// </summary>
		private void BtRelay9_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(256L);
		}

		private void BtRelay10_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(512L);
		}

		private void BtRelay11_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(1024L);
		}

		private void BtRelay12_Click(object sender, EventArgs e)
		{
			this.SetNegativeValue(2048L);
		}

		private void TbOfflineActionRelay9_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay9.Text == "None")
				{
					this.SetMaskValue(256L, 0, 5);
					this.SetMaskValue(256L, 0, 6);
				}
				if (this.TbOfflineActionRelay9.Text == "Relay On")
				{
					this.SetMaskValue(256L, 256, 5);
					this.SetMaskValue(256L, 256, 6);
				}
				if (this.TbOfflineActionRelay9.Text == "Relay Off")
				{
					this.SetMaskValue(256L, 256, 5);
					this.SetMaskValue(256L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay10_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay10.Text == "None")
				{
					this.SetMaskValue(512L, 0, 5);
					this.SetMaskValue(512L, 0, 6);
				}
				if (this.TbOfflineActionRelay10.Text == "Relay On")
				{
					this.SetMaskValue(512L, 512, 5);
					this.SetMaskValue(512L, 512, 6);
				}
				if (this.TbOfflineActionRelay10.Text == "Relay Off")
				{
					this.SetMaskValue(512L, 512, 5);
					this.SetMaskValue(512L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay11_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay11.Text == "None")
				{
					this.SetMaskValue(1024L, 0, 5);
					this.SetMaskValue(1024L, 0, 6);
				}
				if (this.TbOfflineActionRelay11.Text == "Relay On")
				{
					this.SetMaskValue(1024L, 1024, 5);
					this.SetMaskValue(1024L, 1024, 6);
				}
				if (this.TbOfflineActionRelay11.Text == "Relay Off")
				{
					this.SetMaskValue(1024L, 1024, 5);
					this.SetMaskValue(1024L, 0, 6);
				}
			}
		}

		private void TbOfflineActionRelay12_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbOfflineActionRelay12.Text == "None")
				{
					this.SetMaskValue(2048L, 0, 5);
					this.SetMaskValue(2048L, 0, 6);
				}
				if (this.TbOfflineActionRelay12.Text == "Relay On")
				{
					this.SetMaskValue(2048L, 2048, 5);
					this.SetMaskValue(2048L, 2048, 6);
				}
				if (this.TbOfflineActionRelay12.Text == "Relay Off")
				{
					this.SetMaskValue(2048L, 2048, 5);
					this.SetMaskValue(2048L, 0, 6);
				}
			}
		}

		private void TbStartActionRelay9_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay9.Text == "None")
				{
					this.SetMaskValue(256L, 0, 8);
				}
				if (this.TbStartActionRelay9.Text == "Relay On")
				{
					this.SetMaskValue(256L, 256, 8);
					this.SetMaskValue(256L, 256, 9);
				}
				if (this.TbStartActionRelay9.Text == "Relay Off")
				{
					this.SetMaskValue(256L, 256, 8);
					this.SetMaskValue(256L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay10_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay10.Text == "None")
				{
					this.SetMaskValue(512L, 0, 8);
				}
				if (this.TbStartActionRelay10.Text == "Relay On")
				{
					this.SetMaskValue(512L, 512, 8);
					this.SetMaskValue(512L, 512, 9);
				}
				if (this.TbStartActionRelay10.Text == "Relay Off")
				{
					this.SetMaskValue(512L, 512, 8);
					this.SetMaskValue(512L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay11_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay11.Text == "None")
				{
					this.SetMaskValue(1024L, 0, 8);
				}
				if (this.TbStartActionRelay11.Text == "Relay On")
				{
					this.SetMaskValue(1024L, 1024, 8);
					this.SetMaskValue(1024L, 1024, 9);
				}
				if (this.TbStartActionRelay11.Text == "Relay Off")
				{
					this.SetMaskValue(1024L, 1024, 8);
					this.SetMaskValue(1024L, 0, 9);
				}
			}
		}

		private void TbStartActionRelay12_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				if (this.TbStartActionRelay12.Text == "None")
				{
					this.SetMaskValue(2048L, 0, 8);
				}
				if (this.TbStartActionRelay12.Text == "Relay On")
				{
					this.SetMaskValue(2048L, 2048, 8);
					this.SetMaskValue(2048L, 2048, 9);
				}
				if (this.TbStartActionRelay12.Text == "Relay Off")
				{
					this.SetMaskValue(2048L, 2048, 8);
					this.SetMaskValue(2048L, 0, 9);
				}
			}
		}

		/// <summary>
		/// Same check and write as the Enter key, without the allowwrite gate, so leaving the box
		/// always writes register 7.
		/// </summary>
		private void TbOfflineActionRelayTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToInt64(this.TbOfflineActionRelayTime.Text) < 256L)
				{
					this.SetMaskValue(255L, Convert.ToUInt16(this.TbOfflineActionRelayTime.Text), 7);
					this.lastvalue = this.TbOfflineActionRelayTime.Text;
				}
				else
				{
					this.TbOfflineActionRelayTime.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				this.TbOfflineActionRelayTime.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Choosing a list item from 1 to 10 comes through here and is gated by allowwrite, so
		/// filling from readnastaveni does not write. Typed values go through KeyDown and Leave.
		/// </summary>
		private void TbOfflineActionRelayTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.allowwrite)
			{
				try
				{
					if (Convert.ToInt64(this.TbOfflineActionRelayTime.Text) < 256L)
					{
						this.SetMaskValue(255L, Convert.ToUInt16(this.TbOfflineActionRelayTime.Text), 7);
						this.lastvalue = this.TbOfflineActionRelayTime.Text;
					}
					else
					{
						this.TbOfflineActionRelayTime.Text = this.lastvalue;
					}
				}
				catch (Exception)
				{
					this.TbOfflineActionRelayTime.Text = this.lastvalue;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_8105_fw_0107));
			GbStartAction = new System.Windows.Forms.GroupBox();
			TbStartActionRelay12 = new System.Windows.Forms.ComboBox();
			TbStartActionRelay11 = new System.Windows.Forms.ComboBox();
			TbStartActionRelay9 = new System.Windows.Forms.ComboBox();
			TbStartActionRelay10 = new System.Windows.Forms.ComboBox();
			label9 = new System.Windows.Forms.Label();
			TbStartActionRelay8 = new System.Windows.Forms.ComboBox();
			label10 = new System.Windows.Forms.Label();
			TbStartActionRelay4 = new System.Windows.Forms.ComboBox();
			label11 = new System.Windows.Forms.Label();
			TbStartActionRelay7 = new System.Windows.Forms.ComboBox();
			label12 = new System.Windows.Forms.Label();
			TbStartActionRelay3 = new System.Windows.Forms.ComboBox();
			TbStartActionRelay5 = new System.Windows.Forms.ComboBox();
			TbStartActionRelay1 = new System.Windows.Forms.ComboBox();
			TbStartActionRelay6 = new System.Windows.Forms.ComboBox();
			TbStartActionRelay2 = new System.Windows.Forms.ComboBox();
			LbStartActionRelay8 = new System.Windows.Forms.Label();
			LbStartActionRelay4 = new System.Windows.Forms.Label();
			LbStartActionRelay5 = new System.Windows.Forms.Label();
			LbStartActionRelay7 = new System.Windows.Forms.Label();
			LbStartActionRelay1 = new System.Windows.Forms.Label();
			LbStartActionRelay6 = new System.Windows.Forms.Label();
			LbStartActionRelay3 = new System.Windows.Forms.Label();
			LbStartActionRelay2 = new System.Windows.Forms.Label();
			GbSettings = new System.Windows.Forms.GroupBox();
			TbAddress = new System.Windows.Forms.Label();
			TbFirmwareHex = new System.Windows.Forms.Label();
			TbModulHexa = new System.Windows.Forms.Label();
			BtWriteAllToEeprom = new System.Windows.Forms.Button();
			LbModul = new System.Windows.Forms.Label();
			CbBaudrate = new System.Windows.Forms.ComboBox();
			LbAddress = new System.Windows.Forms.Label();
			LbBaudrate = new System.Windows.Forms.Label();
			LbFirmware = new System.Windows.Forms.Label();
			CbNewAddress = new System.Windows.Forms.ComboBox();
			LbNewAddress = new System.Windows.Forms.Label();
			GbInitialization = new System.Windows.Forms.GroupBox();
			BtInitialization = new System.Windows.Forms.Button();
			TbInitialization = new System.Windows.Forms.TextBox();
			GbOfflineAction = new System.Windows.Forms.GroupBox();
			TbOfflineActionRelay12 = new System.Windows.Forms.ComboBox();
			TbOfflineActionRelay11 = new System.Windows.Forms.ComboBox();
			TbOfflineActionRelay9 = new System.Windows.Forms.ComboBox();
			TbOfflineActionRelay10 = new System.Windows.Forms.ComboBox();
			label5 = new System.Windows.Forms.Label();
			LbOfflineActionRelayTime = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			TbOfflineActionRelayTime = new System.Windows.Forms.ComboBox();
			label7 = new System.Windows.Forms.Label();
			TbOfflineActionRelay8 = new System.Windows.Forms.ComboBox();
			label8 = new System.Windows.Forms.Label();
			TbOfflineActionRelay4 = new System.Windows.Forms.ComboBox();
			TbOfflineActionRelay7 = new System.Windows.Forms.ComboBox();
			TbOfflineActionRelay3 = new System.Windows.Forms.ComboBox();
			TbOfflineActionRelay5 = new System.Windows.Forms.ComboBox();
			TbOfflineActionRelay1 = new System.Windows.Forms.ComboBox();
			LbOfflineActionRelay8 = new System.Windows.Forms.Label();
			LbOfflineActionRelay4 = new System.Windows.Forms.Label();
			LbOfflineActionRelay7 = new System.Windows.Forms.Label();
			LbOfflineActionRelay3 = new System.Windows.Forms.Label();
			LbOfflineActionRelay6 = new System.Windows.Forms.Label();
			LbOfflineActionRelay2 = new System.Windows.Forms.Label();
			LbOfflineActionRelay5 = new System.Windows.Forms.Label();
			TbOfflineActionRelay6 = new System.Windows.Forms.ComboBox();
			LbOfflineActionRealay1 = new System.Windows.Forms.Label();
			TbOfflineActionRelay2 = new System.Windows.Forms.ComboBox();
			GbDigitalOutputs = new System.Windows.Forms.GroupBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			BtRelay10 = new System.Windows.Forms.Button();
			BtRelay9 = new System.Windows.Forms.Button();
			BtRelay11 = new System.Windows.Forms.Button();
			BtRelay12 = new System.Windows.Forms.Button();
			PbMinSize = new System.Windows.Forms.PictureBox();
			PbMaxSize = new System.Windows.Forms.PictureBox();
			LbRelay8 = new System.Windows.Forms.Label();
			LbRelay4 = new System.Windows.Forms.Label();
			LbRelay7 = new System.Windows.Forms.Label();
			LbRelay3 = new System.Windows.Forms.Label();
			LbRelay6 = new System.Windows.Forms.Label();
			LbRelay2 = new System.Windows.Forms.Label();
			LbRelay5 = new System.Windows.Forms.Label();
			LbRelay1 = new System.Windows.Forms.Label();
			BtRelay6 = new System.Windows.Forms.Button();
			BtRelay2 = new System.Windows.Forms.Button();
			BtRelay5 = new System.Windows.Forms.Button();
			BtRelay1 = new System.Windows.Forms.Button();
			BtRelay7 = new System.Windows.Forms.Button();
			BtRelay8 = new System.Windows.Forms.Button();
			BtRelay3 = new System.Windows.Forms.Button();
			BtRelay4 = new System.Windows.Forms.Button();
			ReadingTimer = new System.Windows.Forms.Timer(components);
			menuStrip1 = new System.Windows.Forms.MenuStrip();
			mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			statusStrip1 = new System.Windows.Forms.StatusStrip();
			toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
			saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			GbStartAction.SuspendLayout();
			GbSettings.SuspendLayout();
			GbInitialization.SuspendLayout();
			GbOfflineAction.SuspendLayout();
			GbDigitalOutputs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)PbMinSize).BeginInit();
			((System.ComponentModel.ISupportInitialize)PbMaxSize).BeginInit();
			menuStrip1.SuspendLayout();
			statusStrip1.SuspendLayout();
			SuspendLayout();
			GbStartAction.Controls.Add(TbStartActionRelay12);
			GbStartAction.Controls.Add(TbStartActionRelay11);
			GbStartAction.Controls.Add(TbStartActionRelay9);
			GbStartAction.Controls.Add(TbStartActionRelay10);
			GbStartAction.Controls.Add(label9);
			GbStartAction.Controls.Add(TbStartActionRelay8);
			GbStartAction.Controls.Add(label10);
			GbStartAction.Controls.Add(TbStartActionRelay4);
			GbStartAction.Controls.Add(label11);
			GbStartAction.Controls.Add(TbStartActionRelay7);
			GbStartAction.Controls.Add(label12);
			GbStartAction.Controls.Add(TbStartActionRelay3);
			GbStartAction.Controls.Add(TbStartActionRelay5);
			GbStartAction.Controls.Add(TbStartActionRelay1);
			GbStartAction.Controls.Add(TbStartActionRelay6);
			GbStartAction.Controls.Add(TbStartActionRelay2);
			GbStartAction.Controls.Add(LbStartActionRelay8);
			GbStartAction.Controls.Add(LbStartActionRelay4);
			GbStartAction.Controls.Add(LbStartActionRelay5);
			GbStartAction.Controls.Add(LbStartActionRelay7);
			GbStartAction.Controls.Add(LbStartActionRelay1);
			GbStartAction.Controls.Add(LbStartActionRelay6);
			GbStartAction.Controls.Add(LbStartActionRelay3);
			GbStartAction.Controls.Add(LbStartActionRelay2);
			GbStartAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
			GbStartAction.Location = new System.Drawing.Point(471, 27);
			GbStartAction.Name = "GbStartAction";
			GbStartAction.Size = new System.Drawing.Size(150, 295);
			GbStartAction.TabIndex = 4;
			GbStartAction.TabStop = false;
			GbStartAction.Text = "Start action";
			GbStartAction.Visible = false;
			TbStartActionRelay12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay12.FormattingEnabled = true;
			TbStartActionRelay12.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay12.Location = new System.Drawing.Point(74, 247);
			TbStartActionRelay12.Name = "TbStartActionRelay12";
			TbStartActionRelay12.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay12.TabIndex = 63;
			TbStartActionRelay12.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay12_SelectedIndexChanged);
			TbStartActionRelay11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay11.FormattingEnabled = true;
			TbStartActionRelay11.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay11.Location = new System.Drawing.Point(74, 226);
			TbStartActionRelay11.Name = "TbStartActionRelay11";
			TbStartActionRelay11.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay11.TabIndex = 62;
			TbStartActionRelay11.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay11_SelectedIndexChanged);
			TbStartActionRelay9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay9.FormattingEnabled = true;
			TbStartActionRelay9.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay9.Location = new System.Drawing.Point(74, 184);
			TbStartActionRelay9.Name = "TbStartActionRelay9";
			TbStartActionRelay9.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay9.TabIndex = 60;
			TbStartActionRelay9.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay9_SelectedIndexChanged);
			TbStartActionRelay10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay10.FormattingEnabled = true;
			TbStartActionRelay10.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay10.Location = new System.Drawing.Point(74, 205);
			TbStartActionRelay10.Name = "TbStartActionRelay10";
			TbStartActionRelay10.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay10.TabIndex = 61;
			TbStartActionRelay10.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay10_SelectedIndexChanged);
			label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label9.Location = new System.Drawing.Point(6, 250);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(51, 13);
			label9.TabIndex = 58;
			label9.Text = "Relay12";
			TbStartActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay8.FormattingEnabled = true;
			TbStartActionRelay8.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay8.Location = new System.Drawing.Point(74, 163);
			TbStartActionRelay8.Name = "TbStartActionRelay8";
			TbStartActionRelay8.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay8.TabIndex = 46;
			TbStartActionRelay8.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay8_SelectedIndexChanged);
			label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label10.Location = new System.Drawing.Point(6, 229);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(51, 13);
			label10.TabIndex = 59;
			label10.Text = "Relay11";
			TbStartActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay4.FormattingEnabled = true;
			TbStartActionRelay4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay4.Location = new System.Drawing.Point(74, 79);
			TbStartActionRelay4.Name = "TbStartActionRelay4";
			TbStartActionRelay4.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay4.TabIndex = 42;
			TbStartActionRelay4.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay4_SelectedIndexChanged);
			label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label11.Location = new System.Drawing.Point(6, 208);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(51, 13);
			label11.TabIndex = 56;
			label11.Text = "Relay10";
			TbStartActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay7.FormattingEnabled = true;
			TbStartActionRelay7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay7.Location = new System.Drawing.Point(74, 142);
			TbStartActionRelay7.Name = "TbStartActionRelay7";
			TbStartActionRelay7.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay7.TabIndex = 45;
			TbStartActionRelay7.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay7_SelectedIndexChanged);
			label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label12.Location = new System.Drawing.Point(6, 187);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(51, 13);
			label12.TabIndex = 57;
			label12.Text = "Relay9";
			TbStartActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay3.FormattingEnabled = true;
			TbStartActionRelay3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay3.Location = new System.Drawing.Point(74, 58);
			TbStartActionRelay3.Name = "TbStartActionRelay3";
			TbStartActionRelay3.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay3.TabIndex = 41;
			TbStartActionRelay3.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay3_SelectedIndexChanged);
			TbStartActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay5.FormattingEnabled = true;
			TbStartActionRelay5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay5.Location = new System.Drawing.Point(74, 100);
			TbStartActionRelay5.Name = "TbStartActionRelay5";
			TbStartActionRelay5.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay5.TabIndex = 43;
			TbStartActionRelay5.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay5_SelectedIndexChanged);
			TbStartActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay1.FormattingEnabled = true;
			TbStartActionRelay1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay1.Location = new System.Drawing.Point(74, 16);
			TbStartActionRelay1.Name = "TbStartActionRelay1";
			TbStartActionRelay1.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay1.TabIndex = 39;
			TbStartActionRelay1.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay1_SelectedIndexChanged);
			TbStartActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay6.FormattingEnabled = true;
			TbStartActionRelay6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay6.Location = new System.Drawing.Point(74, 121);
			TbStartActionRelay6.Name = "TbStartActionRelay6";
			TbStartActionRelay6.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay6.TabIndex = 44;
			TbStartActionRelay6.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay6_SelectedIndexChanged);
			TbStartActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbStartActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbStartActionRelay2.FormattingEnabled = true;
			TbStartActionRelay2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbStartActionRelay2.Location = new System.Drawing.Point(74, 37);
			TbStartActionRelay2.Name = "TbStartActionRelay2";
			TbStartActionRelay2.Size = new System.Drawing.Size(70, 21);
			TbStartActionRelay2.TabIndex = 40;
			TbStartActionRelay2.SelectedIndexChanged += new System.EventHandler(TbStartActionRelay2_SelectedIndexChanged);
			LbStartActionRelay8.AutoSize = true;
			LbStartActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbStartActionRelay8.Location = new System.Drawing.Point(6, 166);
			LbStartActionRelay8.Name = "LbStartActionRelay8";
			LbStartActionRelay8.Size = new System.Drawing.Size(43, 13);
			LbStartActionRelay8.TabIndex = 0;
			LbStartActionRelay8.Text = "Relay 8";
			LbStartActionRelay4.AutoSize = true;
			LbStartActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbStartActionRelay4.Location = new System.Drawing.Point(6, 82);
			LbStartActionRelay4.Name = "LbStartActionRelay4";
			LbStartActionRelay4.Size = new System.Drawing.Size(43, 13);
			LbStartActionRelay4.TabIndex = 0;
			LbStartActionRelay4.Text = "Relay 4";
			LbStartActionRelay5.AutoSize = true;
			LbStartActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbStartActionRelay5.Location = new System.Drawing.Point(6, 103);
			LbStartActionRelay5.Name = "LbStartActionRelay5";
			LbStartActionRelay5.Size = new System.Drawing.Size(43, 13);
			LbStartActionRelay5.TabIndex = 0;
			LbStartActionRelay5.Text = "Relay 5";
			LbStartActionRelay7.AutoSize = true;
			LbStartActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbStartActionRelay7.Location = new System.Drawing.Point(6, 145);
			LbStartActionRelay7.Name = "LbStartActionRelay7";
			LbStartActionRelay7.Size = new System.Drawing.Size(43, 13);
			LbStartActionRelay7.TabIndex = 0;
			LbStartActionRelay7.Text = "Relay 7";
			LbStartActionRelay1.AutoSize = true;
			LbStartActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbStartActionRelay1.Location = new System.Drawing.Point(6, 19);
			LbStartActionRelay1.Name = "LbStartActionRelay1";
			LbStartActionRelay1.Size = new System.Drawing.Size(43, 13);
			LbStartActionRelay1.TabIndex = 0;
			LbStartActionRelay1.Text = "Relay 1";
			LbStartActionRelay6.AutoSize = true;
			LbStartActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbStartActionRelay6.Location = new System.Drawing.Point(6, 124);
			LbStartActionRelay6.Name = "LbStartActionRelay6";
			LbStartActionRelay6.Size = new System.Drawing.Size(43, 13);
			LbStartActionRelay6.TabIndex = 0;
			LbStartActionRelay6.Text = "Relay 6";
			LbStartActionRelay3.AutoSize = true;
			LbStartActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbStartActionRelay3.Location = new System.Drawing.Point(6, 61);
			LbStartActionRelay3.Name = "LbStartActionRelay3";
			LbStartActionRelay3.Size = new System.Drawing.Size(43, 13);
			LbStartActionRelay3.TabIndex = 0;
			LbStartActionRelay3.Text = "Relay 3";
			LbStartActionRelay2.AutoSize = true;
			LbStartActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbStartActionRelay2.Location = new System.Drawing.Point(6, 40);
			LbStartActionRelay2.Name = "LbStartActionRelay2";
			LbStartActionRelay2.Size = new System.Drawing.Size(43, 13);
			LbStartActionRelay2.TabIndex = 0;
			LbStartActionRelay2.Text = "Relay 2";
			GbSettings.Controls.Add(TbAddress);
			GbSettings.Controls.Add(TbFirmwareHex);
			GbSettings.Controls.Add(TbModulHexa);
			GbSettings.Controls.Add(BtWriteAllToEeprom);
			GbSettings.Controls.Add(LbModul);
			GbSettings.Controls.Add(CbBaudrate);
			GbSettings.Controls.Add(LbAddress);
			GbSettings.Controls.Add(LbBaudrate);
			GbSettings.Controls.Add(LbFirmware);
			GbSettings.Controls.Add(CbNewAddress);
			GbSettings.Controls.Add(LbNewAddress);
			GbSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
			GbSettings.Location = new System.Drawing.Point(3, 27);
			GbSettings.Name = "GbSettings";
			GbSettings.Size = new System.Drawing.Size(150, 210);
			GbSettings.TabIndex = 2;
			GbSettings.TabStop = false;
			GbSettings.Text = "Settings";
			TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			TbAddress.Location = new System.Drawing.Point(75, 59);
			TbAddress.Name = "TbAddress";
			TbAddress.Size = new System.Drawing.Size(69, 21);
			TbAddress.TabIndex = 151;
			TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
			TbFirmwareHex.Name = "TbFirmwareHex";
			TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
			TbFirmwareHex.TabIndex = 150;
			TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			TbModulHexa.Location = new System.Drawing.Point(75, 15);
			TbModulHexa.Name = "TbModulHexa";
			TbModulHexa.Size = new System.Drawing.Size(69, 21);
			TbModulHexa.TabIndex = 149;
			TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtWriteAllToEeprom.Image = (System.Drawing.Image)resources.GetObject("BtWriteAllToEeprom.Image");
			BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
			BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
			BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
			BtWriteAllToEeprom.TabIndex = 28;
			BtWriteAllToEeprom.Text = "Write all to eeprom";
			BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			BtWriteAllToEeprom.UseVisualStyleBackColor = true;
			BtWriteAllToEeprom.Click += new System.EventHandler(BtWriteAllToEeprom_Click);
			LbModul.AutoSize = true;
			LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
			LbModul.Location = new System.Drawing.Point(6, 19);
			LbModul.Name = "LbModul";
			LbModul.Size = new System.Drawing.Size(45, 13);
			LbModul.TabIndex = 0;
			LbModul.Text = "Module:";
			CbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			CbBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			CbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			CbBaudrate.FormattingEnabled = true;
			CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
			CbBaudrate.Location = new System.Drawing.Point(75, 105);
			CbBaudrate.Name = "CbBaudrate";
			CbBaudrate.Size = new System.Drawing.Size(69, 21);
			CbBaudrate.TabIndex = 27;
			CbBaudrate.SelectedIndexChanged += new System.EventHandler(CbBaudrate_SelectedIndexChanged);
			LbAddress.AutoSize = true;
			LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			LbAddress.Location = new System.Drawing.Point(6, 63);
			LbAddress.Name = "LbAddress";
			LbAddress.Size = new System.Drawing.Size(48, 13);
			LbAddress.TabIndex = 0;
			LbAddress.Text = "Address:";
			LbBaudrate.AutoSize = true;
			LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbBaudrate.Location = new System.Drawing.Point(6, 108);
			LbBaudrate.Name = "LbBaudrate";
			LbBaudrate.Size = new System.Drawing.Size(53, 13);
			LbBaudrate.TabIndex = 0;
			LbBaudrate.Text = "Baudrate:";
			LbFirmware.AutoSize = true;
			LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
			LbFirmware.Location = new System.Drawing.Point(6, 41);
			LbFirmware.Name = "LbFirmware";
			LbFirmware.Size = new System.Drawing.Size(49, 13);
			LbFirmware.TabIndex = 0;
			LbFirmware.Text = "Firmware";
			CbNewAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			CbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			CbNewAddress.FormattingEnabled = true;
			CbNewAddress.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
			CbNewAddress.Location = new System.Drawing.Point(75, 82);
			CbNewAddress.Name = "CbNewAddress";
			CbNewAddress.Size = new System.Drawing.Size(69, 21);
			CbNewAddress.TabIndex = 26;
			CbNewAddress.Text = "1";
			CbNewAddress.SelectedIndexChanged += new System.EventHandler(CbNewAddress_SelectedIndexChanged);
			CbNewAddress.Enter += new System.EventHandler(CbNewAddress_Enter);
			CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(CbNewAddress_KeyDown);
			CbNewAddress.Leave += new System.EventHandler(CbNewAddress_Leave);
			LbNewAddress.AutoSize = true;
			LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbNewAddress.Location = new System.Drawing.Point(6, 85);
			LbNewAddress.Name = "LbNewAddress";
			LbNewAddress.Size = new System.Drawing.Size(72, 13);
			LbNewAddress.TabIndex = 0;
			LbNewAddress.Text = "New address:";
			GbInitialization.Controls.Add(BtInitialization);
			GbInitialization.Controls.Add(TbInitialization);
			GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
			GbInitialization.Location = new System.Drawing.Point(3, 328);
			GbInitialization.Name = "GbInitialization";
			GbInitialization.Size = new System.Drawing.Size(618, 115);
			GbInitialization.TabIndex = 5;
			GbInitialization.TabStop = false;
			GbInitialization.Text = "Initialization";
			GbInitialization.Visible = false;
			BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtInitialization.Location = new System.Drawing.Point(468, 86);
			BtInitialization.Name = "BtInitialization";
			BtInitialization.Size = new System.Drawing.Size(144, 23);
			BtInitialization.TabIndex = 53;
			BtInitialization.Text = "Initialization";
			BtInitialization.UseVisualStyleBackColor = true;
			BtInitialization.Click += new System.EventHandler(BtInitialization_Click);
			TbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbInitialization.Location = new System.Drawing.Point(6, 19);
			TbInitialization.Multiline = true;
			TbInitialization.Name = "TbInitialization";
			TbInitialization.Size = new System.Drawing.Size(456, 90);
			TbInitialization.TabIndex = 0;
			GbOfflineAction.Controls.Add(TbOfflineActionRelay12);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay11);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay9);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay10);
			GbOfflineAction.Controls.Add(label5);
			GbOfflineAction.Controls.Add(LbOfflineActionRelayTime);
			GbOfflineAction.Controls.Add(label6);
			GbOfflineAction.Controls.Add(TbOfflineActionRelayTime);
			GbOfflineAction.Controls.Add(label7);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay8);
			GbOfflineAction.Controls.Add(label8);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay4);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay7);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay3);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay5);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay1);
			GbOfflineAction.Controls.Add(LbOfflineActionRelay8);
			GbOfflineAction.Controls.Add(LbOfflineActionRelay4);
			GbOfflineAction.Controls.Add(LbOfflineActionRelay7);
			GbOfflineAction.Controls.Add(LbOfflineActionRelay3);
			GbOfflineAction.Controls.Add(LbOfflineActionRelay6);
			GbOfflineAction.Controls.Add(LbOfflineActionRelay2);
			GbOfflineAction.Controls.Add(LbOfflineActionRelay5);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay6);
			GbOfflineAction.Controls.Add(LbOfflineActionRealay1);
			GbOfflineAction.Controls.Add(TbOfflineActionRelay2);
			GbOfflineAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
			GbOfflineAction.Location = new System.Drawing.Point(315, 27);
			GbOfflineAction.Name = "GbOfflineAction";
			GbOfflineAction.Size = new System.Drawing.Size(150, 295);
			GbOfflineAction.TabIndex = 3;
			GbOfflineAction.TabStop = false;
			GbOfflineAction.Text = "Offline action";
			GbOfflineAction.Visible = false;
			TbOfflineActionRelay12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay12.FormattingEnabled = true;
			TbOfflineActionRelay12.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay12.Location = new System.Drawing.Point(74, 247);
			TbOfflineActionRelay12.Name = "TbOfflineActionRelay12";
			TbOfflineActionRelay12.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay12.TabIndex = 55;
			TbOfflineActionRelay12.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay12_SelectedIndexChanged);
			TbOfflineActionRelay11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay11.FormattingEnabled = true;
			TbOfflineActionRelay11.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay11.Location = new System.Drawing.Point(74, 226);
			TbOfflineActionRelay11.Name = "TbOfflineActionRelay11";
			TbOfflineActionRelay11.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay11.TabIndex = 54;
			TbOfflineActionRelay11.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay11_SelectedIndexChanged);
			TbOfflineActionRelay9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay9.FormattingEnabled = true;
			TbOfflineActionRelay9.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay9.Location = new System.Drawing.Point(74, 184);
			TbOfflineActionRelay9.Name = "TbOfflineActionRelay9";
			TbOfflineActionRelay9.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay9.TabIndex = 52;
			TbOfflineActionRelay9.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay9_SelectedIndexChanged);
			TbOfflineActionRelay10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay10.FormattingEnabled = true;
			TbOfflineActionRelay10.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay10.Location = new System.Drawing.Point(74, 205);
			TbOfflineActionRelay10.Name = "TbOfflineActionRelay10";
			TbOfflineActionRelay10.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay10.TabIndex = 53;
			TbOfflineActionRelay10.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay10_SelectedIndexChanged);
			label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label5.Location = new System.Drawing.Point(6, 250);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(51, 13);
			label5.TabIndex = 50;
			label5.Text = "Relay12";
			LbOfflineActionRelayTime.AutoSize = true;
			LbOfflineActionRelayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbOfflineActionRelayTime.Location = new System.Drawing.Point(6, 272);
			LbOfflineActionRelayTime.Name = "LbOfflineActionRelayTime";
			LbOfflineActionRelayTime.Size = new System.Drawing.Size(30, 13);
			LbOfflineActionRelayTime.TabIndex = 0;
			LbOfflineActionRelayTime.Text = "Time";
			label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label6.Location = new System.Drawing.Point(6, 229);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(51, 13);
			label6.TabIndex = 51;
			label6.Text = "Relay11";
			TbOfflineActionRelayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelayTime.FormattingEnabled = true;
			TbOfflineActionRelayTime.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			TbOfflineActionRelayTime.Location = new System.Drawing.Point(74, 269);
			TbOfflineActionRelayTime.Name = "TbOfflineActionRelayTime";
			TbOfflineActionRelayTime.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelayTime.TabIndex = 38;
			TbOfflineActionRelayTime.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelayTime_SelectedIndexChanged);
			TbOfflineActionRelayTime.Enter += new System.EventHandler(TbOfflineActionRelayTime_Enter);
			TbOfflineActionRelayTime.KeyDown += new System.Windows.Forms.KeyEventHandler(TbOfflineActionRelayTime_KeyDown);
			TbOfflineActionRelayTime.Leave += new System.EventHandler(TbOfflineActionRelayTime_Leave);
			label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label7.Location = new System.Drawing.Point(6, 208);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(51, 13);
			label7.TabIndex = 48;
			label7.Text = "Relay10";
			TbOfflineActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay8.FormattingEnabled = true;
			TbOfflineActionRelay8.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay8.Location = new System.Drawing.Point(74, 163);
			TbOfflineActionRelay8.Name = "TbOfflineActionRelay8";
			TbOfflineActionRelay8.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay8.TabIndex = 37;
			TbOfflineActionRelay8.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay8_SelectedIndexChanged);
			label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label8.Location = new System.Drawing.Point(6, 187);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(51, 13);
			label8.TabIndex = 49;
			label8.Text = "Relay9";
			TbOfflineActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay4.FormattingEnabled = true;
			TbOfflineActionRelay4.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay4.Location = new System.Drawing.Point(74, 79);
			TbOfflineActionRelay4.Name = "TbOfflineActionRelay4";
			TbOfflineActionRelay4.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay4.TabIndex = 33;
			TbOfflineActionRelay4.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay4_SelectedIndexChanged);
			TbOfflineActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay7.FormattingEnabled = true;
			TbOfflineActionRelay7.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay7.Location = new System.Drawing.Point(74, 142);
			TbOfflineActionRelay7.Name = "TbOfflineActionRelay7";
			TbOfflineActionRelay7.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay7.TabIndex = 36;
			TbOfflineActionRelay7.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay7_SelectedIndexChanged);
			TbOfflineActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay3.FormattingEnabled = true;
			TbOfflineActionRelay3.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay3.Location = new System.Drawing.Point(74, 58);
			TbOfflineActionRelay3.Name = "TbOfflineActionRelay3";
			TbOfflineActionRelay3.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay3.TabIndex = 32;
			TbOfflineActionRelay3.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay3_SelectedIndexChanged);
			TbOfflineActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay5.FormattingEnabled = true;
			TbOfflineActionRelay5.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay5.Location = new System.Drawing.Point(74, 100);
			TbOfflineActionRelay5.Name = "TbOfflineActionRelay5";
			TbOfflineActionRelay5.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay5.TabIndex = 34;
			TbOfflineActionRelay5.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay5_SelectedIndexChanged);
			TbOfflineActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay1.FormattingEnabled = true;
			TbOfflineActionRelay1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay1.Location = new System.Drawing.Point(74, 16);
			TbOfflineActionRelay1.Name = "TbOfflineActionRelay1";
			TbOfflineActionRelay1.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay1.TabIndex = 30;
			TbOfflineActionRelay1.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay1_SelectedIndexChanged);
			LbOfflineActionRelay8.AutoSize = true;
			LbOfflineActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbOfflineActionRelay8.Location = new System.Drawing.Point(6, 166);
			LbOfflineActionRelay8.Name = "LbOfflineActionRelay8";
			LbOfflineActionRelay8.Size = new System.Drawing.Size(43, 13);
			LbOfflineActionRelay8.TabIndex = 0;
			LbOfflineActionRelay8.Text = "Relay 8";
			LbOfflineActionRelay4.AutoSize = true;
			LbOfflineActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbOfflineActionRelay4.Location = new System.Drawing.Point(6, 82);
			LbOfflineActionRelay4.Name = "LbOfflineActionRelay4";
			LbOfflineActionRelay4.Size = new System.Drawing.Size(43, 13);
			LbOfflineActionRelay4.TabIndex = 0;
			LbOfflineActionRelay4.Text = "Relay 4";
			LbOfflineActionRelay7.AutoSize = true;
			LbOfflineActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbOfflineActionRelay7.Location = new System.Drawing.Point(6, 145);
			LbOfflineActionRelay7.Name = "LbOfflineActionRelay7";
			LbOfflineActionRelay7.Size = new System.Drawing.Size(43, 13);
			LbOfflineActionRelay7.TabIndex = 0;
			LbOfflineActionRelay7.Text = "Relay 7";
			LbOfflineActionRelay3.AutoSize = true;
			LbOfflineActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbOfflineActionRelay3.Location = new System.Drawing.Point(6, 61);
			LbOfflineActionRelay3.Name = "LbOfflineActionRelay3";
			LbOfflineActionRelay3.Size = new System.Drawing.Size(43, 13);
			LbOfflineActionRelay3.TabIndex = 0;
			LbOfflineActionRelay3.Text = "Relay 3";
			LbOfflineActionRelay6.AutoSize = true;
			LbOfflineActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbOfflineActionRelay6.Location = new System.Drawing.Point(6, 124);
			LbOfflineActionRelay6.Name = "LbOfflineActionRelay6";
			LbOfflineActionRelay6.Size = new System.Drawing.Size(43, 13);
			LbOfflineActionRelay6.TabIndex = 0;
			LbOfflineActionRelay6.Text = "Relay 6";
			LbOfflineActionRelay2.AutoSize = true;
			LbOfflineActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbOfflineActionRelay2.Location = new System.Drawing.Point(6, 40);
			LbOfflineActionRelay2.Name = "LbOfflineActionRelay2";
			LbOfflineActionRelay2.Size = new System.Drawing.Size(43, 13);
			LbOfflineActionRelay2.TabIndex = 0;
			LbOfflineActionRelay2.Text = "Relay 2";
			LbOfflineActionRelay5.AutoSize = true;
			LbOfflineActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbOfflineActionRelay5.Location = new System.Drawing.Point(6, 103);
			LbOfflineActionRelay5.Name = "LbOfflineActionRelay5";
			LbOfflineActionRelay5.Size = new System.Drawing.Size(43, 13);
			LbOfflineActionRelay5.TabIndex = 0;
			LbOfflineActionRelay5.Text = "Relay 5";
			TbOfflineActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay6.FormattingEnabled = true;
			TbOfflineActionRelay6.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay6.Location = new System.Drawing.Point(74, 121);
			TbOfflineActionRelay6.Name = "TbOfflineActionRelay6";
			TbOfflineActionRelay6.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay6.TabIndex = 35;
			TbOfflineActionRelay6.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay6_SelectedIndexChanged);
			LbOfflineActionRealay1.AutoSize = true;
			LbOfflineActionRealay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbOfflineActionRealay1.Location = new System.Drawing.Point(6, 19);
			LbOfflineActionRealay1.Name = "LbOfflineActionRealay1";
			LbOfflineActionRealay1.Size = new System.Drawing.Size(43, 13);
			LbOfflineActionRealay1.TabIndex = 0;
			LbOfflineActionRealay1.Text = "Relay 1";
			TbOfflineActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TbOfflineActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			TbOfflineActionRelay2.FormattingEnabled = true;
			TbOfflineActionRelay2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
			TbOfflineActionRelay2.Location = new System.Drawing.Point(74, 37);
			TbOfflineActionRelay2.Name = "TbOfflineActionRelay2";
			TbOfflineActionRelay2.Size = new System.Drawing.Size(70, 21);
			TbOfflineActionRelay2.TabIndex = 31;
			TbOfflineActionRelay2.SelectedIndexChanged += new System.EventHandler(TbOfflineActionRelay2_SelectedIndexChanged);
			GbDigitalOutputs.BackColor = System.Drawing.Color.Transparent;
			GbDigitalOutputs.Controls.Add(label1);
			GbDigitalOutputs.Controls.Add(label2);
			GbDigitalOutputs.Controls.Add(label3);
			GbDigitalOutputs.Controls.Add(label4);
			GbDigitalOutputs.Controls.Add(BtRelay10);
			GbDigitalOutputs.Controls.Add(BtRelay9);
			GbDigitalOutputs.Controls.Add(BtRelay11);
			GbDigitalOutputs.Controls.Add(BtRelay12);
			GbDigitalOutputs.Controls.Add(PbMinSize);
			GbDigitalOutputs.Controls.Add(PbMaxSize);
			GbDigitalOutputs.Controls.Add(LbRelay8);
			GbDigitalOutputs.Controls.Add(LbRelay4);
			GbDigitalOutputs.Controls.Add(LbRelay7);
			GbDigitalOutputs.Controls.Add(LbRelay3);
			GbDigitalOutputs.Controls.Add(LbRelay6);
			GbDigitalOutputs.Controls.Add(LbRelay2);
			GbDigitalOutputs.Controls.Add(LbRelay5);
			GbDigitalOutputs.Controls.Add(LbRelay1);
			GbDigitalOutputs.Controls.Add(BtRelay6);
			GbDigitalOutputs.Controls.Add(BtRelay2);
			GbDigitalOutputs.Controls.Add(BtRelay5);
			GbDigitalOutputs.Controls.Add(BtRelay1);
			GbDigitalOutputs.Controls.Add(BtRelay7);
			GbDigitalOutputs.Controls.Add(BtRelay8);
			GbDigitalOutputs.Controls.Add(BtRelay3);
			GbDigitalOutputs.Controls.Add(BtRelay4);
			GbDigitalOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
			GbDigitalOutputs.ForeColor = System.Drawing.SystemColors.ControlText;
			GbDigitalOutputs.Location = new System.Drawing.Point(159, 27);
			GbDigitalOutputs.Name = "GbDigitalOutputs";
			GbDigitalOutputs.Size = new System.Drawing.Size(150, 295);
			GbDigitalOutputs.TabIndex = 1;
			GbDigitalOutputs.TabStop = false;
			GbDigitalOutputs.Text = "Digital outputs";
			label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label1.Location = new System.Drawing.Point(6, 250);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(51, 13);
			label1.TabIndex = 46;
			label1.Text = "Relay12";
			label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label2.Location = new System.Drawing.Point(6, 229);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(51, 13);
			label2.TabIndex = 47;
			label2.Text = "Relay11";
			label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label3.Location = new System.Drawing.Point(6, 208);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(51, 13);
			label3.TabIndex = 44;
			label3.Text = "Relay10";
			label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			label4.Location = new System.Drawing.Point(6, 187);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(51, 13);
			label4.TabIndex = 45;
			label4.Text = "Relay9";
			BtRelay10.BackColor = System.Drawing.SystemColors.Control;
			BtRelay10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay10.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay10.Location = new System.Drawing.Point(74, 204);
			BtRelay10.Name = "BtRelay10";
			BtRelay10.Size = new System.Drawing.Size(70, 21);
			BtRelay10.TabIndex = 41;
			BtRelay10.Text = "Relay 10";
			BtRelay10.UseVisualStyleBackColor = true;
			BtRelay10.Click += new System.EventHandler(BtRelay10_Click);
			BtRelay9.BackColor = System.Drawing.SystemColors.Control;
			BtRelay9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay9.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay9.Location = new System.Drawing.Point(74, 183);
			BtRelay9.Name = "BtRelay9";
			BtRelay9.Size = new System.Drawing.Size(70, 21);
			BtRelay9.TabIndex = 40;
			BtRelay9.Text = "Relay 9";
			BtRelay9.UseVisualStyleBackColor = true;
			BtRelay9.Click += new System.EventHandler(BtRelay9_Click);
			BtRelay11.BackColor = System.Drawing.SystemColors.Control;
			BtRelay11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay11.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay11.Location = new System.Drawing.Point(74, 225);
			BtRelay11.Name = "BtRelay11";
			BtRelay11.Size = new System.Drawing.Size(70, 21);
			BtRelay11.TabIndex = 42;
			BtRelay11.Text = "Relay 11";
			BtRelay11.UseVisualStyleBackColor = true;
			BtRelay11.Click += new System.EventHandler(BtRelay11_Click);
			BtRelay12.BackColor = System.Drawing.SystemColors.Control;
			BtRelay12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay12.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay12.Location = new System.Drawing.Point(74, 246);
			BtRelay12.Name = "BtRelay12";
			BtRelay12.Size = new System.Drawing.Size(70, 21);
			BtRelay12.TabIndex = 43;
			BtRelay12.Text = "Relay 12";
			BtRelay12.UseVisualStyleBackColor = true;
			BtRelay12.Click += new System.EventHandler(BtRelay12_Click);
			PbMinSize.Image = (System.Drawing.Image)resources.GetObject("PbMinSize.Image");
			PbMinSize.Location = new System.Drawing.Point(127, 269);
			PbMinSize.Name = "PbMinSize";
			PbMinSize.Size = new System.Drawing.Size(21, 21);
			PbMinSize.TabIndex = 39;
			PbMinSize.TabStop = false;
			PbMinSize.Click += new System.EventHandler(PbMinSize_Click);
			PbMaxSize.Image = (System.Drawing.Image)resources.GetObject("PbMaxSize.Image");
			PbMaxSize.Location = new System.Drawing.Point(127, 269);
			PbMaxSize.Name = "PbMaxSize";
			PbMaxSize.Size = new System.Drawing.Size(21, 21);
			PbMaxSize.TabIndex = 38;
			PbMaxSize.TabStop = false;
			PbMaxSize.Click += new System.EventHandler(PbMaxSize_Click);
			LbRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbRelay8.Location = new System.Drawing.Point(6, 166);
			LbRelay8.Name = "LbRelay8";
			LbRelay8.Size = new System.Drawing.Size(41, 13);
			LbRelay8.TabIndex = 20;
			LbRelay8.Text = "Relay8";
			LbRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbRelay4.Location = new System.Drawing.Point(6, 82);
			LbRelay4.Name = "LbRelay4";
			LbRelay4.Size = new System.Drawing.Size(41, 13);
			LbRelay4.TabIndex = 20;
			LbRelay4.Text = "Relay4";
			LbRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbRelay7.Location = new System.Drawing.Point(6, 145);
			LbRelay7.Name = "LbRelay7";
			LbRelay7.Size = new System.Drawing.Size(41, 13);
			LbRelay7.TabIndex = 21;
			LbRelay7.Text = "Relay7";
			LbRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbRelay3.Location = new System.Drawing.Point(6, 61);
			LbRelay3.Name = "LbRelay3";
			LbRelay3.Size = new System.Drawing.Size(41, 13);
			LbRelay3.TabIndex = 21;
			LbRelay3.Text = "Relay3";
			LbRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbRelay6.Location = new System.Drawing.Point(6, 124);
			LbRelay6.Name = "LbRelay6";
			LbRelay6.Size = new System.Drawing.Size(41, 13);
			LbRelay6.TabIndex = 18;
			LbRelay6.Text = "Relay6";
			LbRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbRelay2.Location = new System.Drawing.Point(6, 40);
			LbRelay2.Name = "LbRelay2";
			LbRelay2.Size = new System.Drawing.Size(41, 13);
			LbRelay2.TabIndex = 18;
			LbRelay2.Text = "Relay2";
			LbRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbRelay5.Location = new System.Drawing.Point(6, 103);
			LbRelay5.Name = "LbRelay5";
			LbRelay5.Size = new System.Drawing.Size(41, 13);
			LbRelay5.TabIndex = 19;
			LbRelay5.Text = "Relay5";
			LbRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			LbRelay1.Location = new System.Drawing.Point(6, 19);
			LbRelay1.Name = "LbRelay1";
			LbRelay1.Size = new System.Drawing.Size(41, 13);
			LbRelay1.TabIndex = 19;
			LbRelay1.Text = "Relay1";
			BtRelay6.BackColor = System.Drawing.SystemColors.Control;
			BtRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay6.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay6.Location = new System.Drawing.Point(74, 120);
			BtRelay6.Name = "BtRelay6";
			BtRelay6.Size = new System.Drawing.Size(70, 21);
			BtRelay6.TabIndex = 15;
			BtRelay6.Text = "Relay 6";
			BtRelay6.UseVisualStyleBackColor = true;
			BtRelay6.Click += new System.EventHandler(BtRelay6_Click);
			BtRelay2.BackColor = System.Drawing.SystemColors.Control;
			BtRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay2.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay2.Location = new System.Drawing.Point(74, 36);
			BtRelay2.Name = "BtRelay2";
			BtRelay2.Size = new System.Drawing.Size(70, 21);
			BtRelay2.TabIndex = 11;
			BtRelay2.Text = "Relay 2";
			BtRelay2.UseVisualStyleBackColor = true;
			BtRelay2.Click += new System.EventHandler(BtRelay2_Click);
			BtRelay5.BackColor = System.Drawing.SystemColors.Control;
			BtRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay5.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay5.Location = new System.Drawing.Point(74, 99);
			BtRelay5.Name = "BtRelay5";
			BtRelay5.Size = new System.Drawing.Size(70, 21);
			BtRelay5.TabIndex = 14;
			BtRelay5.Text = "Relay 5";
			BtRelay5.UseVisualStyleBackColor = true;
			BtRelay5.Click += new System.EventHandler(BtRelay5_Click);
			BtRelay1.BackColor = System.Drawing.SystemColors.Control;
			BtRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay1.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay1.Location = new System.Drawing.Point(74, 15);
			BtRelay1.Name = "BtRelay1";
			BtRelay1.Size = new System.Drawing.Size(70, 21);
			BtRelay1.TabIndex = 10;
			BtRelay1.Text = "Relay 1";
			BtRelay1.UseVisualStyleBackColor = true;
			BtRelay1.Click += new System.EventHandler(BtRelay1_Click);
			BtRelay7.BackColor = System.Drawing.SystemColors.Control;
			BtRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay7.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay7.Location = new System.Drawing.Point(74, 141);
			BtRelay7.Name = "BtRelay7";
			BtRelay7.Size = new System.Drawing.Size(70, 21);
			BtRelay7.TabIndex = 16;
			BtRelay7.Text = "Relay 7";
			BtRelay7.UseVisualStyleBackColor = true;
			BtRelay7.Click += new System.EventHandler(BtRelay7_Click);
			BtRelay8.BackColor = System.Drawing.SystemColors.Control;
			BtRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay8.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay8.Location = new System.Drawing.Point(74, 162);
			BtRelay8.Name = "BtRelay8";
			BtRelay8.Size = new System.Drawing.Size(70, 21);
			BtRelay8.TabIndex = 17;
			BtRelay8.Text = "Relay 8";
			BtRelay8.UseVisualStyleBackColor = true;
			BtRelay8.Click += new System.EventHandler(BtRelay8_Click);
			BtRelay3.BackColor = System.Drawing.SystemColors.Control;
			BtRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay3.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay3.Location = new System.Drawing.Point(74, 57);
			BtRelay3.Name = "BtRelay3";
			BtRelay3.Size = new System.Drawing.Size(70, 21);
			BtRelay3.TabIndex = 12;
			BtRelay3.Text = "Relay 3";
			BtRelay3.UseVisualStyleBackColor = true;
			BtRelay3.Click += new System.EventHandler(BtRelay3_Click);
			BtRelay4.BackColor = System.Drawing.SystemColors.Control;
			BtRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			BtRelay4.ForeColor = System.Drawing.SystemColors.ControlText;
			BtRelay4.Location = new System.Drawing.Point(74, 78);
			BtRelay4.Name = "BtRelay4";
			BtRelay4.Size = new System.Drawing.Size(70, 21);
			BtRelay4.TabIndex = 13;
			BtRelay4.Text = "Relay 4";
			BtRelay4.UseVisualStyleBackColor = true;
			BtRelay4.Click += new System.EventHandler(BtRelay4_Click);
			ReadingTimer.Tick += new System.EventHandler(ReadingTimer_Tick);
			menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mainToolStripMenuItem, toolsToolStripMenuItem });
			menuStrip1.Location = new System.Drawing.Point(0, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Size = new System.Drawing.Size(624, 24);
			menuStrip1.TabIndex = 124;
			menuStrip1.Text = "menuStrip1";
			mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { refreshToolStripMenuItem, writeAllToEepromToolStripMenuItem, closeToolStripMenuItem });
			mainToolStripMenuItem.Name = "mainToolStripMenuItem";
			mainToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			mainToolStripMenuItem.Text = "Main";
			refreshToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("refreshToolStripMenuItem.Image");
			refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			refreshToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
			refreshToolStripMenuItem.Text = "Refresh   (F5)";
			refreshToolStripMenuItem.Click += new System.EventHandler(refreshToolStripMenuItem_Click);
			writeAllToEepromToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("writeAllToEepromToolStripMenuItem.Image");
			writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
			writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
			writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
			writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(writeAllToEepromToolStripMenuItem_Click);
			closeToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("closeToolStripMenuItem.Image");
			closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			closeToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
			closeToolStripMenuItem.Text = "Close";
			closeToolStripMenuItem.Click += new System.EventHandler(closeToolStripMenuItem_Click);
			toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { graphToolStripMenuItem, createRegisterFileToolStripMenuItem, openSettingFileToolStripMenuItem });
			toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			toolsToolStripMenuItem.Text = "Tools";
			graphToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("graphToolStripMenuItem.Image");
			graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			graphToolStripMenuItem.Name = "graphToolStripMenuItem";
			graphToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
			graphToolStripMenuItem.Text = "Chart";
			graphToolStripMenuItem.Click += new System.EventHandler(graphToolStripMenuItem_Click);
			createRegisterFileToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("createRegisterFileToolStripMenuItem.Image");
			createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
			createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
			createRegisterFileToolStripMenuItem.Text = "Create register list";
			createRegisterFileToolStripMenuItem.Click += new System.EventHandler(createRegisterFileToolStripMenuItem_Click);
			openSettingFileToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("openSettingFileToolStripMenuItem.Image");
			openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
			openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
			openSettingFileToolStripMenuItem.Text = "Open register list";
			openSettingFileToolStripMenuItem.Click += new System.EventHandler(openSettingFileToolStripMenuItem_Click);
			statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusSTATUS, toolStripStatusINIT, toolStripProgressBar1, toolStripStatusEEPROMWRITE, toolStripStatusUPTIME });
			statusStrip1.Location = new System.Drawing.Point(0, 456);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Size = new System.Drawing.Size(624, 25);
			statusStrip1.SizingGrip = false;
			statusStrip1.TabIndex = 125;
			statusStrip1.Text = "statusStrip1";
			toolStripStatusSTATUS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
			toolStripStatusSTATUS.Image = (System.Drawing.Image)resources.GetObject("toolStripStatusSTATUS.Image");
			toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
			toolStripStatusSTATUS.Size = new System.Drawing.Size(58, 20);
			toolStripStatusSTATUS.Text = "Status";
			toolStripStatusINIT.Image = (System.Drawing.Image)resources.GetObject("toolStripStatusINIT.Image");
			toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			toolStripStatusINIT.Name = "toolStripStatusINIT";
			toolStripStatusINIT.Size = new System.Drawing.Size(44, 20);
			toolStripStatusINIT.Text = "Init";
			toolStripStatusINIT.Visible = false;
			toolStripProgressBar1.Maximum = 8;
			toolStripProgressBar1.Name = "toolStripProgressBar1";
			toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
			toolStripProgressBar1.Visible = false;
			toolStripStatusEEPROMWRITE.Image = (System.Drawing.Image)resources.GetObject("toolStripStatusEEPROMWRITE.Image");
			toolStripStatusEEPROMWRITE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
			toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(102, 20);
			toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
			toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
			toolStripStatusUPTIME.Image = (System.Drawing.Image)resources.GetObject("toolStripStatusUPTIME.Image");
			toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
			toolStripStatusUPTIME.Size = new System.Drawing.Size(66, 20);
			toolStripStatusUPTIME.Text = "Uptime";
			toolStripStatusUPTIME.ToolTipText = "Uptime";
			openFileDialog1.FileName = "openFileDialog1";
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 500;
			toolTip1.ReshowDelay = 100;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(624, 481);
			Controls.Add(statusStrip1);
			Controls.Add(menuStrip1);
			Controls.Add(GbStartAction);
			Controls.Add(GbSettings);
			Controls.Add(GbInitialization);
			Controls.Add(GbOfflineAction);
			Controls.Add(GbDigitalOutputs);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			KeyPreview = true;
			MaximumSize = new System.Drawing.Size(640, 520);
			MinimumSize = new System.Drawing.Size(320, 290);
			Name = "Form_id_8105_fw_0107";
			Text = "R220 (?)";
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(Form210_FormClosed);
			Load += new System.EventHandler(Form210_Load);
			KeyDown += new System.Windows.Forms.KeyEventHandler(Form210_KeyDown);
			GbStartAction.ResumeLayout(false);
			GbStartAction.PerformLayout();
			GbSettings.ResumeLayout(false);
			GbSettings.PerformLayout();
			GbInitialization.ResumeLayout(false);
			GbInitialization.PerformLayout();
			GbOfflineAction.ResumeLayout(false);
			GbOfflineAction.PerformLayout();
			GbDigitalOutputs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)PbMinSize).EndInit();
			((System.ComponentModel.ISupportInitialize)PbMaxSize).EndInit();
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion

		/// <summary>
		/// Looks up one register of one station in the cached tables FormMain.Blocks[channel]. Row
		/// 0 of each table holds station, start register, length and error flag; row 1 holds the
		/// values, and row 2 the values behind StringValue. Example: a block with start 2 and
		/// length 10 covers registers 2 to 11, and register 5 sits in column 3. On no match the
		/// fields keep their defaults: 0, null and error 0.
		/// </summary>
		private class Register
		{
			private int channel;

			private int adress;

			private int register;

			private long longvalue;

			private string stringvalue;

			private int errorvalue;

			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;
				foreach (long[,] array in FormMain.Blocks[this.channel])
				{
					// The upper bound start + length is excluded, so a register one past the last
					// index does not match.
					if (array[0, 0] == Convert.ToInt64(adress) && array[0, 1] <= (long)register && (long)register < array[0, 2] + array[0, 1])
					{
						// The column is the offset of the register from the block's start
						// register.
						this.longvalue = array[1, register - (int)array[0, 1]];
						this.stringvalue = Convert.ToString(array[2, register - (int)array[0, 1]]);
						// The error flag belongs to the block, so every register in that block
						// reports the same value.
						this.errorvalue = Convert.ToInt32(array[0, 3]);
						return;
					}
				}
			}

			/// <summary>
			/// Looks up another register without building a new object. It does not change the
			/// stored channel, and on a miss it keeps the values of the previous lookup.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				foreach (long[,] array in FormMain.Blocks[channel])
				{
					if (array[0, 0] == Convert.ToInt64(adress) && array[0, 1] <= (long)register && (long)register < array[0, 2] + array[0, 1])
					{
						this.longvalue = array[1, register - (int)array[0, 1]];
						this.stringvalue = Convert.ToString(array[2, register - (int)array[0, 1]]);
						this.errorvalue = Convert.ToInt32(array[0, 3]);
						return;
					}
				}
			}

			public long LongValue
			{
				get
				{
					return this.longvalue;
				}
			}

			public string StringValue
			{
				get
				{
					return this.stringvalue;
				}
			}

			public int ErrorValue
			{
				get
				{
					return this.errorvalue;
				}
			}
		}

		/// <summary>
		/// Writes relay states into tables of FormMain.FormResume and removes them again. It
		/// matches tables on the channel and station strings in row 0, and the stored fields are
		/// only copies of the last arguments.
		/// </summary>
		private class Popis
		{
			private int channel;

			private int adress;

			private string statusvalue;

			private int statusindex;

			public Popis()
			{
			}

			/// <summary>
			/// Stores statusvalue in row 2 at statusindex of the first matching table; with no
			/// match nothing changes. statusindex must stay below 12, the width made by
			/// createresumedata.
			/// </summary>
			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;
				foreach (string[,] array in FormMain.FormResume)
				{
					if (array[0, 0] == channel.ToString() && array[0, 1] == adress.ToString())
					{
						array[2, statusindex] = statusvalue;
						return;
					}
				}
			}

			/// <summary>
			/// Removes the first table matching channel and station, then stops at once so the
			/// enumeration does not continue over the changed collection.
			/// </summary>
			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;
				foreach (string[,] array in FormMain.FormResume)
				{
					if (array[0, 0] == channel.ToString() && array[0, 1] == adress.ToString())
					{
						FormMain.FormResume.Remove(array);
						break;
					}
				}
			}

			public string StringValue
			{
				get
				{
					return this.statusvalue;
				}
			}
		}
	}
}
