/*
 * Shows and edits the settings of one Modbus station. On load it reads identity, address, serial
 * settings and sensor corrections through a ModbusUpdateDriver. A one-second timer then refreshes
 * connection state, uptime and the temperature, humidity and CO2 readings from the shared
 * FormMain.Blocks cache, and copies the readings into FormMain.FormResume. Every direct register
 * access follows one pattern: a CreateAndRegisterVariables method rebuilds mStatus and mStatusItem
 * for the target register, then UpdateItem or WriteItem acts on mStatusItem, so both fields hold
 * only the latest access. Edits are written as whole registers (SetValue) or as read-modify-write
 * of bit fields (SetMaskValue), and the allowwrite flag keeps change handlers from writing while
 * readsettings fills the controls.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Collections.Generic;
using Monitor = System.Threading.Monitor;


namespace Caldelio
{
	/// <summary>
	/// Form for one station, chosen by the channel and address held in FormTransferChannel.
	/// Registers used below: 0 module, 1 firmware, 2 status and control bits, 3 address and baud
	/// code, 4 parity and stop bits, 6, 9 to 11 readings, 14 to 17 corrections.
	/// </summary>
	public class Form_id_F204_fw_0110 : Form
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Rebuilt by each CreateAndRegisterVariables call and read or written right after; it is
		/// not kept across calls.
		/// </summary>
		private Int64CommunicationVariable mStatus;
		/// <summary>
		/// Variables from the last CreateAndRegisterVariables100 call, one per register counting up
		/// from its start address.
		/// </summary>
		private Int64CommunicationVariable[] m100Variables;
		/// <summary>
		/// Updater item wrapping mStatus; this is the item handed to UpdateItem and WriteItem.
		/// </summary>
		private UpdaterItem mStatusItem;
		private FormTransferChannel frmTransfer;
		private ModbusUpdateDriver mDriver;
		/// <summary>
		/// Filled by every GetInt64 call; quality is tested from here right after each read.
		/// </summary>
		private RuntimeValueAttributes attributes;
		/// <summary>
		/// Station address the form was opened for, set from FormTransferChannel.adress on Load. It
		/// serves as the Modbus station number and as the key into FormMain.Blocks and
		/// FormMain.FormResume.
		/// </summary>
		private int realadresamodulu100;
		/// <summary>
		/// Address read back from the low byte of register 3 and compared with realadresamodulu100
		/// in readaddress.
		/// </summary>
		private int readadresamodulu100;
		/// <summary>
		/// Index into FormMain.COMCHANNEL and the channel arrays, fixed at construction.
		/// </summary>
		private readonly int channel;
		/// <summary>
		/// Scratch value for the read-modify-write in SetMaskValue and SetValue, and for the status
		/// check in BtInitialization_Click.
		/// </summary>
		private long longvalue;
		/// <summary>
		/// Text a field had when it got focus. It is shared by the address, correction and user ID
		/// fields, and each Enter handler overwrites it, so an invalid entry restores that field's
		/// own earlier text.
		/// </summary>
		private string lastvalue;
		/// <summary>
		/// False while readsettings fills the controls, so handlers that test it do not write the
		/// just-read values back.
		/// </summary>
		private bool allowwrite;
		/// <summary>
		/// Scaled correction value about to be written by SetValue.
		/// </summary>
		private short shortvalue;
		private TextBox TbInitialization;
		private Timer ReadingTimer;
		private System.IO.Ports.SerialPort CalibratorSerialPort;
		private GroupBox groupBox4;
		private Button BtWriteAllToEeprom;
		private Label LbModul;
		private ComboBox CbBaudrate;
		private Label LbAddress;
		private Label LbBaudrate;
		private Label LbFirmware;
		private ComboBox CbNewAddress;
		private Label LbNewAddress;
		private Label LbTemp;
		private Label label1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem mainToolStripMenuItem;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private ToolStripMenuItem writeAllToEepromToolStripMenuItem;
		private ToolStripMenuItem closeToolStripMenuItem;
		private ToolStripMenuItem toolsToolStripMenuItem;
		private ToolStripMenuItem graphToolStripMenuItem;
		private ToolStripMenuItem createRegisterFileToolStripMenuItem;
		private ToolStripMenuItem openSettingFileToolStripMenuItem;
		private ToolStripMenuItem closeInitializationToolStripMenuItem;
		private ToolStripMenuItem initializationToolStripMenuItem;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusSTATUS;
		private ToolStripStatusLabel toolStripStatusINIT;
		private ToolStripProgressBar toolStripProgressBar1;
		private GroupBox GbInitialization;
		private PictureBox PbMinSize;
		private PictureBox PbMaxSize;
		private SaveFileDialog saveFileDialog1;
		private OpenFileDialog openFileDialog1;
		private Label label2;
		private TextBox TbTempCorr;
		private ToolTip toolTip1;
		private Label TbAddress;
		private Label TbFirmwareHex;
		private Label TbModulHexa;
		private Label label3;
		private Label LbCO2;
		private Label label9;
		private TextBox TbCO2Corr;
		private Label LbHumid;
		private Label label5;
		private TextBox TbHumidCorr;
		private Label label11;
		private Button BtInitialization;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private CheckBox ChCO2Autocalibration;
		private ToolStripStatusLabel toolStripStatusUPTIME;
		private ToolStripStatusLabel PictureEepromWrite;
		private ToolStripMenuItem sWResetToolStripMenuItem;
		private CheckBox ChbManualcalibration;
		private Label label4;
		private TextBox TbUserID;
		private TabPage tabPage3;
		private Label label10;
		private ComboBox Cb_SerialPortSettings_StopBits;
		private Label label12;
		private ComboBox Cb_SerialPortSettings_Parity;
		
		/// <summary>
		/// Serial port names, captured once when the form is created.
		/// </summary>
		private string[] ports = System.IO.Ports.SerialPort.GetPortNames();
		/// <summary>
		/// Firmware versions that readfirmware treats as supported; only 110 is listed.
		/// </summary>
		private List<int> fwlist = new List<int>{110};
		/// <summary>
		/// Separate Modbus client used only by the Modbus*Function helpers, not by the driver path.
		/// </summary>
		private Modbus_Poll_CS.modbus MODBUS = new Modbus_Poll_CS.modbus();
		/// <summary>
		/// One-register buffer shared by ModbusMaskWriteFunction and ModbusReadFunction.
		/// </summary>
		private ushort[] mvalues = new ushort[1];
		

		/// <summary>
		/// The channel is taken from the static FormTransferChannel.kanal, so the caller must set
		/// it before constructing. The driver is created here, before Load reads any register.
		/// </summary>
		public Form_id_F204_fw_0110(FormTransferChannel frmTransfer)
		{
			channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			InitializeComponent();
			CreateAndOpenChannelAndDriver();
		}
		
		/// <summary>
		/// Read-modify-write of one register: read it, clear the bits in mask, OR in setvalue,
		/// write it back. Bits of setvalue outside mask are ORed in too, so setvalue should lie
		/// within mask. Example: register 3 = 0x0A05, mask 0xFF00, setvalue 0x0D00 gives 0x0005,
		/// then 0x0D05. If the read quality has NotApplicable set, a message is shown and nothing
		/// is written.
		/// </summary>
		private void SetMaskValue(long mask, ushort setvalue, int adress)
		{
			CreateAndRegisterVariables(adress);
			mDriver.UpdateItem(mStatusItem);
			longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes);
			bool qualityFailed = (attributes.Quality & VariableQualities.NotApplicable) == VariableQualities.NotApplicable;
			if (qualityFailed)
			{
				DialogResult myButton = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
				return;
			}
			longvalue &=  ~mask;
			longvalue |= setvalue;
			mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes);
			mDriver.WriteItem(mStatusItem);
			
		}
		
		/// <summary>
		/// Picks the channel object by the type string in FormMain.COMCHANNEL; TCP and TCPGate both
		/// use mTCPChannel. The string must be one of the three for mDriver to exist when the
		/// timeout is set at the end.
		/// </summary>
		private void CreateAndOpenChannelAndDriver()
		{
			if (FormMain.COMCHANNEL[channel, 0] == "Serial")
			{
				// Create channel and driver for register reading
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
				mDriver.InitDriver(null);
			}
			if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver(null);
			}
			if (FormMain.COMCHANNEL[channel, 0] == "TCP")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver(null);
			}
			(mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
		}
		
		/// <summary>
		/// Builds a fresh one-register variable at station realadresamodulu100 and registers it
		/// with the driver, replacing mStatus and mStatusItem. Reads use the holding-register read
		/// code and writes use the multiple-register write code, both at the same address.
		/// Convert.ToByte throws if realadresamodulu100 is outside 0 to 255.
		/// </summary>
		private void CreateAndRegisterVariables(int register)
		{
			// Create variable for output
			mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0);
			
			// Add variable values to list for continuous reading
			UpdaterItemsList itemsList = new UpdaterItemsList();
			// setting Add Variable
			ModbusHWAddress hwAddr = new ModbusHWAddress();
			hwAddr.StationNumber = Convert.ToByte(realadresamodulu100);
			hwAddr.AnalogType = AnalogType.InputRegister;
			hwAddr.ReadFunctionCode = FunctionCode.ReadMultibleHoldingRegisters;
			hwAddr.ReadStartingAddress = register;
			hwAddr.ReadQuantityInputs = 1;
			hwAddr.WriteStartingAddress = register;
			hwAddr.WriteFunctionCode = FunctionCode.WriteMultibleHoldingRegisters;
			mStatus.CommunicationParameters = hwAddr;
			mStatusItem = new UpdaterItem(mStatus);
			itemsList.Add(mStatusItem);
			
			// Register all variables in the driver
			mDriver.RegisterData(itemsList);
			
			
		}
		
		/// <summary>
		/// Builds length variables for registers startadress to startadress+length-1, where
		/// variable i asks for length-i registers from its own address. mStatus shares the first
		/// variable's address, so callers trigger the read through mStatusItem and then take values
		/// from m100Variables. Example: (2, 2) makes variables for registers 2 and 3, asking for 2
		/// and 1 registers.
		/// </summary>
		private void CreateAndRegisterVariables100(int startadress, int length)
		{
			// Create variable for output
			m100Variables = new Int64CommunicationVariable[length];
			
			// Add variable values to list for continuous reading
			UpdaterItemsList itemsList = new UpdaterItemsList();
			for (int i = 0; i < length; i++) {
				// Create variable for output
				if (i == 0) {
					mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0);
				}
				m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0);
				// setting Add Variable
				ModbusHWAddress hwAddr =new ModbusHWAddress();
				hwAddr.StationNumber = Convert.ToByte(realadresamodulu100);
				hwAddr.AnalogType = AnalogType.InputRegister;
				hwAddr.ReadFunctionCode = FunctionCode.ReadMultibleHoldingRegisters;
				hwAddr.ReadStartingAddress = startadress + i;
				hwAddr.ReadQuantityInputs = length-i;
				if (i == 0) {
					mStatus.CommunicationParameters = hwAddr;
					mStatusItem = new UpdaterItem(mStatus);
					itemsList.Add(mStatusItem);
				}
				m100Variables[i].CommunicationParameters = hwAddr;
				UpdaterItem mvariableitem = new UpdaterItem(m100Variables[i]);
				itemsList.Add(mvariableitem);
			}
			// Register all variables in the driver
			mDriver.RegisterData(itemsList);
		}

		
		/// <summary>
		/// Setting a combo box or checkbox raises its change event, which would write the read
		/// value back. So allowwrite is cleared first and set again only after the last read.
		/// </summary>
		private void readsettings()
		{
			allowwrite = false;
			
			readfirmware();
			readmodule();
			readaddress();
			SerialPortSettings();
			readusermode();
			readnastaveni();
			readuserID();
			
			
			
			allowwrite = true;
		}
		
		/// <summary>
		/// Reads register 0 and compares it with 0xF204. A match keeps the normal background and
		/// any other value is shown in red. Both are shown as decimal with hex in brackets, e.g.
		/// 61956(F204).
		/// </summary>
		private void readmodule()
		{
			//module
			CreateAndRegisterVariables100(0, 1);
			mDriver.UpdateItem(mStatusItem);
			long value = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
			if (value == 0xF204) {
				string[] text = Text.Split('(');
				LbModul.Text = "Module id:";
				TbModulHexa.Text = Convert.ToString(value) + "(" + String.Format("{0:X}", value) + ")";
				TbModulHexa.BackColor =  System.Drawing.SystemColors.Control;
			} else {
				TbModulHexa.Text = Convert.ToString(value) + "(" + String.Format("{0:X}", value) + ")";
				TbModulHexa.BackColor = System.Drawing.Color.Red;
			}
			
		}
	
		/// <summary>
		/// Shows register 6 in hex with a 0x prefix, e.g. 4660 as 0x1234, a form the TbUserID
		/// parsers accept back.
		/// </summary>
		private void readuserID()
		{
			CreateAndRegisterVariables100(6, 1);
			mDriver.UpdateItem(mStatusItem);
			long value = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
		    TbUserID.Text = String.Format("0x{0:X}", value);
			
		}
		
		/// <summary>
		/// Loads corrections from registers 14 to 16 and the autocalibration flag from bit 0 of
		/// register 17. The raw word is cast to short so it is signed; ~s + 1 equals -s, so
		/// dividing by -100 gives s/100. Example: raw 0xFF9C is -100, then 100, then -1.00.
		/// </summary>
		private void readnastaveni()
		{
			//tempoffset
			CreateAndRegisterVariables(14);
			mDriver.UpdateItem(mStatusItem);
			short sval = (short)mStatus.GetInt64(ValueSelection.Value, out attributes);
			double dval = Convert.ToDouble(~sval +1) / -100;
			TbTempCorr.Text = String.Format("{0:F2}", dval);
			//humidoffset
			CreateAndRegisterVariables(15);
			mDriver.UpdateItem(mStatusItem);
			sval = (short)mStatus.GetInt64(ValueSelection.Value, out attributes);
			dval = Convert.ToDouble(~sval +1) / -100;
			TbHumidCorr.Text = String.Format("{0:F2}", dval);
			
			//co2offset
			CreateAndRegisterVariables(16);
			mDriver.UpdateItem(mStatusItem);
			sval = (short)mStatus.GetInt64(ValueSelection.Value, out attributes);
			// The CO2 correction is shown unscaled.
			dval = Convert.ToDouble(sval);
			TbCO2Corr.Text = String.Format("{0:F0}", dval);
			
			
			CreateAndRegisterVariables(17);
			mDriver.UpdateItem(mStatusItem);
			sval = (short)mStatus.GetInt64(ValueSelection.Value, out attributes);
			if ((sval & 0x01) > 0)
			{
				ChCO2Autocalibration.Checked = true;
			} else 
			{
				ChCO2Autocalibration.Checked = false;			
			}
			
		}
		
		/// <summary>
		/// Reads register 1 as the firmware version. On Bad quality it shows an error and returns
		/// before the fwlist check. Otherwise the label turns green for listed versions, or red
		/// with a message for others, and shows e.g. 110 (6E).
		/// </summary>
		private void readfirmware()
		{
			CreateAndRegisterVariables100(1, 1);
			mDriver.UpdateItem(mStatusItem);
			int fw = (int)m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
			if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad) {
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				LbFirmware.Text = "Firmware: ";
				TbFirmwareHex.Text = "Read error!";
				TbFirmwareHex.BackColor = System.Drawing.Color.Red;
				return;
			}
			if (fwlist.Contains(fw)) {
				TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
				toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
			} else {
				string myStringVariable = "Unsupported version of firmware! Some functions may not be available.";
				DialogResult myButton = MessageBox.Show(myStringVariable, "Unsupported version of firmware!", MessageBoxButtons.OK);
				TbFirmwareHex.BackColor = System.Drawing.Color.Red;
				toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
			}
			LbFirmware.Text = "Firmware: ";
			TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
		}
		
		/// <summary>
		/// Reads registers 2 and 3 in one call; the low byte of register 3 is the station address.
		/// If bit 0x0100 of register 2 is set, the address is shown yellow with (INIT); otherwise
		/// it turns red when it differs from the address the form was opened with. Example:
		/// register 3 = 0x0D05 gives address 5.
		/// </summary>
		private void readaddress()
		{
			//settings
			CreateAndRegisterVariables100(2, 2);
			mDriver.UpdateItem(mStatusItem);
			long status = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
			long setting = m100Variables[1].GetInt64(ValueSelection.Value, out attributes);
			readadresamodulu100 = Convert.ToInt32(setting & 0x00FF);
			if ((status & 0x0100) > 0) {
				TbAddress.Text = Convert.ToString(readadresamodulu100) + " (INIT)";
				TbAddress.BackColor = System.Drawing.Color.Yellow;
			} else {
				TbAddress.Text = Convert.ToString(readadresamodulu100);
				TbAddress.BackColor = System.Drawing.SystemColors.Control;
				if (readadresamodulu100 != realadresamodulu100) {
					TbAddress.BackColor = System.Drawing.Color.Red;
				}
			}
			// If this raises SelectedIndexChanged, allowwrite is false during readsettings, so
			// that handler writes nothing.
			CbNewAddress.Text = Convert.ToString(readadresamodulu100);
		}
		
		/// <summary>
		/// Adjusts the layout by FormMain.programuser. Stations above address 1 get the
		/// initialization group disabled; lite hides it and the settings tab, user shows the baud
		/// rate, and service shows the initialization group at full height.
		/// </summary>
		private void readusermode()
		{
			if (realadresamodulu100 > 1) {
				GbInitialization.Enabled = false;
			}
			if (FormMain.programuser == "lite") {
				ChangeFormSize(430, 300);
				PbMinSize.Visible = false;
				PbMaxSize.Visible = false;
				GbInitialization.Visible = false;
				tabControl1.TabPages.Remove(tabPage2);
			}
			if (FormMain.programuser == "user") {
				LbBaudrate.Visible = true;
				CbBaudrate.Visible = true;
				ChangeFormSize(430, 300);
				PbMinSize.Visible = false;
				PbMaxSize.Visible = false;
				GbInitialization.Visible = false;
			}
			if (FormMain.programuser == "service") {
				LbBaudrate.Visible = true;
				CbBaudrate.Visible = true;
				ChangeFormSize(430, 420);
				closeInitializationToolStripMenuItem.Visible = true;
				PbMinSize.Visible = true;
				PbMaxSize.Visible = true;
				GbInitialization.Visible = true;
			}
		}
		
		/// <summary>
		/// Stops the timer so no tick runs between the steps, then sets bit 0x0001 of register 2.
		/// Register 3 is then rewritten unchanged, because with mask and value 0 SetMaskValue
		/// clears and adds nothing.
		/// </summary>
		private void writealltoeeprom()
		{
			ReadingTimer.Enabled = false;
			SetMaskValue(0x0001, 0x0001, 2);
			SetMaskValue(0, 0, 3);
			DialogResult myButton = MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
			ReadingTimer.Enabled = true;
		}
		
		/// <summary>
		/// realadresamodulu100 must be set before readsettings, since every variable uses it as the
		/// station number. createresumedata runs after so that LbModul.Text holds its value after
		/// readmodule.
		/// </summary>
		private void Form100_Load(object sender, EventArgs e)
		{
			realadresamodulu100 = FormTransferChannel.adress;

			readsettings();
			createresumedata();

			ReadingTimer.Enabled = true;
		}
		
		/// <summary>
		/// Uses the same channel and address pair that createresumedata stored, so the matching
		/// summary row is found.
		/// </summary>
		private void Form100_FormClosed(object sender, FormClosedEventArgs e)
		{
			// uvolnění prostroku pro další okno
			frmTransfer.BlockRemove(realadresamodulu100);
			
			//odebrani info row do hlavniho okna
			Popis frmpopis = new Popis();
			frmpopis.Remove(channel, realadresamodulu100);
		}
		
		/// <summary>
		/// KeyPreview is set in InitializeComponent, so these keys reach the form even while a
		/// child control has focus.
		/// </summary>
		private void Form100_KeyDown(object sender, KeyEventArgs e)
		{
			if( e.KeyCode == Keys.F1)
			{
				// Opens help topic 400 from the help file next to the executable.
				Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, 400.ToString());
			}
			else if (e.KeyCode == Keys.F5)
			{
				readsettings();
			}
			
			else if (e.KeyCode == Keys.F8)
			{
				writealltoeeprom();
			}
		}
		
		/// <summary>
		/// Adds a summary row to FormMain.FormResume. Row 0 holds channel, address, module label
		/// and the count 3; row 1 holds the three value names. Row 2 starts empty and
		/// ReadingTimer_Tick fills it through Popis.Update at indices 0 to 2, in the same order.
		/// </summary>
		private void createresumedata()
		{
			//create minimal array data for resume
			string[, ] resultData = new string[3, 4];
			resultData[0,0] = channel.ToString();
			resultData[0,1] = realadresamodulu100.ToString();
			resultData[0,2] = LbModul.Text;
			resultData[0,3] = "3";
			resultData[1,0] = "Temp";
			resultData[1,1] = "RH";
			resultData[1,2] = "CO2";
			FormMain.FormResume.Add(resultData);
		}
		
		void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Opens the initialization group at a fixed 430 by 420 and swaps which menu item is
		/// visible.
		/// </summary>
		void initializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MinimumSize = new System.Drawing.Size(430, 420);
			MaximumSize = new System.Drawing.Size(430, 420);
			Size = new System.Drawing.Size(430, 420);
			initializationToolStripMenuItem.Visible = false;
			closeInitializationToolStripMenuItem.Visible = true;
			PbMinSize.Visible = true;
			PbMaxSize.Visible = false;
			GbInitialization.Visible = true;
		}
		
		/// <summary>
		/// Returns to a fixed 430 by 300 with the initialization group hidden.
		/// </summary>
		void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MinimumSize = new System.Drawing.Size(430, 300);
			MaximumSize = new System.Drawing.Size(430, 300);
			Size = new System.Drawing.Size(430, 300);
			closeInitializationToolStripMenuItem.Visible = false;
			initializationToolStripMenuItem.Visible = true;
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;
			GbInitialization.Visible = false;
		}
		
		void graphToolStripMenuItem_Click(object sender, EventArgs e)
		{
			graph_demo.FormGraph frmGraph = new graph_demo.FormGraph();
			frmGraph.Show();
		}

		/// <summary>
		/// Passes false where openSettingFileToolStripMenuItem_Click passes true.
		/// </summary>
		void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList regList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu100, channel, false);
			regList.Show();
		}
		
		void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
						FormRegisterList regList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu100, channel, true);
			regList.Show();
		}

		void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			readsettings();
		}
		
		void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
		{
			writealltoeeprom();
		}
		
		/// <summary>
		/// Only service users can expand; for others the click has no effect.
		/// </summary>
		void PbMaxSize_Click(object sender, EventArgs e)
		{
			if (FormMain.programuser == "service") {
				ChangeFormSize(430, 420);
				initializationToolStripMenuItem.Visible = false;
				closeInitializationToolStripMenuItem.Visible = true;
				PbMinSize.Visible = true;
				PbMaxSize.Visible = false;
				PbMinSize.Visible = true;
				GbInitialization.Visible = true;
			}
		}
		
		/// <summary>
		/// Only service users can collapse, to a height of 320.
		/// </summary>
		void PbMinSize_Click(object sender, EventArgs e)
		{
			if (FormMain.programuser == "service") {
				ChangeFormSize(430, 320);
				initializationToolStripMenuItem.Visible = true;
				closeInitializationToolStripMenuItem.Visible = false;
				PbMinSize.Visible = false;
				PbMaxSize.Visible = true;
				GbInitialization.Visible = false;
			}
		}
		
		/// <summary>
		/// Maps the selected rate to a code from 0x0A to 0x11 and writes it into the high byte of
		/// register 3 with mask 0xFF00, keeping the address in the low byte. Example: 19200 gives
		/// 0x0E, shifted to 0x0E00. Unlisted text leaves -1, writes nothing and turns the box red.
		/// SerialPortSettings uses the reverse mapping.
		/// </summary>
		void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) {
				int baudrateselect = -1;
				switch (CbBaudrate.Text) {
					case "1200" :
						baudrateselect = 0x0A;
						break;
					case "2400" :
						baudrateselect = 0x0B;
						break;
					case "4800" :
						baudrateselect = 0x0C;
						break;
					case "9600" :
						baudrateselect = 0x0D;
						break;
					case "19200" :
						baudrateselect = 0x0E;
						break;
					case "38400" :
						baudrateselect = 0x0F;
						break;
					case "57600" :
						baudrateselect = 0x10;
						break;
					case "115200" :
						baudrateselect = 0x11;
						break;
				}
				if (baudrateselect != - 1) {
					ushort setvalue = (ushort)(baudrateselect << 8);
					SetMaskValue(0xFF00, setvalue, 3);
					CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
				} else {
					CbBaudrate.BackColor = System.Drawing.Color.Red;
				}
			}
		}
		
		/// <summary>
		/// Equal minimum and maximum sizes fix the window size; FormMain.BorderWidth is added to
		/// the width only.
		/// </summary>
		private void ChangeFormSize(int width, int height)
		{
			MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
			MaximumSize = MinimumSize;
			Size = MinimumSize;
		}

		void CbNewAddress_Enter(object sender, EventArgs e)
		{
			lastvalue = CbNewAddress.Text;
		}
		
		/// <summary>
		/// Return accepts 1 to 255 and writes it into the low byte of register 3 with mask 0xFF,
		/// leaving the baud code. Non-numbers and values beyond Int16 throw in Convert.ToInt16 and,
		/// like out-of-range values, restore lastvalue.
		/// </summary>
		void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				try {
					if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0)) {
						CbNewAddress.Text = lastvalue;
					} else {
						ushort setvalue = (ushort)(Convert.ToInt16(CbNewAddress.Text));
						SetMaskValue(0xFF, setvalue, 3);
						lastvalue = CbNewAddress.Text;
					}
				} catch (Exception) {
					CbNewAddress.Text = lastvalue;
				}
			}
		}
		
		/// <summary>
		/// Same check and write when focus leaves, with no allowwrite test.
		/// </summary>
		void CbNewAddress_Leave(object sender, EventArgs e)
		{
			try {
				if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0)) {
					CbNewAddress.Text = lastvalue;
				} else {
					ushort setvalue = (ushort)(Convert.ToInt16(CbNewAddress.Text));
					SetMaskValue(0xFF, setvalue, 3);
					lastvalue = CbNewAddress.Text;
				}
			} catch (Exception) {
				CbNewAddress.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Picking from the list writes only when allowwrite is set.
		/// </summary>
		void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) {
				try {
					if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0)) {
						CbNewAddress.Text = lastvalue;
					} else {
						ushort setvalue = (ushort)(Convert.ToInt16(CbNewAddress.Text));
						SetMaskValue(0xFF, setvalue, 3);
						lastvalue = CbNewAddress.Text;
					}
				} catch (Exception) {
					CbNewAddress.Text = lastvalue;
				}
			}
		}

		/// <summary>
		/// Reads from the FormMain.Blocks cache through Register, not from the driver. The
		/// ErrorValue of the block holding register 3 decides Connected or Disconnected, and bit
		/// 0x0100 of register 2 shows the Init label. Each reading goes to slot 0, 1 or 2 of this
		/// station's FormResume row.
		/// </summary>
		void ReadingTimer_Tick(object sender, EventArgs e)
		{
			Form_id_F204_fw_0110.Register status = new Form_id_F204_fw_0110.Register(channel, realadresamodulu100, 3);
			Form_id_F204_fw_0110.Register init = new Form_id_F204_fw_0110.Register(channel, realadresamodulu100, 2);
			Form_id_F204_fw_0110.Popis frmpopis = new Form_id_F204_fw_0110.Popis();
			if (status.ErrorValue == 1) {
				toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
				toolStripStatusSTATUS.Text = "Disconnected!";
			} else {
				toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
				toolStripStatusSTATUS.Text = "Connected...";
			}
			
			if ((init.LongValue & 0x0100) == 0) {
				toolStripStatusINIT.Visible = false;
			} else {
				toolStripStatusINIT.Visible = true;
			}
			

			//uptime
			status.Update(channel, realadresamodulu100, 1000);
			long dat = Convert.ToInt64(status.LongValue);
			status.Update(channel, realadresamodulu100, 1001);
			// Register 1001 is shifted 16 bits and added to register 1000; e.g. 2 and 16 give
			// 131088.
			toolStripStatusUPTIME.Text = Convert.ToString(dat + Convert.ToInt64(status.LongValue << 16));
						
			//write
			status.Update(channel, realadresamodulu100, 6);
			PictureEepromWrite.Text = status.LongValue.ToString();
			
			
			//temp
			status.Update(channel, realadresamodulu100, 9);
			// Registers 9 and 10 are scaled by 100 as in readnastaveni; register 11 is shown
			// unscaled.
			long sval = (short)status.LongValue;
			double dval = Convert.ToDouble(~sval +1) / -100;
			LbTemp.Text = String.Format("{0:F2}", dval) + " °C";
			frmpopis.Update(channel, realadresamodulu100, String.Format("{0:F2}", dval), 0);
			
			//humid
			status.Update(channel, realadresamodulu100, 10);
			sval = (short)status.LongValue;
			dval = Convert.ToDouble(~sval +1) / -100;
			LbHumid.Text = String.Format("{0:F2}", dval) + " %";
			frmpopis.Update(channel, realadresamodulu100, String.Format("{0:F2}", dval), 1);
			
			//co2
			status.Update(channel, realadresamodulu100, 11);
			sval = (short)status.LongValue;
			dval = Convert.ToDouble(sval);
			LbCO2.Text = String.Format("{0:F0}", dval) + " ppm";
			frmpopis.Update(channel, realadresamodulu100, String.Format("{0:F0}", dval), 2);
			
			
			
		}
		
		void BtWriteAllToEeprom_Click(object sender, EventArgs e)
		{
			writealltoeeprom();
		}
		
		/// <summary>
		/// Sets bit 0x0010 of register 2, then reads register 2 at once. Bit 0x0400 set counts as
		/// success and triggers a reread of all settings.
		/// </summary>
		void BtInitialization_Click(object sender, EventArgs e)
		{
			TbInitialization.Text = "";
			TbInitialization.AppendText("Initializating eeprom...\r\n");
			SetMaskValue(0x0010, 0x0010, 2);
			
			//read status register
			CreateAndRegisterVariables(2);
			mDriver.UpdateItem(mStatusItem);
			longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes);
			if ((Convert.ToInt32(longvalue) & 0x0400) > 0) {
				readsettings();
				TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
			} else {
				TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
			}
		}
		
		/// <summary>
		/// Writes a whole register; the read before it only checks that the quality has no
		/// NotApplicable flag.
		/// </summary>
		private void SetValue(short setvalue, int adresa)
		{
			CreateAndRegisterVariables(adresa);
			mDriver.UpdateItem(mStatusItem);
			longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes);
			bool qualityFailed = (attributes.Quality & VariableQualities.NotApplicable) == VariableQualities.NotApplicable;
			if (qualityFailed)
			{
				DialogResult myButton = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
				return;
			}
			mStatus.SetInt64Value(ValueSelection.WriteValue, setvalue, attributes);
			mDriver.WriteItem(mStatusItem);
		}
		
		/// <summary>
		/// Return accepts values above -327.67 up to 327.67: the XOR is true only when the first
		/// test holds and the second does not. The value times 100 goes to register 14, e.g. -1.25
		/// becomes -125, which readnastaveni and the timer divide back.
		/// </summary>
		void TbTempCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(TbTempCorr.Text) <= 327.67) ^
					    (Convert.ToDouble(TbTempCorr.Text) <= -327.67)) {
						Monitor.Enter(this);
						shortvalue = Convert.ToInt16(Convert.ToDouble(TbTempCorr.Text) * 100);
						SetValue(shortvalue, 14);
						lastvalue = TbTempCorr.Text;
						Monitor.Exit(this);
					} else {
						DialogResult myButton = MessageBox.Show("Only number (-327.67 -> +327.67)", "Temp sensor corr", MessageBoxButtons.OK);
						TbTempCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult myButton = MessageBox.Show("Only number (-327.67 -> +327.67)", "Temp sensor corr", MessageBoxButtons.OK);
				TbTempCorr.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Same check and write as the Return path, run on every focus loss.
		/// </summary>
		void TbTempCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(TbTempCorr.Text) <= 327.67) ^
				    (Convert.ToDouble(TbTempCorr.Text) <= -327.67)) {
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(TbTempCorr.Text) * 100);
					SetValue(shortvalue, 14);
					lastvalue = TbTempCorr.Text;
					Monitor.Exit(this);
				} else {
					DialogResult myButton = MessageBox.Show("Only number (-327.67 -> +327.67)", "Temp sensor corr", MessageBoxButtons.OK);
					TbTempCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult myButton = MessageBox.Show("Only number (-327.67 -> +327.67)", "Temp sensor corr", MessageBoxButtons.OK);
				TbTempCorr.Text = lastvalue;
			}
		}

		void TbTempCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = TbTempCorr.Text;
		}
		
		/// <summary>
		/// Same rules as the temperature field, written to register 15.
		/// </summary>
		void TbHumidCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(TbHumidCorr.Text) <= 327.67) ^
					    (Convert.ToDouble(TbHumidCorr.Text) <= -327.67)) {
						Monitor.Enter(this);
						shortvalue = Convert.ToInt16(Convert.ToDouble(TbHumidCorr.Text) * 100);
						SetValue(shortvalue, 15);
						lastvalue = TbHumidCorr.Text;
						Monitor.Exit(this);
					} else {
						DialogResult myButton = MessageBox.Show("Only number (-327.67 -> +327.67)", "RH sensor corr", MessageBoxButtons.OK);
						TbHumidCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult myButton = MessageBox.Show("Only number (-327.67 -> +327.67)", "RH sensor corr", MessageBoxButtons.OK);
				TbHumidCorr.Text = lastvalue;
			}
		}
		void TbHumidCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(TbHumidCorr.Text) <= 327.67) ^
				    (Convert.ToDouble(TbHumidCorr.Text) <= -327.67)) {
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(TbHumidCorr.Text) * 100);
					SetValue(shortvalue, 15);
					lastvalue = TbHumidCorr.Text;
					Monitor.Exit(this);
				} else {
					DialogResult myButton = MessageBox.Show("Only number (-327.67 -> +327.67)", "RH sensor corr", MessageBoxButtons.OK);
					TbHumidCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult myButton = MessageBox.Show("Only number (-327.67 -> +327.67)", "RH sensor corr", MessageBoxButtons.OK);
				TbHumidCorr.Text = lastvalue;
			}
		}
		
		void TbHumidCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = TbHumidCorr.Text;
		}
		
		void TbCO2Corr_Enter(object sender, EventArgs e)
		{
			lastvalue = TbCO2Corr.Text;
		}

		/// <summary>
		/// Accepts values above -32767 up to 32767 and writes them unscaled to register 16.
		/// </summary>
		void TbCO2Corr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(TbCO2Corr.Text) <= 32767) ^
					    (Convert.ToDouble(TbCO2Corr.Text) <= -32767)) {
						Monitor.Enter(this);
						shortvalue = Convert.ToInt16(Convert.ToDouble(TbCO2Corr.Text) * 1);
						SetValue(shortvalue, 16);
						lastvalue = TbCO2Corr.Text;
						Monitor.Exit(this);
					} else {
						DialogResult myButton = MessageBox.Show("Only number (-32767 -> +32767)", "CO2 sensor corr", MessageBoxButtons.OK);
						TbCO2Corr.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult myButton = MessageBox.Show("Only number (-32767 -> +32767)", "CO2 sensor corr", MessageBoxButtons.OK);
				TbCO2Corr.Text = lastvalue;
			}
		}
		void TbCO2Corr_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(TbCO2Corr.Text) <= 32767) ^
				    (Convert.ToDouble(TbCO2Corr.Text) <= -32767)) {
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(TbCO2Corr.Text) * 1);
					SetValue(shortvalue, 16);
					lastvalue = TbCO2Corr.Text;
					Monitor.Exit(this);
				} else {
					DialogResult myButton = MessageBox.Show("Only number (-32767 -> +32767)", "CO2 sensor corr", MessageBoxButtons.OK);
					TbCO2Corr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult myButton = MessageBox.Show("Only number (-32767 -> +32767)", "CO2 sensor corr", MessageBoxButtons.OK);
				TbCO2Corr.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Sets or clears bit 0 of register 17 only, leaving the other bits; readnastaveni reads
		/// the same bit.
		/// </summary>
		void ChCO2Autocalibration_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite) {
				if (ChCO2Autocalibration.Checked) {
					SetMaskValue(0x0001, 0x0001, 17);
				} else {
					SetMaskValue(0x0001, 0, 17);
				}
			}
		}
		
		void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			reset();
		}
		
		/// <summary>
		/// Writes one register through the separate MODBUS client with function code 16, sending
		/// the register number minus one.
		/// </summary>
		private void ModbusWriteFunction(byte address, ushort register, ushort setvalue)
		{
			ushort[] datamodbus = new ushort[1];
			
			datamodbus[0] = setvalue;
			MODBUS.SendFc16(address, (ushort)(register - 1), 1, datamodbus);
			if (MODBUS.readerror)
			{
			}
		}
		
		/// <summary>
		/// Refresh repaints the yellow state before the sleeps block the UI for about 13 seconds.
		/// Setting Checked to false re-enters this handler with allowwrite true, so its else branch
		/// runs first and sets the error text. On success the following lines replace that text
		/// with the done message and green; on failure only the colour turns red.
		/// </summary>
		void ChbManualcalibration_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite) {
				if (ChbManualcalibration.Checked)
				{
					
					ChbManualcalibration.Text = "CO2 calibration running";
					ChbManualcalibration.Enabled = false;
					ChbManualcalibration.BackColor = System.Drawing.Color.Yellow;
					Refresh();
					SetMaskValue(0x0020, 0x0020, 2);//přepni do manu, zapni led
					System.Threading.Thread.Sleep(1000);//počkej
					SetMaskValue(0x0001, 0x0001, 1004);//zapni společnou kalibraci
					System.Threading.Thread.Sleep(12000);//počkej
					CreateAndRegisterVariables100(2, 1);

					mDriver.UpdateItem(mStatusItem);
					long status = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
					if ((status & 0x1000) > 0)//kontorla kalibrace
					{
						ChbManualcalibration.Checked = false;
						ChbManualcalibration.Enabled = true;
						ChbManualcalibration.Text = "CO2 calibration done.";
						ChbManualcalibration.BackColor = System.Drawing.Color.LightGreen;
					}
					if ((status & 0x1000) == 0)//kontorla kalibrace
					{
						ChbManualcalibration.Checked = false;
						ChbManualcalibration.Enabled = true;
						ChbManualcalibration.BackColor = System.Drawing.Color.Red;
					}
				} else {
					ChbManualcalibration.Text = "CO2 calibration error.";
					ChbManualcalibration.BackColor = System.Drawing.Color.Transparent;
				}
			}
		}
		
		/// <summary>
		/// Reads one register with function code 3 into mvalues, clears the mask bits, ORs in
		/// setvalue and writes the buffer back with function code 16, both at register minus one.
		/// </summary>
		private void ModbusMaskWriteFunction(byte address, ushort register, ushort mask, ushort setvalue)
		{
			MODBUS.SendFc3(address, (ushort)(register - 1), 1, ref mvalues);
			mvalues[0] &= (ushort)~mask;
			mvalues[0] |=  setvalue;
			if (MODBUS.readerror)
			{
			}
			MODBUS.SendFc16(address, (ushort)(register - 1), 1, mvalues);
			if (MODBUS.readerror)
			{
			}
		}
		
		/// <summary>
		/// Leaves the read word in mvalues[0].
		/// </summary>
		private void ModbusReadFunction(byte address, ushort register)
		{
			MODBUS.SendFc3(address, (ushort)(register - 1), 1, ref mvalues);
			if (MODBUS.readerror)
			{
			}
		}
		
		/// <summary>
		/// Stops the timer, sets bit 0x0002 of register 2, then checks bit 0x2000 of register 2 up
		/// to three times, 100 ms apart. On the first hit it writes 1 to register 1001 and reports
		/// success; after three misses it reports an error. The timer restarts either way.
		/// </summary>
		private void reset()
		{
			ReadingTimer.Enabled = false;
			SetMaskValue(0x0002, 0x0002, 2);
			bool resetok = false;
			
			for(int j = 0; j < 3; j++) {
				
				CreateAndRegisterVariables100(2, 1);
				mDriver.UpdateItem(mStatusItem);
				
				long status = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
				
				
				if ((status & 0x2000) > 0) {
					SetValue(1, 1001);
					DialogResult myButton = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
					resetok = true;
					break;
					
				} else {
					System.Threading.Thread.Sleep(100);
				}
			}
			
			if (!resetok) {
				string myStringVariable = "Reset error!";
				DialogResult myButton2 = MessageBox.Show(myStringVariable, "Reset error!", MessageBoxButtons.OK);
			}
			
			ReadingTimer.Enabled = true;
		}

		/// <summary>
		/// Parses base 16, where Convert also accepts a 0x prefix as readuserID shows it. Non-hex
		/// text or values over 0xFFFF throw and restore lastvalue. The cast to short keeps the 16
		/// bits, e.g. 0x8000 becomes -32768, before SetValue writes register 6.
		/// </summary>
		void TbUserID_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					ushort sizetemp = Convert.ToUInt16(TbUserID.Text, 16);
					if ((sizetemp <= 65535) & (sizetemp >= 0)) {
						Monitor.Enter(this);
						SetValue((short)sizetemp, 6);
						lastvalue = TbUserID.Text;
						Monitor.Exit(this);
					} else {
						DialogResult myButton = MessageBox.Show("Only number (0x0000 - 0xFFFF)", "User ID", MessageBoxButtons.OK);
						TbUserID.Text = lastvalue;
					}
				}
			}

			catch   {
				DialogResult myButton = MessageBox.Show("Only number (0x0000 - 0xFFFF)", "User ID", MessageBoxButtons.OK);
				TbUserID.Text = lastvalue;
			}
		}
		
		void TbUserID_Enter(object sender, EventArgs e)
		{
			lastvalue = TbUserID.Text;
		}
		
		/// <summary>
		/// Same parse and write when focus leaves.
		/// </summary>
		void TbUserID_Leave(object sender, EventArgs e)
		{
			try
			{
					ushort sizetemp = Convert.ToUInt16(TbUserID.Text, 16);
					if ((sizetemp <= 65535) & (sizetemp >= 0)) {
						Monitor.Enter(this);
						SetValue((short)sizetemp, 6);
						lastvalue = TbUserID.Text;
						Monitor.Exit(this);
					} else {
						DialogResult myButton = MessageBox.Show("Only number (0x0000 - 0xFFFF)", "User ID", MessageBoxButtons.OK);
						TbUserID.Text = lastvalue;
					}
			}
			
			catch   {
				DialogResult myButton = MessageBox.Show("Only number (0x0000 - 0xFFFF)", "User ID", MessageBoxButtons.OK);
				TbUserID.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Reads registers 3 and 4. The high byte of register 3 is the baud code, mapped back to
		/// the text CbBaudrate lists; an unknown code leaves the text unchanged and turns the box
		/// red.
		/// </summary>
		private void SerialPortSettings()
		{
			CreateAndRegisterVariables100(3, 2);
			mDriver.UpdateItem(mStatusItem);
			
			CbBaudrate.BackColor =  System.Drawing.SystemColors.Window;
			
			long setting = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
			
			int num = Convert.ToInt16((setting & 0xFF00) >> 8);
			switch (num)
			{
				case 0x0A:
					CbBaudrate.Text = "1200";
					break;
				case 0x0B:
					CbBaudrate.Text = "2400";
					break;
				case 0x0C:
					CbBaudrate.Text = "4800";
					break;
				case 0x0D:
					CbBaudrate.Text = "9600";
					break;
				case 0x0E:
					CbBaudrate.Text = "19200";
					break;
				case 0x0F:
					CbBaudrate.Text = "38400";
					break;
				case 0x10:
					CbBaudrate.Text = "57600";
					break;
				case 0x11:
					CbBaudrate.Text = "115200";
					break;
				default:
					CbBaudrate.BackColor =  System.Drawing.Color.Red;
					break;
			}
			setting = m100Variables[1].GetInt64(ValueSelection.Value, out attributes);
			// Register 4 parity: no parity bit means None, bit 0x0001 Even (checked first) and
			// bit 0x0010 Odd. Writes use mask 0x0011 so exactly one of these is set.
			if ((setting & 0x0011) == 0)
			{
				Cb_SerialPortSettings_Parity.Text = "None";
			}
			else if ((setting & 0x0001) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Even";
			}
			else if ((setting & 0x0010) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Odd";
			}
			
			// Bit 0x0002 of register 4 selects two stop bits.
			if ((setting & 0x0002) > 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "Two";
			}
			else
			{
				Cb_SerialPortSettings_StopBits.Text = "One";
			}
		}
		
		/// <summary>
		/// Writes the parity bits with mask 0x0011, so choosing one parity clears the other's bit.
		/// </summary>
		void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) {
				if (Cb_SerialPortSettings_Parity.Text == "None")
				{
					SetMaskValue(0x0011, 0, 4);
				}
				if (Cb_SerialPortSettings_Parity.Text == "Even")
				{
					SetMaskValue(0x0011, 0x0001, 4);
				}
				if (Cb_SerialPortSettings_Parity.Text == "Odd")
				{
					SetMaskValue(0x0011, 0x0010, 4);
				}
			}
		}

		/// <summary>
		/// Stop bits use bit 0x0002 of register 4 alone, leaving the parity bits.
		/// </summary>
		void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) {
				if (Cb_SerialPortSettings_StopBits.Text == "One")
				{
					SetMaskValue(0x0002, 0, 4);
				}
				if (Cb_SerialPortSettings_StopBits.Text == "Two")
				{
					SetMaskValue(0x0002, 0x0002, 4);
				}
			}
		}
		
		/// <summary>
		/// Disposes the components container, which holds the timer, serial port and tooltip
		/// created in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds and lays out the controls and wires their events. ReadingTimer ticks every 1000
		/// ms, KeyPreview routes keys to Form100_KeyDown, and the 430 by 420 maximum matches the
		/// expanded layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_F204_fw_0110));
			this.TbInitialization = new System.Windows.Forms.TextBox();
			this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
			this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.TbUserID = new System.Windows.Forms.TextBox();
			this.TbAddress = new System.Windows.Forms.Label();
			this.PbMinSize = new System.Windows.Forms.PictureBox();
			this.PbMaxSize = new System.Windows.Forms.PictureBox();
			this.TbFirmwareHex = new System.Windows.Forms.Label();
			this.TbModulHexa = new System.Windows.Forms.Label();
			this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
			this.LbModul = new System.Windows.Forms.Label();
			this.CbBaudrate = new System.Windows.Forms.ComboBox();
			this.LbAddress = new System.Windows.Forms.Label();
			this.LbBaudrate = new System.Windows.Forms.Label();
			this.LbFirmware = new System.Windows.Forms.Label();
			this.CbNewAddress = new System.Windows.Forms.ComboBox();
			this.LbNewAddress = new System.Windows.Forms.Label();
			this.LbTemp = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.LbCO2 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.TbCO2Corr = new System.Windows.Forms.TextBox();
			this.LbHumid = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.TbHumidCorr = new System.Windows.Forms.TextBox();
			this.TbTempCorr = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeInitializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.initializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
			this.PictureEepromWrite = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.GbInitialization = new System.Windows.Forms.GroupBox();
			this.BtInitialization = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.ChbManualcalibration = new System.Windows.Forms.CheckBox();
			this.ChCO2Autocalibration = new System.Windows.Forms.CheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label10 = new System.Windows.Forms.Label();
			this.Cb_SerialPortSettings_StopBits = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.Cb_SerialPortSettings_Parity = new System.Windows.Forms.ComboBox();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.GbInitialization.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// TbInitialization
			// 
			this.TbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbInitialization.Location = new System.Drawing.Point(6, 19);
			this.TbInitialization.Multiline = true;
			this.TbInitialization.Name = "TbInitialization";
			this.TbInitialization.Size = new System.Drawing.Size(297, 85);
			this.TbInitialization.TabIndex = 1;
			// 
			// ReadingTimer
			// 
			this.ReadingTimer.Enabled = true;
			this.ReadingTimer.Interval = 1000;
			this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.TbUserID);
			this.groupBox4.Controls.Add(this.TbAddress);
			this.groupBox4.Controls.Add(this.PbMinSize);
			this.groupBox4.Controls.Add(this.PbMaxSize);
			this.groupBox4.Controls.Add(this.TbFirmwareHex);
			this.groupBox4.Controls.Add(this.TbModulHexa);
			this.groupBox4.Controls.Add(this.BtWriteAllToEeprom);
			this.groupBox4.Controls.Add(this.LbModul);
			this.groupBox4.Controls.Add(this.CbBaudrate);
			this.groupBox4.Controls.Add(this.LbAddress);
			this.groupBox4.Controls.Add(this.LbBaudrate);
			this.groupBox4.Controls.Add(this.LbFirmware);
			this.groupBox4.Controls.Add(this.CbNewAddress);
			this.groupBox4.Controls.Add(this.LbNewAddress);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox4.Location = new System.Drawing.Point(3, 27);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(150, 210);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Settings";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label4.Location = new System.Drawing.Point(9, 160);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(46, 13);
			this.label4.TabIndex = 152;
			this.label4.Text = "User ID:";
			this.toolTip1.SetToolTip(this.label4, "User ID (HEX format)");
			// 
			// TbUserID
			// 
			this.TbUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbUserID.Location = new System.Drawing.Point(75, 157);
			this.TbUserID.Name = "TbUserID";
			this.TbUserID.Size = new System.Drawing.Size(69, 20);
			this.TbUserID.TabIndex = 57;
			this.toolTip1.SetToolTip(this.TbUserID, "User ID (HEX format)");
			this.TbUserID.Enter += new System.EventHandler(this.TbUserID_Enter);
			this.TbUserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbUserID_KeyDown);
			this.TbUserID.Leave += new System.EventHandler(this.TbUserID_Leave);
			// 
			// TbAddress
			// 
			this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TbAddress.Location = new System.Drawing.Point(75, 59);
			this.TbAddress.Name = "TbAddress";
			this.TbAddress.Size = new System.Drawing.Size(69, 21);
			this.TbAddress.TabIndex = 151;
			this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PbMinSize
			// 
			this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
			this.PbMinSize.Location = new System.Drawing.Point(123, 183);
			this.PbMinSize.Name = "PbMinSize";
			this.PbMinSize.Size = new System.Drawing.Size(21, 21);
			this.PbMinSize.TabIndex = 45;
			this.PbMinSize.TabStop = false;
			this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
			// 
			// PbMaxSize
			// 
			this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
			this.PbMaxSize.Location = new System.Drawing.Point(123, 183);
			this.PbMaxSize.Name = "PbMaxSize";
			this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
			this.PbMaxSize.TabIndex = 44;
			this.PbMaxSize.TabStop = false;
			this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
			// 
			// TbFirmwareHex
			// 
			this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
			this.TbFirmwareHex.Name = "TbFirmwareHex";
			this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
			this.TbFirmwareHex.TabIndex = 150;
			this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TbModulHexa
			// 
			this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
			this.TbModulHexa.Name = "TbModulHexa";
			this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
			this.TbModulHexa.TabIndex = 149;
			this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BtWriteAllToEeprom
			// 
			this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
			this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
			this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
			this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
			this.BtWriteAllToEeprom.TabIndex = 20;
			this.BtWriteAllToEeprom.Text = "Write all to eeprom";
			this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
			this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
			// 
			// LbModul
			// 
			this.LbModul.AutoSize = true;
			this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LbModul.Location = new System.Drawing.Point(6, 19);
			this.LbModul.Name = "LbModul";
			this.LbModul.Size = new System.Drawing.Size(45, 13);
			this.LbModul.TabIndex = 0;
			this.LbModul.Text = "Module:";
			// 
			// CbBaudrate
			// 
			this.CbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbBaudrate.FormattingEnabled = true;
			this.CbBaudrate.Items.AddRange(new object[] {
									"1200",
									"2400",
									"4800",
									"9600",
									"19200",
									"38400",
									"57600",
									"115200"});
			this.CbBaudrate.Location = new System.Drawing.Point(75, 105);
			this.CbBaudrate.Name = "CbBaudrate";
			this.CbBaudrate.Size = new System.Drawing.Size(69, 21);
			this.CbBaudrate.TabIndex = 19;
			this.CbBaudrate.Visible = false;
			this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
			// 
			// LbAddress
			// 
			this.LbAddress.AutoSize = true;
			this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LbAddress.Location = new System.Drawing.Point(6, 63);
			this.LbAddress.Name = "LbAddress";
			this.LbAddress.Size = new System.Drawing.Size(48, 13);
			this.LbAddress.TabIndex = 0;
			this.LbAddress.Text = "Address:";
			// 
			// LbBaudrate
			// 
			this.LbBaudrate.AutoSize = true;
			this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
			this.LbBaudrate.Name = "LbBaudrate";
			this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
			this.LbBaudrate.TabIndex = 0;
			this.LbBaudrate.Text = "Baudrate:";
			this.LbBaudrate.Visible = false;
			// 
			// LbFirmware
			// 
			this.LbFirmware.AutoSize = true;
			this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LbFirmware.Location = new System.Drawing.Point(6, 41);
			this.LbFirmware.Name = "LbFirmware";
			this.LbFirmware.Size = new System.Drawing.Size(49, 13);
			this.LbFirmware.TabIndex = 0;
			this.LbFirmware.Text = "Firmware";
			// 
			// CbNewAddress
			// 
			this.CbNewAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbNewAddress.FormattingEnabled = true;
			this.CbNewAddress.Items.AddRange(new object[] {
									"1",
									"2",
									"3",
									"4",
									"5",
									"6",
									"7",
									"8",
									"9"});
			this.CbNewAddress.Location = new System.Drawing.Point(75, 82);
			this.CbNewAddress.Name = "CbNewAddress";
			this.CbNewAddress.Size = new System.Drawing.Size(69, 21);
			this.CbNewAddress.TabIndex = 18;
			this.CbNewAddress.Text = "1";
			this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
			this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
			this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
			this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
			// 
			// LbNewAddress
			// 
			this.LbNewAddress.AutoSize = true;
			this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbNewAddress.Location = new System.Drawing.Point(6, 85);
			this.LbNewAddress.Name = "LbNewAddress";
			this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
			this.LbNewAddress.TabIndex = 0;
			this.LbNewAddress.Text = "New address:";
			// 
			// LbTemp
			// 
			this.LbTemp.AutoSize = true;
			this.LbTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbTemp.Location = new System.Drawing.Point(49, 9);
			this.LbTemp.Name = "LbTemp";
			this.LbTemp.Size = new System.Drawing.Size(13, 13);
			this.LbTemp.TabIndex = 43;
			this.LbTemp.Text = "0";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 42;
			this.label1.Text = "Temp:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label3.Location = new System.Drawing.Point(6, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 13);
			this.label3.TabIndex = 48;
			this.label3.Text = "CO2:";
			// 
			// LbCO2
			// 
			this.LbCO2.AutoSize = true;
			this.LbCO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbCO2.Location = new System.Drawing.Point(49, 53);
			this.LbCO2.Name = "LbCO2";
			this.LbCO2.Size = new System.Drawing.Size(13, 13);
			this.LbCO2.TabIndex = 49;
			this.LbCO2.Text = "0";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label9.Location = new System.Drawing.Point(6, 32);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(40, 13);
			this.label9.TabIndex = 48;
			this.label9.Text = "Humid:";
			// 
			// TbCO2Corr
			// 
			this.TbCO2Corr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbCO2Corr.Location = new System.Drawing.Point(75, 50);
			this.TbCO2Corr.Name = "TbCO2Corr";
			this.TbCO2Corr.Size = new System.Drawing.Size(57, 20);
			this.TbCO2Corr.TabIndex = 50;
			this.TbCO2Corr.Enter += new System.EventHandler(this.TbCO2Corr_Enter);
			this.TbCO2Corr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbCO2Corr_KeyDown);
			this.TbCO2Corr.Leave += new System.EventHandler(this.TbCO2Corr_Leave);
			// 
			// LbHumid
			// 
			this.LbHumid.AutoSize = true;
			this.LbHumid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbHumid.Location = new System.Drawing.Point(49, 32);
			this.LbHumid.Name = "LbHumid";
			this.LbHumid.Size = new System.Drawing.Size(13, 13);
			this.LbHumid.TabIndex = 49;
			this.LbHumid.Text = "0";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label5.Location = new System.Drawing.Point(6, 53);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(55, 13);
			this.label5.TabIndex = 51;
			this.label5.Text = "CO2 corr.:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new System.Drawing.Point(6, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 13);
			this.label2.TabIndex = 47;
			this.label2.Text = "Temp corr.:";
			// 
			// TbHumidCorr
			// 
			this.TbHumidCorr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbHumidCorr.Location = new System.Drawing.Point(75, 28);
			this.TbHumidCorr.Name = "TbHumidCorr";
			this.TbHumidCorr.Size = new System.Drawing.Size(57, 20);
			this.TbHumidCorr.TabIndex = 50;
			this.TbHumidCorr.Enter += new System.EventHandler(this.TbHumidCorr_Enter);
			this.TbHumidCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbHumidCorr_KeyDown);
			this.TbHumidCorr.Leave += new System.EventHandler(this.TbHumidCorr_Leave);
			// 
			// TbTempCorr
			// 
			this.TbTempCorr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbTempCorr.Location = new System.Drawing.Point(75, 6);
			this.TbTempCorr.Name = "TbTempCorr";
			this.TbTempCorr.Size = new System.Drawing.Size(57, 20);
			this.TbTempCorr.TabIndex = 46;
			this.TbTempCorr.Enter += new System.EventHandler(this.TbTempCorr_Enter);
			this.TbTempCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempCorr_KeyDown);
			this.TbTempCorr.Leave += new System.EventHandler(this.TbTempCorr_Leave);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label11.Location = new System.Drawing.Point(6, 32);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(64, 13);
			this.label11.TabIndex = 51;
			this.label11.Text = "Humid corr.:";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mainToolStripMenuItem,
									this.toolsToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(414, 24);
			this.menuStrip1.TabIndex = 118;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mainToolStripMenuItem
			// 
			this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.refreshToolStripMenuItem,
									this.writeAllToEepromToolStripMenuItem,
									this.sWResetToolStripMenuItem,
									this.closeToolStripMenuItem});
			this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
			this.mainToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.mainToolStripMenuItem.Text = "Main";
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
			this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
			this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// writeAllToEepromToolStripMenuItem
			// 
			this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
			this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
			this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
			this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom   (F8)";
			this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
			// 
			// sWResetToolStripMenuItem
			// 
			this.sWResetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sWResetToolStripMenuItem.Image")));
			this.sWResetToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
			this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
			this.sWResetToolStripMenuItem.Text = "SW reset    (F9)";
			this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
			this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
			this.closeToolStripMenuItem.Text = "Close";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.graphToolStripMenuItem,
									this.createRegisterFileToolStripMenuItem,
									this.openSettingFileToolStripMenuItem,
									this.closeInitializationToolStripMenuItem,
									this.initializationToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// graphToolStripMenuItem
			// 
			this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
			this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
			this.graphToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.graphToolStripMenuItem.Text = "Chart";
			this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
			// 
			// createRegisterFileToolStripMenuItem
			// 
			this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
			this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
			this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.createRegisterFileToolStripMenuItem.Text = "Create register list";
			this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
			// 
			// openSettingFileToolStripMenuItem
			// 
			this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
			this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
			this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.openSettingFileToolStripMenuItem.Text = "Open register list";
			this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
			// 
			// closeInitializationToolStripMenuItem
			// 
			this.closeInitializationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeInitializationToolStripMenuItem.Image")));
			this.closeInitializationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.closeInitializationToolStripMenuItem.Name = "closeInitializationToolStripMenuItem";
			this.closeInitializationToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.closeInitializationToolStripMenuItem.Text = "Close initialization";
			this.closeInitializationToolStripMenuItem.Visible = false;
			this.closeInitializationToolStripMenuItem.Click += new System.EventHandler(this.closeInitializationToolStripMenuItem_Click);
			// 
			// initializationToolStripMenuItem
			// 
			this.initializationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("initializationToolStripMenuItem.Image")));
			this.initializationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.initializationToolStripMenuItem.Name = "initializationToolStripMenuItem";
			this.initializationToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.initializationToolStripMenuItem.Text = "Open initialization";
			this.initializationToolStripMenuItem.Visible = false;
			this.initializationToolStripMenuItem.Click += new System.EventHandler(this.initializationToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripStatusSTATUS,
									this.toolStripStatusUPTIME,
									this.PictureEepromWrite,
									this.toolStripStatusINIT,
									this.toolStripProgressBar1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 356);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(414, 25);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 119;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusSTATUS
			// 
			this.toolStripStatusSTATUS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.toolStripStatusSTATUS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
			this.toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
			this.toolStripStatusSTATUS.Size = new System.Drawing.Size(58, 20);
			this.toolStripStatusSTATUS.Text = "Status";
			// 
			// toolStripStatusUPTIME
			// 
			this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
			this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
			this.toolStripStatusUPTIME.Size = new System.Drawing.Size(66, 20);
			this.toolStripStatusUPTIME.Text = "Uptime";
			this.toolStripStatusUPTIME.ToolTipText = "Uptime";
			// 
			// PictureEepromWrite
			// 
			this.PictureEepromWrite.Image = ((System.Drawing.Image)(resources.GetObject("PictureEepromWrite.Image")));
			this.PictureEepromWrite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PictureEepromWrite.Name = "PictureEepromWrite";
			this.PictureEepromWrite.Size = new System.Drawing.Size(20, 20);
			this.PictureEepromWrite.ToolTipText = "Eeprom writes";
			// 
			// toolStripStatusINIT
			// 
			this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
			this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripStatusINIT.Name = "toolStripStatusINIT";
			this.toolStripStatusINIT.Size = new System.Drawing.Size(44, 20);
			this.toolStripStatusINIT.Text = "Init";
			this.toolStripStatusINIT.Visible = false;
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Maximum = 137;
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
			this.toolStripProgressBar1.Visible = false;
			// 
			// GbInitialization
			// 
			this.GbInitialization.Controls.Add(this.TbInitialization);
			this.GbInitialization.Controls.Add(this.BtInitialization);
			this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.GbInitialization.Location = new System.Drawing.Point(3, 243);
			this.GbInitialization.Name = "GbInitialization";
			this.GbInitialization.Size = new System.Drawing.Size(406, 110);
			this.GbInitialization.TabIndex = 120;
			this.GbInitialization.TabStop = false;
			this.GbInitialization.Text = "Initialization";
			// 
			// BtInitialization
			// 
			this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtInitialization.Location = new System.Drawing.Point(309, 81);
			this.BtInitialization.Name = "BtInitialization";
			this.BtInitialization.Size = new System.Drawing.Size(88, 23);
			this.BtInitialization.TabIndex = 3;
			this.BtInitialization.Text = "Initialization";
			this.BtInitialization.UseVisualStyleBackColor = true;
			this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(159, 28);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(250, 209);
			this.tabControl1.TabIndex = 52;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.LbCO2);
			this.tabPage1.Controls.Add(this.LbTemp);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.LbHumid);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(242, 183);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Values";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.ChbManualcalibration);
			this.tabPage2.Controls.Add(this.ChCO2Autocalibration);
			this.tabPage2.Controls.Add(this.TbCO2Corr);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.TbTempCorr);
			this.tabPage2.Controls.Add(this.TbHumidCorr);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(242, 183);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Settings";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// ChbManualcalibration
			// 
			this.ChbManualcalibration.AutoSize = true;
			this.ChbManualcalibration.Location = new System.Drawing.Point(9, 143);
			this.ChbManualcalibration.Name = "ChbManualcalibration";
			this.ChbManualcalibration.Size = new System.Drawing.Size(135, 17);
			this.ChbManualcalibration.TabIndex = 56;
			this.ChbManualcalibration.Text = "CO2 manual calibration";
			this.ChbManualcalibration.UseVisualStyleBackColor = true;
			this.ChbManualcalibration.CheckedChanged += new System.EventHandler(this.ChbManualcalibration_CheckedChanged);
			// 
			// ChCO2Autocalibration
			// 
			this.ChCO2Autocalibration.AutoSize = true;
			this.ChCO2Autocalibration.Location = new System.Drawing.Point(9, 97);
			this.ChCO2Autocalibration.Name = "ChCO2Autocalibration";
			this.ChCO2Autocalibration.Size = new System.Drawing.Size(119, 17);
			this.ChCO2Autocalibration.TabIndex = 52;
			this.ChCO2Autocalibration.Text = "CO2 autocalibration";
			this.ChCO2Autocalibration.UseVisualStyleBackColor = true;
			this.ChCO2Autocalibration.CheckedChanged += new System.EventHandler(this.ChCO2Autocalibration_CheckedChanged);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label10);
			this.tabPage3.Controls.Add(this.Cb_SerialPortSettings_StopBits);
			this.tabPage3.Controls.Add(this.label12);
			this.tabPage3.Controls.Add(this.Cb_SerialPortSettings_Parity);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(242, 183);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "SP";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(6, 29);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 13);
			this.label10.TabIndex = 29;
			this.label10.Text = "Stop bits";
			// 
			// Cb_SerialPortSettings_StopBits
			// 
			this.Cb_SerialPortSettings_StopBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Cb_SerialPortSettings_StopBits.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Cb_SerialPortSettings_StopBits.FormattingEnabled = true;
			this.Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] {
									"One",
									"Two"});
			this.Cb_SerialPortSettings_StopBits.Location = new System.Drawing.Point(72, 26);
			this.Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
			this.Cb_SerialPortSettings_StopBits.Size = new System.Drawing.Size(60, 21);
			this.Cb_SerialPortSettings_StopBits.TabIndex = 28;
			this.Cb_SerialPortSettings_StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_StopBits_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(6, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(33, 13);
			this.label12.TabIndex = 27;
			this.label12.Text = "Parity";
			// 
			// Cb_SerialPortSettings_Parity
			// 
			this.Cb_SerialPortSettings_Parity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Cb_SerialPortSettings_Parity.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Cb_SerialPortSettings_Parity.FormattingEnabled = true;
			this.Cb_SerialPortSettings_Parity.Items.AddRange(new object[] {
									"None",
									"Even",
									"Odd"});
			this.Cb_SerialPortSettings_Parity.Location = new System.Drawing.Point(72, 5);
			this.Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
			this.Cb_SerialPortSettings_Parity.Size = new System.Drawing.Size(60, 21);
			this.Cb_SerialPortSettings_Parity.TabIndex = 26;
			this.Cb_SerialPortSettings_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_Parity_SelectedIndexChanged);
			// 
			// Form_id_F204_fw_0110
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(414, 381);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.GbInitialization);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximumSize = new System.Drawing.Size(430, 420);
			this.MinimumSize = new System.Drawing.Size(167, 155);
			this.Name = "Form_id_F204_fw_0110";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "STHC102";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form100_FormClosed);
			this.Load += new System.EventHandler(this.Form100_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form100_KeyDown);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.GbInitialization.ResumeLayout(false);
			this.GbInitialization.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		/// <summary>
		/// Looks up one register in a channel's cached blocks. Each block is a long[,] whose row 0
		/// holds station address, first register, register count and an error flag; row 1 holds the
		/// values and row 2 the values behind StringValue. The first block for the address whose
		/// range covers the register wins. Example: start 9, count 3 covers 9 to 11, and register
		/// 10 comes from column 1.
		/// </summary>
		private class Register
		{
			int channel;
			int adress;
			int register;
			long longvalue;
			string stringvalue;
			int errorvalue;
			
			/// <summary>
			/// The fields stay at their defaults, 0 and null, when no block matches.
			/// </summary>
			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;
				
				foreach(long[,] value in FormMain.Blocks[this.channel])
				{
					if (value[0, 0] == Convert.ToInt64(adress) ) {
						// The upper bound start+length is exclusive.
						if ((value[0, 1] <= register) & (register < (value[0, 2] + value[0, 1])) ) {
							longvalue = value[1, (register - value[0, 1])];
							stringvalue = Convert.ToString(value[2, (register - value[0, 1])]);
							errorvalue = Convert.ToInt32(value[0, 3]);
							return;
						}
					}
				}
			}
			
			/// <summary>
			/// Repoints the same object to another register of the given channel; with no match the
			/// old values stay.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				
				foreach(long[,] value in FormMain.Blocks[channel])
				{
					if (value[0, 0] == Convert.ToInt64(adress) ) {
						if ((value[0, 1] <= register) & (register < (value[0, 2] + value[0, 1])) ) {
							longvalue = value[1, (register - value[0, 1])];
							stringvalue = Convert.ToString(value[2, (register - value[0, 1])]);
							errorvalue = Convert.ToInt32(value[0, 3]);
							return;
						}
					}
				}
			}
			
			public long LongValue
			{
				get {
					return longvalue;
				}
			}
			
			public string StringValue
			{
				get {
					return stringvalue;
				}
			}
			
			public int ErrorValue
			{
				get {
					return errorvalue;
				}
			}
			
		}
		
		/// <summary>
		/// Edits the summary rows in FormMain.FormResume that createresumedata added, matching on
		/// channel and address as text.
		/// </summary>
		private class Popis
		{
			int channel;
			int adress;
			string statusvalue;
			int statusindex;
			
			public Popis()
			{
				
			}
			
			/// <summary>
			/// Stores statusvalue in row 2 at statusindex of the first matching row; with no match,
			/// FormResume is unchanged.
			/// </summary>
			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;
				
				foreach(string[,] value in FormMain.FormResume)
				{
					if (value[0, 0] == channel.ToString() ) {
						if (value[0, 1] == adress.ToString() ) {
							value[2, statusindex] = statusvalue;
							return;
						}
					}
				}
			}
			
			/// <summary>
			/// Returns right after the removal, so the foreach does not continue over the changed
			/// list.
			/// </summary>
			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;
				
				foreach(string[,] value in FormMain.FormResume)
				{
					if (value[0, 0] == channel.ToString() ) {
						if (value[0, 1] == adress.ToString() ) {
							FormMain.FormResume.Remove(value);
							return;
						}
					}
				}
			}
			
			public string StringValue
			{
				get {
					return statusvalue;
				}
			}
		}
		
	}
}
