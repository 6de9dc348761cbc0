/*
 * Configures and monitors one Modbus station with two relays and two digital inputs, reading and
 * writing its holding registers through a ModbusUpdateDriver bound to the channel chosen in
 * FormTransferChannel. On load, the read methods fill the controls from the device while
 * AllowWrite is false, so change handlers that check the flag do not echo those values back; after
 * that, each handler does a read-modify-write of one register through SetMaskValue. Every bus
 * access first rebuilds the shared mStatus and mStatusItem (and, for block reads, m100Variables)
 * with CreateAndRegisterVariables or CreateAndRegisterVariables100, so a read is only valid right
 * after its own registration. A 500 ms timer never talks to the bus: the nested Register class
 * reads cached values from FormMain.Blocks, and the nested Popis class copies relay, input and
 * latch states into this station's table in FormMain.FormResume. Closing the form stops the timer,
 * calls BlockRemove on the transfer form and deletes that table.
 */
namespace Caldelio {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Threading;
	using System.Windows.Forms;
	using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
	using ESG.RcWare.SCADA.Runtime.Shared.Data;
	using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

	public class FormMW241_fw_0017 : Form {
		/// <summary>
		/// Single-register variable rebuilt by every CreateAndRegisterVariables call and by
		/// CreateAndRegisterVariables100; any method reading it must register first, because a
		/// later registration replaces it.
		/// </summary>
		private Int64CommunicationVariable mStatus;
		/// <summary>
		/// Updater item wrapping the current mStatus. It is what gets passed to UpdateItem and
		/// WriteItem, so it is always replaced together with mStatus.
		/// </summary>
		private UpdaterItem mStatusItem;
		/// <summary>
		/// Created in CreateAndOpenChannelAndDriver and used for all register traffic of this form.
		/// </summary>
		private ModbusUpdateDriver mDriver;
		/// <summary>
		/// Write gate for most change handlers. Read methods clear it while they set control values
		/// and set it again at their end, so filling a combo box from the device does not write
		/// that value back.
		/// </summary>
		public bool AllowWrite;
		/// <summary>
		/// Baud rate code from 10 (1200) to 17 (115200). It is set by readbaudrate or
		/// CbBaudrate_SelectedIndexChanged and written into the high byte of register 3 by
		/// WriteAllToEeprom.
		/// </summary>
		private int br;
		/// <summary>
		/// Index into FormMain.COMCHANNEL, the channel arrays of FormTransferChannel and
		/// FormMain.Blocks.
		/// </summary>
		private int channel;
		/// <summary>
		/// Static, so one value is shared by every open instance of this form. Text boxes store
		/// their text here on Enter and restore it when the entered value is rejected.
		/// </summary>
		private static string lastvalue;
		/// <summary>
		/// Register 1 values that readfirmware accepts as supported.
		/// </summary>
		private List<int> fwlist = new List<int> { 17 };
		/// <summary>
		/// Variables for a run of consecutive registers, index 0 being the start register; rebuilt
		/// by each CreateAndRegisterVariables100 call.
		/// </summary>
		private Int64CommunicationVariable[] m100Variables;
		/// <summary>
		/// Scratch copy of the last register value read, reused by the read methods and by
		/// CbTime_TextChanged.
		/// </summary>
		private long longvalue;
		/// <summary>
		/// Station address read back from the low byte of register 3; it is only displayed and
		/// compared, never used on the bus.
		/// </summary>
		private int readadresamoduluMW240;
		/// <summary>
		/// Station number used in every ModbusHWAddress. It is set from FormTransferChannel.adress
		/// in Form200_Load; until then it is 0, so register access before Load would address
		/// station 0.
		/// </summary>
		private int realadresamoduluMW240;
		/// <summary>
		/// Owning transfer form; notified through BlockRemove on close and handed to
		/// FormRegisterList.
		/// </summary>
		private FormTransferChannel frmTransfer;
		/// <summary>
		/// Quality of the last read done by readbaudrate or readfirmware; readfirmware checks it
		/// for Bad.
		/// </summary>
		private RuntimeValueAttributes attributes;
		/// <summary>
		/// Controls created and placed by InitializeComponent; the read methods fill them and their
		/// handlers write back to the device.
		/// </summary>
		private GroupBox groupBox1;
		private System.Windows.Forms.Timer ReadingTimer;
		private Button BtDI2;
		private Button BtDI1;
		private Button BtRelay2;
		private Button BtRelay1;
		private ComboBox CbRelay1StartAction;
		private ComboBox CbRelay2StartAction;
		private ToolTip toolTip1;
		private OpenFileDialog openFileDialog1;
		private SaveFileDialog saveFileDialog1;
		private TextBox textBox5;
		private GroupBox GbInitialization;
		private Button BtInicialization;
		private GroupBox groupBox4;
		private Label LbModul;
		private ComboBox CbBaudrate;
		private Label LbAddress;
		private Label LbFirmware;
		private Label LbNewAddress;
		private ComboBox CbNewAddress;
		private Label LbBaudrate;
		private Button BtWriteAllToEeprom;
		private GroupBox groupBox5;
		private Label label13;
		private Label label14;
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
		private ToolStripStatusLabel toolStripStatusINIT;
		private System.ComponentModel.IContainer components = null; //Required designer variable.
		private Label LbRelay2;
		private Label LbRelay1;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private PictureBox PbMaxSize;
		private PictureBox PbMinSize;
		private ComboBox CbToggleOutputDI1;
		private ComboBox CbToggleOutputDI2;
		private GroupBox groupBox2;
		private Label label1;
		private Label label2;
		private ComboBox CbRelay1OfflineAction;
		private ComboBox CbRelay2OfflineAction;
		private GroupBox groupBox6;
		private GroupBox GbConfig1;
		private GroupBox GbConfig2;
		private ComboBox CbCopyInToOutEdgeDI1;
		private ComboBox CbCopyInToOutEdgeDI2;
		private GroupBox GbConfig3;
		private ComboBox CbCopyInToOutLevelDI1;
		private ComboBox CbCopyInToOutLevelDI2;
		private GroupBox GbConfig4;
		private ComboBox CbEdgeSettings;
		private Label LbRelay4;
		private Label LbRelay3;
		private Label label6;
		private Label label5;
		private Label label8;
		private Label label7;
		private Label label10;
		private Label label9;
		private GroupBox groupBox11;
		private ComboBox CbLatchStateDI1;
		private ComboBox CbLatchStateDI2;
		private Label label20;
		private Label label15;
		private GroupBox groupBox12;
		private Button BtLatchDI2;
		private Button BtLatchDI1;
		private Button BtLatchDI2Zero;
		private Button BtLatchDI1Zero;
		private Label label27;
		private ComboBox CbTime;
		private TabControl tabControl1;
		private TabPage tabPageRelayAction;
		private TabPage tabPageLatch;
		private TabPage tabPageFunction;
		private TabPage tabPage1;
		private Label label12;
		private Label label4;
		private TextBox TbDownLongPushes;
		private TextBox TbUpLongPushes;
		private Label label11;
		private TextBox TbDownShortPushes;
		private Label label3;
		private TextBox TbUpShortPushes;
		private TextBox TbPositionCommand;
		private TextBox TbActualPosition;
		private Label label17;
		private Label label16;
		private ComboBox CbAllowFunction;
		private ComboBox CbManualControl;
		private Label label18;
		private ComboBox CbStartAction;
		private TextBox TbWaitTimeUpDown;
		private TextBox MoveShortTime;
		private TextBox TbSwitchShortTime;
		private TextBox TbWholePositionTime;
		private TextBox TbRotationTime;
		private Label label24;
		private Label label23;
		private Label label22;
		private Label label21;
		private Label label19;
		private Label label26;
		private Label label25;
		private Label label32;
		private Label label31;
		private Label label30;
		private Label label33;
		private Label label29;
		private Label label28;
		/// <summary>
		/// Declared as Label, so these three only display the address, firmware and module values
		/// read from the device.
		/// </summary>
		private Label TbAddress;
		private Label TbFirmwareHex;
		private Label TbModulHexa;

		/// <summary>
		/// Binds the form to the channel selected in FormTransferChannel at construction time,
		/// builds the controls, then creates the driver. No register is read until Form200_Load
		/// sets the station address.
		/// </summary>
		public FormMW241_fw_0017(FormTransferChannel frmTransfer) {
			this.channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			this.InitializeComponent();
			this.CreateAndOpenChannelAndDriver();
		}

		/// <summary>
		/// Creates the driver for the channel's type string: "Serial" uses the serial channel
		/// array, while "TCPGate" and "TCP" both use the TCP channel array with identical setup.
		/// The type string must be one of these three, because the timeout assignment after the
		/// checks dereferences mDriver; the maximum telegram duration comes from
		/// FormTransferChannel.timeout in milliseconds.
		/// </summary>
		private void CreateAndOpenChannelAndDriver() {
			if (FormMain.COMCHANNEL[this.channel, 0] == "Serial") {
				this.mDriver = new ModbusUpdateDriver();
				this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
				this.mDriver.InitDriver(null);
			}

			if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate") {
				this.mDriver = new ModbusUpdateDriver();
				this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
				this.mDriver.InitDriver(null);
			}
		
			if (FormMain.COMCHANNEL[this.channel, 0] == "TCP") {
				this.mDriver = new ModbusUpdateDriver();
				this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
				this.mDriver.InitDriver(null);
			}

			(this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = System.TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
		}

		/// <summary>
		/// Reads registers 2 and 3 in one registration. The low byte of register 3 is the stored
		/// address, and bit 0x100 of register 2 marks the init state, shown in yellow with "
		/// (INIT)". Outside init, the address is shown red when it differs from the one this form
		/// talks to. Example: register 2 = 0x0000 and register 3 = 0x0D05 give address 5, shown red
		/// if the form was opened for station 3.
		/// </summary>
		private void readaddress() {
			// Element 0 is register 2 and element 1 is register 3. Only mStatusItem, built on the
			// same address object as element 0, is passed to UpdateItem before both elements are
			// read.
			this.CreateAndRegisterVariables100(2, 2);
			this.mDriver.UpdateItem(this.mStatusItem);

			RuntimeValueAttributes attributes1;
			long value = this.m100Variables[0].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			long value1 = this.m100Variables[1].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			// Mask off the high byte, which holds the baud rate code read by readbaudrate.
			this.readadresamoduluMW240 = System.Convert.ToInt32(value1 & 0x00FF);
			if ((value & 0x100) > 0) {
				this.TbAddress.Text = System.Convert.ToString(this.readadresamoduluMW240) + " (INIT)";
				this.TbAddress.BackColor = System.Drawing.Color.Yellow;
			} else {
				this.TbAddress.Text = System.Convert.ToString(this.readadresamoduluMW240);
				this.TbAddress.BackColor = Control.DefaultBackColor;
				// A mismatch is only flagged outside init, where yellow takes precedence.
				if (this.readadresamoduluMW240 != this.realadresamoduluMW240) {
					this.TbAddress.BackColor = System.Drawing.Color.Red;
				}
			}
			// Seeds the new-address box with the stored address, so WriteAllToEeprom rewrites it
			// unchanged unless the user edits it. Setting Text also runs the
			// CbNewAddress_TextChanged validation.
			this.CbNewAddress.Text = System.Convert.ToString(this.readadresamoduluMW240);
		}

		/// <summary>
		/// Reads the relay and latch settings spread over registers 6, 7, 8 and 10, then the
		/// function and sun blind registers through readconfig and readsunblind. Each three-way
		/// combo box is derived from two bits: a value bit picks index 2 or 1, and a later check of
		/// an enable bit can override it to index 0, so the order of the checks decides the result.
		/// AllowWrite stays false until the end, because each SelectedIndex assignment fires a
		/// handler that would otherwise write.
		/// </summary>
		private void readnastaveni() {
			this.AllowWrite = false;
			this.CreateAndRegisterVariables(6);
			this.mDriver.UpdateItem(this.mStatusItem);

			RuntimeValueAttributes attributes;
			// Register 6 bits 0 and 1 give the latch level for DI1 and DI2: set means Log(1),
			// clear means Log(0).
			this.longvalue = this.mStatus.GetInt64(0, out attributes, ValueTransformation.DisplayValue);
			if ((this.longvalue & 1) > 0) {
				this.CbLatchStateDI1.SelectedIndex = 2;
			}
			if ((this.longvalue & 2) > 0) {
				this.CbLatchStateDI2.SelectedIndex = 2;
			}
			if ((this.longvalue & 1) == 0) {
				this.CbLatchStateDI1.SelectedIndex = 1;
			}
			if ((this.longvalue & 2) == 0) {
				this.CbLatchStateDI2.SelectedIndex = 1;
			}

			// A clear bit 0x100 or 0x200 in register 10 overrides the latch choice of DI1 or DI2
			// with Disabled. Example: register 6 = 0x0001 and register 10 = 0x0100 leave DI1 at
			// Log(1) and set DI2 to Disabled.
			this.CreateAndRegisterVariables(10);
			this.mDriver.UpdateItem(this.mStatusItem);
			this.longvalue = this.mStatus.GetInt64(0, out attributes, ValueTransformation.DisplayValue);
			if ((this.longvalue & 0x100) == 0) {
				this.CbLatchStateDI1.SelectedIndex = 0;
			}
			if ((this.longvalue & 0x200) == 0) {
				this.CbLatchStateDI2.SelectedIndex = 0;
			}

			// Register 8 holds the start action. Bits 0x100/0x200 choose Relay On over Relay Off
			// for relay 1/2, and a clear bit 0x0001/0x0002 then forces None. Example for relay 1:
			// 0x0101 gives Relay On, 0x0001 gives Relay Off and 0x0100 gives None.
			this.CreateAndRegisterVariables(8);
			this.mDriver.UpdateItem(this.mStatusItem);
			this.longvalue = this.mStatus.GetInt64(0, out attributes, ValueTransformation.DisplayValue);
			if ((this.longvalue & 0x100) > 0) {
				this.CbRelay1StartAction.SelectedIndex = 2;
			}
			if ((this.longvalue & 0x200) > 0) {
				this.CbRelay2StartAction.SelectedIndex = 2;
			}

			if ((this.longvalue & 0x100) == 0) {
				this.CbRelay1StartAction.SelectedIndex = 1;
			}
			if ((this.longvalue & 0x200) == 0) {
				this.CbRelay2StartAction.SelectedIndex = 1;
			}

			if ((this.longvalue & 0x0001) == 0) {
				this.CbRelay1StartAction.SelectedIndex = 0;
			}
			if ((this.longvalue & 0x0002) == 0) {
				this.CbRelay2StartAction.SelectedIndex = 0;
			}

			// Register 7 low bits give the offline relay value (set means Relay On), and its high
			// byte is the offline time shown in CbTime.
			this.CreateAndRegisterVariables(7);
			this.mDriver.UpdateItem(this.mStatusItem);
			this.longvalue = this.mStatus.GetInt64(0, out attributes, ValueTransformation.DisplayValue);

			if ((this.longvalue & 0x0001) > 0) {
				this.CbRelay1OfflineAction.SelectedIndex = 2;
			}
			if ((this.longvalue & 0x0002) > 0) {
				this.CbRelay2OfflineAction.SelectedIndex = 2;
			}
			if ((this.longvalue & 0x0001) == 0) {
				this.CbRelay1OfflineAction.SelectedIndex = 1;
			}
			if ((this.longvalue & 0x0002) == 0) {
				this.CbRelay2OfflineAction.SelectedIndex = 1;
			}

			// Shift out the relay bits; with register 7 = 0x0501 this shows 5. AllowWrite is still
			// false, so CbTime_TextChanged does not write it back.
			this.CbTime.Text = System.Convert.ToString(this.longvalue >> 8);

			// Register 6 is read again because its bits 0x100 and 0x200 enable the offline action;
			// when a bit is clear, that relay's choice becomes None.
			this.CreateAndRegisterVariables(6); 
			this.mDriver.UpdateItem(this.mStatusItem);
			this.longvalue = this.mStatus.GetInt64(0, out attributes, ValueTransformation.DisplayValue);
			if ((this.longvalue & 0x0100) == 0) {
				this.CbRelay1OfflineAction.SelectedIndex = 0;
			}
			if ((this.longvalue & 0x0200) == 0) {
				this.CbRelay2OfflineAction.SelectedIndex = 0;
			}

			// Both helpers clear and set AllowWrite themselves; it is set again below regardless.
			this.readconfig();
			this.readsunblind();

			this.AllowWrite = true;
		}

		/// <summary>
		/// Decodes register 4, which packs three input-to-relay functions per input plus the sun
		/// blind enable bit, and register 5 for the edge direction. Every combo box is first reset
		/// to index 0 and enabled, then set from bit pairs: the first bit alone gives index 1, the
		/// second alone index 2, and both give index 3. Toggle output takes priority over edge
		/// copy, and edge copy over level copy; a set higher-priority function disables the lower
		/// combos of the same input. Example: register 4 = 0x0011 selects Relay1 On for both toggle
		/// and edge copy on DI1 and disables both copy combos of DI1.
		/// </summary>
		private void readconfig() {
			this.AllowWrite = false;
			this.CreateAndRegisterVariables(4); 
			this.mDriver.UpdateItem(this.mStatusItem);

			RuntimeValueAttributes attributes1;
			this.longvalue = this.mStatus.GetInt64(0, out attributes1, ValueTransformation.DisplayValue);

			this.CbCopyInToOutEdgeDI1.Enabled = true;
			this.CbCopyInToOutLevelDI1.Enabled = true;
			this.CbCopyInToOutEdgeDI2.Enabled = true;
			this.CbCopyInToOutLevelDI2.Enabled = true;
			this.CbToggleOutputDI1.SelectedIndex = 0;
			this.CbToggleOutputDI2.SelectedIndex = 0;
			this.CbCopyInToOutEdgeDI1.SelectedIndex = 0;
			this.CbCopyInToOutEdgeDI2.SelectedIndex = 0;
			this.CbCopyInToOutLevelDI1.SelectedIndex = 0;
			this.CbCopyInToOutLevelDI2.SelectedIndex = 0;
			this.BtRelay1.Enabled = true;
			this.BtRelay2.Enabled = true;

			//CopyINToOUT_Level
			if ((this.longvalue & 0x0100) > 0) {
				// Level copy uses bits 0x100 and 0x400 for DI1 and 0x200 and 0x800 for DI2. The
				// both-bits test runs last, so index 3 overrides the single-bit results.
				this.CbCopyInToOutLevelDI1.SelectedIndex = 1;
			}
			if ((this.longvalue & 0x0400) > 0) {
				this.CbCopyInToOutLevelDI1.SelectedIndex = 2;
			}
			// Non-short-circuit & evaluates both tests; the result is the same as with &&.
			if ((this.longvalue & 0x0100) > 0 & (this.longvalue & 0x0400) > 0) {
				this.CbCopyInToOutLevelDI1.SelectedIndex = 3;
			}
			if ((this.longvalue & 0x0200) > 0) {
				this.CbCopyInToOutLevelDI2.SelectedIndex = 1;
			}
			if ((this.longvalue & 0x0800) > 0) {
				this.CbCopyInToOutLevelDI2.SelectedIndex = 2;
			}
			if ((this.longvalue & 0x0200) > 0 & (this.longvalue & 0x0800) > 0) {
				this.CbCopyInToOutLevelDI2.SelectedIndex = 3;
			}		
			//CopyINToOUT_Edge
			if ((this.longvalue & 0x0010) > 0) {
				// Edge copy uses bits 0x10/0x40 for DI1 and 0x20/0x80 for DI2; any of them
				// disables the level combo of that input.
				this.CbCopyInToOutEdgeDI1.SelectedIndex = 1;
				this.CbCopyInToOutLevelDI1.Enabled = false;
			}
			if ((this.longvalue & 0x0040) > 0) {
				this.CbCopyInToOutEdgeDI1.SelectedIndex = 2;
				this.CbCopyInToOutLevelDI1.Enabled = false;
			}
			if ((this.longvalue & 0x0010) > 0 & (this.longvalue & 0x0040) > 0) {
				this.CbCopyInToOutEdgeDI1.SelectedIndex = 3;
				this.CbCopyInToOutLevelDI1.Enabled = false;
			}
			if ((this.longvalue & 0x0020) > 0) {
				this.CbCopyInToOutEdgeDI2.SelectedIndex = 1;
				this.CbCopyInToOutLevelDI2.Enabled = false;
			}
			if ((this.longvalue & 0x0080) > 0) {
				this.CbCopyInToOutEdgeDI2.SelectedIndex = 2;
				this.CbCopyInToOutLevelDI2.Enabled = false;
			}
			if ((this.longvalue & 0x0020) > 0 & (this.longvalue & 0x0080) > 0) {
				this.CbCopyInToOutEdgeDI2.SelectedIndex = 3;
				this.CbCopyInToOutLevelDI2.Enabled = false;
			}
			//ToggleOutput
			if ((this.longvalue & 0x0001) > 0) {
				// Toggle uses bits 0x1/0x4 for DI1 and 0x2/0x8 for DI2; any of them disables both
				// copy combos of that input.
				this.CbToggleOutputDI1.SelectedIndex = 1;
				this.CbCopyInToOutEdgeDI1.Enabled = false;
				this.CbCopyInToOutLevelDI1.Enabled = false;
			}
			if ((this.longvalue & 0x0004) > 0) {
				this.CbToggleOutputDI1.SelectedIndex = 2;
				this.CbCopyInToOutEdgeDI1.Enabled = false;
				this.CbCopyInToOutLevelDI1.Enabled = false;
			}
			if ((this.longvalue & 0x0001) > 0 & (this.longvalue & 0x0004) > 0) {
				this.CbToggleOutputDI1.SelectedIndex = 3;
				this.CbCopyInToOutEdgeDI1.Enabled = false;
				this.CbCopyInToOutLevelDI1.Enabled = false;
			}
			if ((this.longvalue & 0x0002) > 0) {
				this.CbToggleOutputDI2.SelectedIndex = 1;
				this.CbCopyInToOutEdgeDI2.Enabled = false;
				this.CbCopyInToOutLevelDI2.Enabled = false;
			}
			if ((this.longvalue & 0x0008) > 0) {
				this.CbToggleOutputDI2.SelectedIndex = 2;
				this.CbCopyInToOutEdgeDI2.Enabled = false;
				this.CbCopyInToOutLevelDI2.Enabled = false;
			}
			if ((this.longvalue & 0x0002) > 0 & (this.longvalue & 0x0008) > 0) {
				this.CbToggleOutputDI2.SelectedIndex = 3;
				this.CbCopyInToOutEdgeDI2.Enabled = false;
				this.CbCopyInToOutLevelDI2.Enabled = false;
			}


			// Bit 0x8000 enables the sun blind function. Setting Text selects the item, and
			// CbAllowFunction_SelectedIndexChanged does not check AllowWrite, so a change here
			// writes the same bit back to register 4.
			if ((this.longvalue & 0x008000) > 0) {
				this.CbAllowFunction.Text = "Enable";
			} else {
				this.CbAllowFunction.Text = "Disable";
			}

			// Register 5 bit 0 selects Falling edge (index 1) over Rising edge (index 0).
			this.CreateAndRegisterVariables(5);
			this.mDriver.UpdateItem(this.mStatusItem);
			this.longvalue = this.mStatus.GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			if ((this.longvalue & 0x0001) > 0) {
				this.CbEdgeSettings.SelectedIndex = 1;
			} else {
				this.CbEdgeSettings.SelectedIndex = 0;
			}

			this.AllowWrite = true;
		}

		/// <summary>
		/// Reads registers 13 to 19 in one registration and splits each into bytes. Counts and
		/// positions are shown as integers; times are stored in tenths and shown with one decimal,
		/// formatted with the current culture like the parsing in the write handlers. Layout: 13 up
		/// pushes, 14 down pushes, 15 actual position, 16 manual control bit and position command,
		/// 17 start action and rotation time, 18 whole position time and switch short time, 19 move
		/// short time and wait time.
		/// </summary>
		private void readsunblind() {
			this.AllowWrite = false;
			this.CreateAndRegisterVariables100(13, 7);
			this.mDriver.UpdateItem(this.mStatusItem);

			RuntimeValueAttributes attributes1;
			Int64 registervalue = this.m100Variables[0].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			// The low byte is the short push count and the high byte the long push count; 0x0305
			// shows 5 and 3.
			this.TbUpShortPushes.Text = System.Convert.ToString(registervalue & 0x00FF);
			this.TbUpLongPushes.Text = System.Convert.ToString((registervalue & 0xFF00) >> 8);

			registervalue = this.m100Variables[1].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			this.TbDownShortPushes.Text = System.Convert.ToString(registervalue & 0x00FF);
			this.TbDownLongPushes.Text = System.Convert.ToString((registervalue & 0xFF00) >> 8);

			registervalue = this.m100Variables[2].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			this.TbActualPosition.Text = System.Convert.ToString(registervalue & 0x00FF);

			registervalue = this.m100Variables[3].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			if ((registervalue & 1)>0) {
				// Setting Text fires CbManualControl_SelectedIndexChanged, which has no AllowWrite
				// check and writes bit 0 of register 16 with the value just read.
				this.CbManualControl.Text = "Remote";
			} else {
				this.CbManualControl.Text = "User";
			}
			this.TbPositionCommand.Text = System.Convert.ToString((registervalue & 0xFF00) >> 8);

			registervalue = this.m100Variables[4].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			// A low two-bit value of 3 matches no branch and leaves the previous start action
			// shown.
			if ((registervalue & 3) == 0) {
				this.CbStartAction.Text = "None";
			} else if ((registervalue & 3) == 1) {
				this.CbStartAction.Text = "Up";
			} else if ((registervalue & 3) == 2) {
				this.CbStartAction.Text = "Down";
			}
			// The high byte is in tenths: register 17 = 0x3201 shows start action Up and rotation
			// time 5.0 (0x32 = 50).
			double value = System.Convert.ToDouble((registervalue & 0xFF00) >> 8);
			value = value / 10;
			this.TbRotationTime.Text = string.Format(string.Format("{0:F1}", value));

			registervalue = this.m100Variables[5].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			this.TbWholePositionTime.Text = System.Convert.ToString(registervalue & 0x00FF);
			value = System.Convert.ToDouble((registervalue & 0xFF00) >> 8);
			value = value / 10;
			this.TbSwitchShortTime.Text = string.Format(string.Format("{0:F1}", value));

			registervalue = this.m100Variables[6].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			// Both bytes of register 19 are tenths: 0x0F0C shows move short time 1.2 and wait time
			// 1.5.
			value = System.Convert.ToDouble(registervalue & 0x00FF);
			value = value / 10;
			this.MoveShortTime.Text = string.Format(string.Format("{0:F1}", value));
			value = System.Convert.ToDouble((registervalue & 0xFF00) >> 8);
			value = value / 10;
			this.TbWaitTimeUpDown.Text = string.Format(string.Format("{0:F1}", value));

			this.AllowWrite = true;
		}
		
		/// <summary>
		/// Read-modify-write of one register: registers it, reads it, and writes (value &amp;
		/// ~mask) | setvalue back. If the read returns Bad quality, it shows a message and writes
		/// nothing. setvalue is not masked, so callers pass bits inside mask only. Example: mask
		/// 0x0101, setvalue 0x0001 and a read of 0x0102 give 0x0002 | 0x0001 = 0x0003. Each call
		/// replaces mStatus and mStatusItem.
		/// </summary>
		private void SetMaskValue(long mask, ushort setvalue, int adress) {
			this.CreateAndRegisterVariables(adress);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long value = this.mStatus.GetInt64(0, out attributes, ValueTransformation.DisplayValue);
			// A Bad read gives no reliable base for the bits outside mask, so no write happens in
			// that case.
			bool x = ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad);
			if(x == true) {
				string message = "Set error!";
				string caption = "Set error!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
			} else {
				value = value & ~mask;
				value = (value |setvalue);
				this.mStatus.SetInt64Value(ValueSelection.OutputValue, value, attributes, ValueTransformation.DisplayValue);
				this.mDriver.WriteItem(this.mStatusItem);
			}
		}

		/// <summary>
		/// Builds a fresh single-register variable for register and registers it with the driver.
		/// It reads with Read Holding Registers and writes with Write Multiple Registers at the
		/// same address. The station comes from realadresamoduluMW240 through Convert.ToByte, which
		/// throws OverflowException outside 0 to 255. Nothing is read here; callers follow with
		/// UpdateItem or WriteItem.
		/// </summary>
		private void CreateAndRegisterVariables(int register) {
			this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0x0000, System.Guid.Empty);
			UpdaterItemsList itemList = new UpdaterItemsList();
			ModbusHWAddress modbusAddress = new ModbusHWAddress();
			modbusAddress.StationNumber = System.Convert.ToByte(this.realadresamoduluMW240);
			// Int16 analog type: one 16-bit register per variable.
			modbusAddress.AnalogType = AnalogType.Int16;
			modbusAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
			modbusAddress.ReadStartingAddress = register;
			modbusAddress.ReadQuantityInputs = 1;
			modbusAddress.WriteStartingAddress = register;
			modbusAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
			this.mStatus.CommunicationParameters = modbusAddress;
			this.mStatusItem = new UpdaterItem(this.mStatus);
			itemList.Add(this.mStatusItem);
			this.mDriver.RegisterData(itemList);
		}

		/// <summary>
		/// Builds one variable per register from startadress to startadress + length - 1. Element i
		/// starts at startadress + i with a read count of length - i, so each address covers the
		/// rest of the block: for 13 and 7, element 0 reads 13 with count 7 and element 6 reads 19
		/// with count 1. On the first pass, mStatus is also built on element 0's address object and
		/// wrapped in mStatusItem, which is the item callers update. No write address is set, and
		/// callers only read these variables.
		/// </summary>
		private void CreateAndRegisterVariables100(int startadress, int length) {
			this.m100Variables = new Int64CommunicationVariable[length];
			UpdaterItemsList itemList = new UpdaterItemsList();
			for (int i = 0; i < length; i++) {
				if (i == 0) {
					this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0x0000, System.Guid.Empty);
				}
				this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0x0000, System.Guid.Empty);
				ModbusHWAddress modbusAddress = new ModbusHWAddress();
				modbusAddress.StationNumber = System.Convert.ToByte(this.realadresamoduluMW240);
				modbusAddress.AnalogType = AnalogType.Int16;
				modbusAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
				modbusAddress.ReadStartingAddress = startadress + i;
				modbusAddress.ReadQuantityInputs = (length - i);
				if (i == 0) {
					this.mStatus.CommunicationParameters = modbusAddress;
					this.mStatusItem = new UpdaterItem(this.mStatus);
					itemList.Add(this.mStatusItem);
				}
				(this.m100Variables[i]).CommunicationParameters = modbusAddress;
				UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
				itemList.Add(item);
			}
			this.mDriver.RegisterData(itemList);
		}

		/// <summary>
		/// Toggles the mask bits of one register: if any of them is set they are all cleared,
		/// otherwise they are all set. Example: register 9 = 0x0003 and mask 0x0001 give 0x0002. It
		/// enters the Monitor on this form before the read and shows a message on a Bad read
		/// instead of writing.
		/// </summary>
		private void SetRelayValue(int adress, long mask) {
			Monitor.Enter(this);
			this.CreateAndRegisterVariables(adress);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long value = this.mStatus.GetInt64(0, out attributes, ValueTransformation.DisplayValue);
			bool x = ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad);

			if(x == true) {
				string message = "Set error!";
				string caption = "Set error!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
			} else {
				if ((value & mask) > 0) {
					value = value & ~mask;
				} else {
					value = (value | mask);
				}
				this.mStatus.SetInt64Value(ValueSelection.OutputValue, value, attributes, ValueTransformation.DisplayValue);
				this.mDriver.WriteItem(this.mStatusItem);
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Load order matters. The station address must be set before any register is read, and
		/// readusermode sizes the form first. createresumedata runs after readsettings because it
		/// copies LbModul.Text, which readmodule may change. The timer starts last, so polling
		/// begins once the controls are filled.
		/// </summary>
		private void Form200_Load(object sender, System.EventArgs e) {
			this.realadresamoduluMW240 = FormTransferChannel.adress;
			this.readusermode();
			this.readsettings();
			this.createresumedata();
			this.ReadingTimer.Enabled = true;
		}

		/// <summary>
		/// Adds this station's table to FormMain.FormResume. Row 0 holds channel, address, module
		/// label and the count 6; row 1 holds the six signal names; row 2 holds the states that
		/// Popis.Update writes at the matching column each tick. Popis finds the table again by the
		/// channel and address strings in row 0.
		/// </summary>
		private void createresumedata() {
			string[,] data = new string[3, 6];
			data[0, 0] = this.channel.ToString();
			data[0, 1] = this.realadresamoduluMW240.ToString();
			data[0, 2] = (this.LbModul.Text);
			data[0, 3] = (6).ToString();
			data[1, 0] = "Relay1";
			data[1, 1] = "Relay2";
			data[1, 2] = "DI1";
			data[1, 3] = "DI2";
			data[1, 4] = "LatchDI1";
			data[1, 5] = "LatchDI2";
			FormMain.FormResume.Add(data);
		}

		/// <summary>
		/// Identity first, then address, baud rate and settings; readnastaveni in turn reads the
		/// function and sun blind registers.
		/// </summary>
		private void readsettings() {
			this.readfirmware();
			this.readmodule();
			this.readaddress();
			this.readbaudrate();
			this.readnastaveni();
		}

		/// <summary>
		/// Reads the high byte of register 3 as a baud rate code, where 10 to 17 map to 1200 up to
		/// 115200. Any other code leaves the previous text and turns the box red, while br still
		/// keeps that code. Example: 0x0D05 gives code 13 and shows 9600. Setting Text can fire
		/// CbBaudrate_SelectedIndexChanged, which has no AllowWrite check and writes the same code
		/// back.
		/// </summary>
		private void readbaudrate() {
			this.CreateAndRegisterVariables100(3, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			this.CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			this.longvalue = this.m100Variables[0].GetInt64(0, out this.attributes,ValueTransformation.DisplayValue);
			this.br = System.Convert.ToInt16((this.longvalue & 0xFF00) >> 8);
			if (this.br == 10) {
				this.CbBaudrate.Text = "1200";
			} else if (this.br == 11) {
				this.CbBaudrate.Text = "2400";
			} else if (this.br == 12) {
				this.CbBaudrate.Text = "4800";
			} else if (this.br == 13) {
				this.CbBaudrate.Text = "9600";
			} else if (this.br == 14) {
				this.CbBaudrate.Text = "19200";
			} else if (this.br == 15) {
				this.CbBaudrate.Text = "38400";
			} else if (this.br == 16) {
				this.CbBaudrate.Text = "57600";
			} else if (this.br == 17) {
				this.CbBaudrate.Text = "115200";
			} else
				this.CbBaudrate.BackColor = System.Drawing.Color.Red;

			// Replaces the tooltip text set in InitializeComponent.
			this.toolTip1.SetToolTip(this.CbBaudrate, "Set baudrate");
		}

		/// <summary>
		/// Reads register 0 and compares it with the one accepted module ID. A match relabels
		/// LbModul to "Module id:", and any other value is marked red. The value is shown in
		/// decimal with hex in brackets, so 300 shows as "300(12C)".
		/// </summary>
		private void readmodule() {
			this.CreateAndRegisterVariables100(0, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes1;
			long value = this.m100Variables[0].GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			if (value == 2597) {
				this.LbModul.Text = "Module id:";
				this.TbModulHexa.Text = System.Convert.ToString(value) + "(" + string.Format("{0:X}", value) + ")";
				this.TbModulHexa.BackColor = Control.DefaultBackColor;
			} else {
				this.TbModulHexa.Text = System.Convert.ToString(value) + "(" + string.Format("{0:X}", value) + ")";
				this.TbModulHexa.BackColor = System.Drawing.Color.Red;
			}
			this.toolTip1.SetToolTip(this.TbModulHexa, ("IDdecimal (IDhexa)" + System.Convert.ToString(value) + "(" + string.Format("{0:X}", value) + ")"));
		}

		/// <summary>
		/// An address above 1 disables the initialization group. FormMain.programuser selects the
		/// layout: "lite" gives the compact size without resize buttons or function groups,
		/// "service" shows baud rate, initialization and start action at 640 by 480, and "user"
		/// shows the same without initialization at 640 by 360. Any other value keeps the layout
		/// from InitializeComponent.
		/// </summary>
		private void readusermode() {
			if (this.realadresamoduluMW240 > 1) {
				this.GbInitialization.Enabled = false;
			}
			
			if (FormMain.programuser == "lite") {
				this.ChangeFormSize(310, 360);
				this.PbMinSize.Visible = false;
				this.PbMaxSize.Visible = false;
				this.GbConfig1.Visible = false;
				this.GbConfig2.Visible = false;
				this.GbConfig3.Visible = false;
				this.GbConfig4.Visible = false;
			}

			if (FormMain.programuser == "service") {
				this.LbBaudrate.Visible = true;
				this.CbBaudrate.Visible = true;
				this.GbInitialization.Visible = true;
				this.groupBox5.Visible = true;
				this.ChangeFormSize(640, 480);
				this.PbMinSize.Visible = true;
			}
			if (FormMain.programuser == "user") {
				this.LbBaudrate.Visible = true;
				this.CbBaudrate.Visible = true;
				this.groupBox5.Visible = true;
				this.ChangeFormSize(640, 360);
				this.PbMinSize.Visible = true;
			}
		}

		/// <summary>
		/// Reads register 1 as the firmware number. A Bad read shows a message, marks the field red
		/// and returns early; readsettings still goes on with the next reads. Otherwise, values in
		/// fwlist turn green, and any other value raises a warning and shows red, but the form
		/// stays usable.
		/// </summary>
		private void readfirmware() {
			this.CreateAndRegisterVariables100(1, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			// Int64 narrowed to int; a 16-bit register value fits.
			int value = (int)this.m100Variables[0].GetInt64(0, out this.attributes, ValueTransformation.DisplayValue);
			if ((this.attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad) {
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				this.LbFirmware.Text = "Firmware: ";
				this.TbFirmwareHex.Text = "Read error!";
				this.TbFirmwareHex.BackColor = System.Drawing.Color.Red;
				return;
			}
			if (this.fwlist.Contains(value)) {
				this.TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
				this.toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
			} else {
				string message = "Unsupported version of firmware! Some functions may not be available.";
				string caption = "Unsupported version of firmware!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbFirmwareHex.BackColor = System.Drawing.Color.Red;
				this.toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
			}
			this.LbFirmware.Text = "Firmware: ";
			this.TbFirmwareHex.Text = System.Convert.ToString(value) + " (" + string.Format("{0:X}", value) + ")";
		}

		/// <summary>
		/// Closing stops polling, hands the station back to the transfer form through BlockRemove
		/// and deletes this station's table from FormMain.FormResume.
		/// </summary>
		private void Form200_FormClosed(object sender, FormClosedEventArgs e) {
			this.ReadingTimer.Enabled = false;
			this.frmTransfer.BlockRemove(this.realadresamoduluMW240);
			FormMW241_fw_0017.Popis newpopis = new FormMW241_fw_0017.Popis();
			newpopis.Remove(this.channel, this.realadresamoduluMW240);
		}

		/// <summary>
		/// Reads polled values from FormMain.Blocks rather than over the bus. Register 2 bit 0x100
		/// marks init, register 10 holds relay states, and register 12 holds input and latch
		/// states.
		/// </summary>
		private void tmTick_Tick(object sender, EventArgs e) {

			// Looks up register 2 in the cached blocks. If no block covers it, all values stay 0,
			// so the status reads Connected and the init label is hidden.
			FormMW241_fw_0017.Register Stavy = new FormMW241_fw_0017.Register(this.channel, this.realadresamoduluMW240, 2);
			// A new Popis each tick; it keeps nothing between ticks, and all results go into
			// FormMain.FormResume.
			FormMW241_fw_0017.Popis newpopis = new FormMW241_fw_0017.Popis();

			// ErrorValue comes from the matched block's error field; only 1 counts as
			// disconnected.
			if (Stavy.ErrorValue == 1) {
				this.toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
				this.toolStripStatusSTATUS.Text = "Disconnected!";
			} else {
				this.toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
				this.toolStripStatusSTATUS.Text = "Connected...";
			}

			// Like readaddress, this uses register 2 bit 0x100 for the init state.
			if ((Stavy.LongValue & 0x0100)==0) {
				this.toolStripStatusINIT.Visible = false;
			} else {
				this.toolStripStatusINIT.Visible = true;
			}

			// Reuses the same object, and Update keeps the previous values when no block covers
			// the register. Bits 0 and 1 of register 10 give relay 1 and 2, which the relay
			// buttons toggle through register 9.
			Stavy.Update(this.channel, this.realadresamoduluMW240, 10);
			if ((Stavy.LongValue & 0x0001) > 0) {
				this.BtRelay1.BackColor = System.Drawing.Color.LightGreen;
				// Column indexes 0 to 5 match the names in row 1 of the table from
				// createresumedata.
				newpopis.Update(this.channel, this.realadresamoduluMW240, "1", 0);
			} else {
				this.BtRelay1.BackColor = System.Drawing.Color.Empty;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "0", 0);
			}
			if ((Stavy.LongValue & 0x0002) > 0) {
				this.BtRelay2.BackColor = System.Drawing.Color.LightGreen;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "1", 1);
			} else {
				this.BtRelay2.BackColor = System.Drawing.Color.Empty;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "0", 1);
			}

			// In register 12, bits 0 and 1 are the inputs, and bits 0x100 and 0x200 are the
			// latches.
			Stavy.Update(this.channel, this.realadresamoduluMW240, 12);
			if ((Stavy.LongValue & 0x0001) > 0) {
				this.BtDI1.BackColor = System.Drawing.Color.LightGreen;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "1", 2);
			} else {
				this.BtDI1.BackColor = System.Drawing.Color.Empty;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "0", 2);
			}

			if ((Stavy.LongValue & 0x0002) > 0) {
				this.BtDI2.BackColor = System.Drawing.Color.LightGreen;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "1", 3);
			} else {
				this.BtDI2.BackColor = System.Drawing.Color.Empty;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "0", 3);
			}

			if((Stavy.LongValue & 0x0100) >0) {
				this.BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "1", 4);
			} else {
				this.BtLatchDI1.BackColor = System.Drawing.Color.Empty;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "0", 4);
			}
			if ((Stavy.LongValue & 0x0200) > 0) {
				this.BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "1", 5);
			} else {
				this.BtLatchDI2.BackColor = System.Drawing.Color.Empty;
				newpopis.Update(this.channel, this.realadresamoduluMW240, "0", 5);
			}
		}

		/// <summary>
		/// Initialization button handler. It writes 0x0010 to register 2 as a whole value, then
		/// reads register 2 back and treats bit 0x0400 as success, after which all settings are
		/// reloaded. The GetInt64 before the write only supplies the attributes that SetInt64Value
		/// needs; its value is replaced.
		/// </summary>
		private void button13_Click(object sender, EventArgs e) {
			this.textBox5.AppendText("");
			this.textBox5.AppendText("Initializating eeprom...\r\n");

			long i = 0x0010;//16

			// One registration serves the write; the read below registers again to get a fresh
			// item.
			this.CreateAndRegisterVariables(2);
			RuntimeValueAttributes attributes;
			long value = this.mStatus.GetInt64(0, out attributes, ValueTransformation.DisplayValue);
			value = i;
			this.mStatus.SetInt64Value(ValueSelection.OutputValue, value, attributes, ValueTransformation.DisplayValue);
			this.mDriver.WriteItem(this.mStatusItem);

			this.CreateAndRegisterVariables(2);
			this.mDriver.UpdateItem(this.mStatusItem);
			// The read-back uses the UserValue transformation and goes through a string before the
			// bit test.
			string x = this.mStatus.GetInt64(0, out attributes, ValueTransformation.UserValue).ToString();
			if ((System.Convert.ToInt32(x) & 0x0400) > 0) {
				this.readsettings();
				this.textBox5.AppendText("Initialization eeprom: OK!\r\n");
			} else {
				this.textBox5.AppendText("Initialization eeprom: Failed!\r\n");
			}
		}

		private void BtWriteAllToEeprom_Click(object sender, EventArgs e) {
			this.WriteAllToEeprom();
		}

		/// <summary>
		/// Stops polling, sets bit 0 of register 2 through SetMaskValue, then writes register 3 as
		/// the baud rate code in the high byte plus the new address in the low byte. Example: br =
		/// 13 and new address 5 give (13 &lt;&lt; 8) + 5 = 3333 (0x0D05). The timer is re-enabled
		/// before the message, which tells the user to reboot the controller so the new address and
		/// baud rate apply.
		/// </summary>
		private void WriteAllToEeprom() {
			this.ReadingTimer.Enabled = false;
			this.SetMaskValue(0x0001, 0x0001, 2);
			Monitor.Enter(this);
			this.CreateAndRegisterVariables(3);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes1;
			long value = this.mStatus.GetInt64(0, out attributes1, ValueTransformation.DisplayValue);
			// Convert.ToInt16 throws on non-numeric text; CbNewAddress_TextChanged keeps the box
			// numeric by resetting bad text to "1".
			value = (br << 8) + System.Convert.ToInt16(this.CbNewAddress.Text);
			this.mStatus.SetInt64Value(ValueSelection.OutputValue, value, attributes1, ValueTransformation.DisplayValue);
			this.mDriver.WriteItem(this.mStatusItem);
			Monitor.Exit(this);
			this.ReadingTimer.Enabled = true;
			string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			string caption = "Writing to EEPROM finished";
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result = MessageBox.Show(message, caption, buttons);
			this.ReadingTimer.Enabled = true;
		}

		/// <summary>
		/// Maps the choice onto register 8 bits 0x0001 (enable) and 0x0100 (value) for relay 1.
		/// None clears only the enable bit, Relay Off sets enable and clears value, and Relay On
		/// sets both. The three checks are independent ifs, and the text matches at most one.
		/// </summary>
		private void CbRelay1StartAction_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbRelay1StartAction.Text == "None") {
					this.SetMaskValue(0x0001, 0x0000, 8);
				} if (this.CbRelay1StartAction.Text == "Relay Off") {
					this.SetMaskValue(0x0101, 0x0001, 8);
				} if (this.CbRelay1StartAction.Text == "Relay On") {
					this.SetMaskValue(0x0101, 0x0101, 8);
				}
			}
		}

		/// <summary>
		/// Same scheme for relay 2 with bits 0x0002 and 0x0200.
		/// </summary>
		private void CbRelay2StartAction_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbRelay2StartAction.Text == "None") {
					this.SetMaskValue(0x0002, 0x0000, 8);
				} if (this.CbRelay2StartAction.Text == "Relay Off") {
					this.SetMaskValue(0x0202, 0x0002, 8);
				} if (this.CbRelay2StartAction.Text == "Relay On") {
					this.SetMaskValue(0x0202, 0x0202, 8);
				}
			}
		}

		/// <summary>
		/// Disposes the component container, which owns the timer and tooltip, before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (this.components != null) {
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated: creates and lays out the controls and wires every handler in this
		/// class to its event. It sets the timer interval to 500 ms and turns on KeyPreview, so
		/// Form200_KeyDown sees F1, F5 and F8 whatever control has focus.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMW241_fw_0017));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.LbRelay2 = new System.Windows.Forms.Label();
			this.LbRelay1 = new System.Windows.Forms.Label();
			this.BtRelay2 = new System.Windows.Forms.Button();
			this.BtRelay1 = new System.Windows.Forms.Button();
			this.PbMinSize = new System.Windows.Forms.PictureBox();
			this.PbMaxSize = new System.Windows.Forms.PictureBox();
			this.BtDI1 = new System.Windows.Forms.Button();
			this.BtDI2 = new System.Windows.Forms.Button();
			this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
			this.CbRelay1StartAction = new System.Windows.Forms.ComboBox();
			this.CbRelay2StartAction = new System.Windows.Forms.ComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.CbBaudrate = new System.Windows.Forms.ComboBox();
			this.CbNewAddress = new System.Windows.Forms.ComboBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.GbInitialization = new System.Windows.Forms.GroupBox();
			this.BtInicialization = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.TbAddress = new System.Windows.Forms.Label();
			this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
			this.TbFirmwareHex = new System.Windows.Forms.Label();
			this.LbModul = new System.Windows.Forms.Label();
			this.TbModulHexa = new System.Windows.Forms.Label();
			this.LbAddress = new System.Windows.Forms.Label();
			this.LbBaudrate = new System.Windows.Forms.Label();
			this.LbFirmware = new System.Windows.Forms.Label();
			this.LbNewAddress = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.CbToggleOutputDI2 = new System.Windows.Forms.ComboBox();
			this.CbToggleOutputDI1 = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label27 = new System.Windows.Forms.Label();
			this.CbTime = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.CbRelay1OfflineAction = new System.Windows.Forms.ComboBox();
			this.CbRelay2OfflineAction = new System.Windows.Forms.ComboBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.LbRelay4 = new System.Windows.Forms.Label();
			this.LbRelay3 = new System.Windows.Forms.Label();
			this.GbConfig1 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.GbConfig2 = new System.Windows.Forms.GroupBox();
			this.CbCopyInToOutEdgeDI1 = new System.Windows.Forms.ComboBox();
			this.CbCopyInToOutEdgeDI2 = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.GbConfig3 = new System.Windows.Forms.GroupBox();
			this.CbCopyInToOutLevelDI1 = new System.Windows.Forms.ComboBox();
			this.CbCopyInToOutLevelDI2 = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.GbConfig4 = new System.Windows.Forms.GroupBox();
			this.CbEdgeSettings = new System.Windows.Forms.ComboBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.CbLatchStateDI1 = new System.Windows.Forms.ComboBox();
			this.CbLatchStateDI2 = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.BtLatchDI2 = new System.Windows.Forms.Button();
			this.BtLatchDI1 = new System.Windows.Forms.Button();
			this.BtLatchDI2Zero = new System.Windows.Forms.Button();
			this.BtLatchDI1Zero = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageRelayAction = new System.Windows.Forms.TabPage();
			this.tabPageLatch = new System.Windows.Forms.TabPage();
			this.tabPageFunction = new System.Windows.Forms.TabPage();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.CbAllowFunction = new System.Windows.Forms.ComboBox();
			this.CbManualControl = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.CbStartAction = new System.Windows.Forms.ComboBox();
			this.TbWaitTimeUpDown = new System.Windows.Forms.TextBox();
			this.MoveShortTime = new System.Windows.Forms.TextBox();
			this.TbSwitchShortTime = new System.Windows.Forms.TextBox();
			this.TbWholePositionTime = new System.Windows.Forms.TextBox();
			this.TbRotationTime = new System.Windows.Forms.TextBox();
			this.TbPositionCommand = new System.Windows.Forms.TextBox();
			this.TbActualPosition = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.TbDownLongPushes = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.TbUpLongPushes = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.TbDownShortPushes = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.TbUpShortPushes = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
			this.GbInitialization.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.GbConfig1.SuspendLayout();
			this.GbConfig2.SuspendLayout();
			this.GbConfig3.SuspendLayout();
			this.GbConfig4.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageRelayAction.SuspendLayout();
			this.tabPageLatch.SuspendLayout();
			this.tabPageFunction.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.LbRelay2);
			this.groupBox1.Controls.Add(this.LbRelay1);
			this.groupBox1.Controls.Add(this.BtRelay2);
			this.groupBox1.Controls.Add(this.BtRelay1);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(159, 27);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(150, 102);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Digital outputs";
			// 
			// LbRelay2
			// 
			this.LbRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbRelay2.Location = new System.Drawing.Point(6, 40);
			this.LbRelay2.Name = "LbRelay2";
			this.LbRelay2.Size = new System.Drawing.Size(41, 13);
			this.LbRelay2.TabIndex = 0;
			this.LbRelay2.Text = "Relay2";
			// 
			// LbRelay1
			// 
			this.LbRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbRelay1.Location = new System.Drawing.Point(6, 19);
			this.LbRelay1.Name = "LbRelay1";
			this.LbRelay1.Size = new System.Drawing.Size(41, 13);
			this.LbRelay1.TabIndex = 0;
			this.LbRelay1.Text = "Relay1";
			// 
			// BtRelay2
			// 
			this.BtRelay2.BackColor = System.Drawing.SystemColors.Control;
			this.BtRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtRelay2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BtRelay2.Location = new System.Drawing.Point(74, 37);
			this.BtRelay2.Name = "BtRelay2";
			this.BtRelay2.Size = new System.Drawing.Size(70, 21);
			this.BtRelay2.TabIndex = 11;
			this.BtRelay2.Text = "Relay 2";
			this.toolTip1.SetToolTip(this.BtRelay2, "Switch relay");
			this.BtRelay2.UseVisualStyleBackColor = false;
			this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
			// 
			// BtRelay1
			// 
			this.BtRelay1.BackColor = System.Drawing.SystemColors.Control;
			this.BtRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtRelay1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BtRelay1.Location = new System.Drawing.Point(74, 16);
			this.BtRelay1.Name = "BtRelay1";
			this.BtRelay1.Size = new System.Drawing.Size(70, 21);
			this.BtRelay1.TabIndex = 10;
			this.BtRelay1.Text = "Relay 1";
			this.toolTip1.SetToolTip(this.BtRelay1, "Switch relay");
			this.BtRelay1.UseVisualStyleBackColor = false;
			this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
			// 
			// PbMinSize
			// 
			this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
			this.PbMinSize.Location = new System.Drawing.Point(127, 133);
			this.PbMinSize.Name = "PbMinSize";
			this.PbMinSize.Size = new System.Drawing.Size(21, 21);
			this.PbMinSize.TabIndex = 37;
			this.PbMinSize.TabStop = false;
			this.toolTip1.SetToolTip(this.PbMinSize, "Resize window");
			this.PbMinSize.Click += new System.EventHandler(this.BtMinSize_Click);
			// 
			// PbMaxSize
			// 
			this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
			this.PbMaxSize.Location = new System.Drawing.Point(127, 133);
			this.PbMaxSize.Name = "PbMaxSize";
			this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
			this.PbMaxSize.TabIndex = 37;
			this.PbMaxSize.TabStop = false;
			this.toolTip1.SetToolTip(this.PbMaxSize, "Resize window");
			this.PbMaxSize.Click += new System.EventHandler(this.BtMaxSize_Click);
			// 
			// BtDI1
			// 
			this.BtDI1.BackColor = System.Drawing.SystemColors.Control;
			this.BtDI1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtDI1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BtDI1.Location = new System.Drawing.Point(74, 21);
			this.BtDI1.Name = "BtDI1";
			this.BtDI1.Size = new System.Drawing.Size(70, 21);
			this.BtDI1.TabIndex = 12;
			this.BtDI1.Text = "DI1";
			this.toolTip1.SetToolTip(this.BtDI1, "DI1");
			this.BtDI1.UseVisualStyleBackColor = false;
			// 
			// BtDI2
			// 
			this.BtDI2.BackColor = System.Drawing.SystemColors.Control;
			this.BtDI2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtDI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtDI2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BtDI2.Location = new System.Drawing.Point(74, 42);
			this.BtDI2.Name = "BtDI2";
			this.BtDI2.Size = new System.Drawing.Size(70, 21);
			this.BtDI2.TabIndex = 13;
			this.BtDI2.Text = "DI2";
			this.toolTip1.SetToolTip(this.BtDI2, "DI2");
			this.BtDI2.UseVisualStyleBackColor = false;
			// 
			// ReadingTimer
			// 
			this.ReadingTimer.Interval = 500;
			this.ReadingTimer.Tick += new System.EventHandler(this.tmTick_Tick);
			// 
			// CbRelay1StartAction
			// 
			this.CbRelay1StartAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbRelay1StartAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbRelay1StartAction.FormattingEnabled = true;
			this.CbRelay1StartAction.Items.AddRange(new object[] {
			"None",
			"Relay Off",
			"Relay On"});
			this.CbRelay1StartAction.Location = new System.Drawing.Point(74, 17);
			this.CbRelay1StartAction.Name = "CbRelay1StartAction";
			this.CbRelay1StartAction.Size = new System.Drawing.Size(70, 21);
			this.CbRelay1StartAction.TabIndex = 26;
			this.toolTip1.SetToolTip(this.CbRelay1StartAction, "Start action");
			this.CbRelay1StartAction.SelectedIndexChanged += new System.EventHandler(this.CbRelay1StartAction_SelectedIndexChanged);
			// 
			// CbRelay2StartAction
			// 
			this.CbRelay2StartAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbRelay2StartAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbRelay2StartAction.FormattingEnabled = true;
			this.CbRelay2StartAction.Items.AddRange(new object[] {
			"None",
			"Relay Off",
			"Relay On"});
			this.CbRelay2StartAction.Location = new System.Drawing.Point(74, 38);
			this.CbRelay2StartAction.Name = "CbRelay2StartAction";
			this.CbRelay2StartAction.Size = new System.Drawing.Size(70, 21);
			this.CbRelay2StartAction.TabIndex = 27;
			this.toolTip1.SetToolTip(this.CbRelay2StartAction, "Start action");
			this.CbRelay2StartAction.SelectedIndexChanged += new System.EventHandler(this.CbRelay2StartAction_SelectedIndexChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 200;
			this.toolTip1.AutoPopDelay = 4000;
			this.toolTip1.InitialDelay = 200;
			this.toolTip1.ReshowDelay = 40;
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
			this.toolTip1.SetToolTip(this.CbBaudrate, "Numbers (1200,2400,4800,9600,19200)");
			this.CbBaudrate.Visible = false;
			this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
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
			this.CbNewAddress.Location = new System.Drawing.Point(76, 82);
			this.CbNewAddress.Name = "CbNewAddress";
			this.CbNewAddress.Size = new System.Drawing.Size(69, 21);
			this.CbNewAddress.TabIndex = 18;
			this.CbNewAddress.Text = "1";
			this.toolTip1.SetToolTip(this.CbNewAddress, "Number (1-255)");
			this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
			this.CbNewAddress.TextChanged += new System.EventHandler(this.CbNewAddress_TextChanged);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// textBox5
			// 
			this.textBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.textBox5.Location = new System.Drawing.Point(6, 19);
			this.textBox5.Multiline = true;
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(475, 85);
			this.textBox5.TabIndex = 0;
			// 
			// GbInitialization
			// 
			this.GbInitialization.Controls.Add(this.BtInicialization);
			this.GbInitialization.Controls.Add(this.textBox5);
			this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.GbInitialization.Location = new System.Drawing.Point(3, 297);
			this.GbInitialization.Name = "GbInitialization";
			this.GbInitialization.Size = new System.Drawing.Size(637, 110);
			this.GbInitialization.TabIndex = 5;
			this.GbInitialization.TabStop = false;
			this.GbInitialization.Text = "Initialization";
			this.GbInitialization.Visible = false;
			// 
			// BtInicialization
			// 
			this.BtInicialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtInicialization.Location = new System.Drawing.Point(487, 81);
			this.BtInicialization.Name = "BtInicialization";
			this.BtInicialization.Size = new System.Drawing.Size(144, 23);
			this.BtInicialization.TabIndex = 35;
			this.BtInicialization.Text = "Initialization";
			this.BtInicialization.UseVisualStyleBackColor = true;
			this.BtInicialization.Click += new System.EventHandler(this.button13_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.TbAddress);
			this.groupBox4.Controls.Add(this.BtWriteAllToEeprom);
			this.groupBox4.Controls.Add(this.TbFirmwareHex);
			this.groupBox4.Controls.Add(this.LbModul);
			this.groupBox4.Controls.Add(this.TbModulHexa);
			this.groupBox4.Controls.Add(this.CbBaudrate);
			this.groupBox4.Controls.Add(this.LbAddress);
			this.groupBox4.Controls.Add(this.LbBaudrate);
			this.groupBox4.Controls.Add(this.LbFirmware);
			this.groupBox4.Controls.Add(this.CbNewAddress);
			this.groupBox4.Controls.Add(this.LbNewAddress);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox4.Location = new System.Drawing.Point(3, 27);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(150, 264);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Settings";
			// 
			// TbAddress
			// 
			this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TbAddress.Location = new System.Drawing.Point(75, 59);
			this.TbAddress.Name = "TbAddress";
			this.TbAddress.Size = new System.Drawing.Size(69, 21);
			this.TbAddress.TabIndex = 163;
			this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// TbFirmwareHex
			// 
			this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
			this.TbFirmwareHex.Name = "TbFirmwareHex";
			this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
			this.TbFirmwareHex.TabIndex = 162;
			this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbModul
			// 
			this.LbModul.AutoSize = true;
			this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LbModul.Location = new System.Drawing.Point(6, 17);
			this.LbModul.Name = "LbModul";
			this.LbModul.Size = new System.Drawing.Size(45, 13);
			this.LbModul.TabIndex = 0;
			this.LbModul.Text = "Module:";
			// 
			// TbModulHexa
			// 
			this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
			this.TbModulHexa.Name = "TbModulHexa";
			this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
			this.TbModulHexa.TabIndex = 161;
			this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.LbFirmware.Location = new System.Drawing.Point(6, 40);
			this.LbFirmware.Name = "LbFirmware";
			this.LbFirmware.Size = new System.Drawing.Size(52, 13);
			this.LbFirmware.TabIndex = 0;
			this.LbFirmware.Text = "Firmware:";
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
			// groupBox5
			// 
			this.groupBox5.BackColor = System.Drawing.Color.Transparent;
			this.groupBox5.Controls.Add(this.label13);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Controls.Add(this.CbRelay1StartAction);
			this.groupBox5.Controls.Add(this.CbRelay2StartAction);
			this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox5.Location = new System.Drawing.Point(6, 6);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(150, 102);
			this.groupBox5.TabIndex = 4;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Start action";
			this.groupBox5.Visible = false;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label13.Location = new System.Drawing.Point(5, 20);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(43, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "Relay 1";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label14.Location = new System.Drawing.Point(5, 41);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(43, 13);
			this.label14.TabIndex = 0;
			this.label14.Text = "Relay 2";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mainToolStripMenuItem,
			this.toolsToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(644, 25);
			this.menuStrip1.TabIndex = 118;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mainToolStripMenuItem
			// 
			this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.refreshToolStripMenuItem,
			this.writeAllToEepromToolStripMenuItem,
			this.closeToolStripMenuItem});
			this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
			this.mainToolStripMenuItem.Size = new System.Drawing.Size(49, 21);
			this.mainToolStripMenuItem.Text = "Main";
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
			this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Size = new System.Drawing.Size(219, 26);
			this.refreshToolStripMenuItem.Text = "Refresh (F5)";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// writeAllToEepromToolStripMenuItem
			// 
			this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
			this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
			this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(219, 26);
			this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom (F8)";
			this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
			this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(219, 26);
			this.closeToolStripMenuItem.Text = "Close (Alt+F4)";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.graphToolStripMenuItem,
			this.createRegisterFileToolStripMenuItem,
			this.openSettingFileToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(52, 21);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// graphToolStripMenuItem
			// 
			this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
			this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
			this.graphToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
			this.graphToolStripMenuItem.Text = "Chart";
			this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
			// 
			// createRegisterFileToolStripMenuItem
			// 
			this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
			this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
			this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
			this.createRegisterFileToolStripMenuItem.Text = "Create register list";
			this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
			// 
			// openSettingFileToolStripMenuItem
			// 
			this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
			this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
			this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
			this.openSettingFileToolStripMenuItem.Text = "Open register list";
			this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusSTATUS,
			this.toolStripStatusINIT,
			this.toolStripProgressBar1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 417);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(644, 25);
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
			// toolStripStatusINIT
			// 
			this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
			this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripStatusINIT.Name = "toolStripStatusINIT";
			this.toolStripStatusINIT.Size = new System.Drawing.Size(45, 20);
			this.toolStripStatusINIT.Text = "Init";
			this.toolStripStatusINIT.Visible = false;
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Maximum = 12;
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
			this.toolStripProgressBar1.Visible = false;
			// 
			// CbToggleOutputDI2
			// 
			this.CbToggleOutputDI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbToggleOutputDI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbToggleOutputDI2.FormattingEnabled = true;
			this.CbToggleOutputDI2.Items.AddRange(new object[] {
			"None",
			"Relay2 On",
			"Relay1 On",
			"Relay1+Relay2 On "});
			this.CbToggleOutputDI2.Location = new System.Drawing.Point(44, 64);
			this.CbToggleOutputDI2.Name = "CbToggleOutputDI2";
			this.CbToggleOutputDI2.Size = new System.Drawing.Size(100, 21);
			this.CbToggleOutputDI2.TabIndex = 23;
			this.CbToggleOutputDI2.SelectedIndexChanged += new System.EventHandler(this.CbToggleOutputDI2_SelectedIndexChanged);
			// 
			// CbToggleOutputDI1
			// 
			this.CbToggleOutputDI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbToggleOutputDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbToggleOutputDI1.FormattingEnabled = true;
			this.CbToggleOutputDI1.Items.AddRange(new object[] {
			"None",
			"Relay1 On",
			"Relay2 On",
			"Relay1+Relay2 On "});
			this.CbToggleOutputDI1.Location = new System.Drawing.Point(44, 43);
			this.CbToggleOutputDI1.Name = "CbToggleOutputDI1";
			this.CbToggleOutputDI1.Size = new System.Drawing.Size(100, 21);
			this.CbToggleOutputDI1.TabIndex = 22;
			this.CbToggleOutputDI1.SelectedIndexChanged += new System.EventHandler(this.CbToggleOutputDI1_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.label27);
			this.groupBox2.Controls.Add(this.CbTime);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.CbRelay1OfflineAction);
			this.groupBox2.Controls.Add(this.CbRelay2OfflineAction);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox2.Location = new System.Drawing.Point(162, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(150, 102);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Offline action";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label27.Location = new System.Drawing.Point(5, 65);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(30, 13);
			this.label27.TabIndex = 41;
			this.label27.Text = "Time";
			// 
			// CbTime
			// 
			this.CbTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbTime.FormattingEnabled = true;
			this.CbTime.Items.AddRange(new object[] {
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10"});
			this.CbTime.Location = new System.Drawing.Point(74, 62);
			this.CbTime.Name = "CbTime";
			this.CbTime.Size = new System.Drawing.Size(70, 21);
			this.CbTime.TabIndex = 42;
			this.CbTime.TextChanged += new System.EventHandler(this.CbTime_TextChanged);
			this.CbTime.Enter += new System.EventHandler(this.CbTime_Enter);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(5, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Relay 1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new System.Drawing.Point(5, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Relay 2";
			// 
			// CbRelay1OfflineAction
			// 
			this.CbRelay1OfflineAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbRelay1OfflineAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbRelay1OfflineAction.FormattingEnabled = true;
			this.CbRelay1OfflineAction.Items.AddRange(new object[] {
			"None",
			"Relay Off",
			"Relay On"});
			this.CbRelay1OfflineAction.Location = new System.Drawing.Point(74, 17);
			this.CbRelay1OfflineAction.Name = "CbRelay1OfflineAction";
			this.CbRelay1OfflineAction.Size = new System.Drawing.Size(70, 21);
			this.CbRelay1OfflineAction.TabIndex = 26;
			this.CbRelay1OfflineAction.SelectedIndexChanged += new System.EventHandler(this.CbRelay1OfflineAction_SelectedIndexChanged);
			// 
			// CbRelay2OfflineAction
			// 
			this.CbRelay2OfflineAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbRelay2OfflineAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbRelay2OfflineAction.FormattingEnabled = true;
			this.CbRelay2OfflineAction.Items.AddRange(new object[] {
			"None",
			"Relay Off",
			"Relay On"});
			this.CbRelay2OfflineAction.Location = new System.Drawing.Point(74, 38);
			this.CbRelay2OfflineAction.Name = "CbRelay2OfflineAction";
			this.CbRelay2OfflineAction.Size = new System.Drawing.Size(70, 21);
			this.CbRelay2OfflineAction.TabIndex = 27;
			this.CbRelay2OfflineAction.SelectedIndexChanged += new System.EventHandler(this.CbRelay2OfflineAction_SelectedIndexChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.BackColor = System.Drawing.Color.Transparent;
			this.groupBox6.Controls.Add(this.PbMinSize);
			this.groupBox6.Controls.Add(this.PbMaxSize);
			this.groupBox6.Controls.Add(this.BtDI1);
			this.groupBox6.Controls.Add(this.BtDI2);
			this.groupBox6.Controls.Add(this.LbRelay4);
			this.groupBox6.Controls.Add(this.LbRelay3);
			this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox6.Location = new System.Drawing.Point(159, 135);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(150, 156);
			this.groupBox6.TabIndex = 120;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Digital inputs";
			// 
			// LbRelay4
			// 
			this.LbRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbRelay4.Location = new System.Drawing.Point(6, 45);
			this.LbRelay4.Name = "LbRelay4";
			this.LbRelay4.Size = new System.Drawing.Size(41, 13);
			this.LbRelay4.TabIndex = 0;
			this.LbRelay4.Text = "DI2";
			// 
			// LbRelay3
			// 
			this.LbRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbRelay3.Location = new System.Drawing.Point(6, 24);
			this.LbRelay3.Name = "LbRelay3";
			this.LbRelay3.Size = new System.Drawing.Size(41, 13);
			this.LbRelay3.TabIndex = 0;
			this.LbRelay3.Text = "DI1";
			// 
			// GbConfig1
			// 
			this.GbConfig1.BackColor = System.Drawing.Color.Transparent;
			this.GbConfig1.Controls.Add(this.CbToggleOutputDI1);
			this.GbConfig1.Controls.Add(this.CbToggleOutputDI2);
			this.GbConfig1.Controls.Add(this.label6);
			this.GbConfig1.Controls.Add(this.label5);
			this.GbConfig1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.GbConfig1.Location = new System.Drawing.Point(3, 5);
			this.GbConfig1.Name = "GbConfig1";
			this.GbConfig1.Size = new System.Drawing.Size(150, 102);
			this.GbConfig1.TabIndex = 121;
			this.GbConfig1.TabStop = false;
			this.GbConfig1.Text = "Toggle output if rising or falling edge at input";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label6.Location = new System.Drawing.Point(5, 67);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(25, 14);
			this.label6.TabIndex = 0;
			this.label6.Text = "DI2";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label5.Location = new System.Drawing.Point(5, 46);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(25, 14);
			this.label5.TabIndex = 0;
			this.label5.Text = "DI1";
			// 
			// GbConfig2
			// 
			this.GbConfig2.BackColor = System.Drawing.Color.Transparent;
			this.GbConfig2.Controls.Add(this.CbCopyInToOutEdgeDI1);
			this.GbConfig2.Controls.Add(this.CbCopyInToOutEdgeDI2);
			this.GbConfig2.Controls.Add(this.label8);
			this.GbConfig2.Controls.Add(this.label7);
			this.GbConfig2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.GbConfig2.Location = new System.Drawing.Point(159, 5);
			this.GbConfig2.Name = "GbConfig2";
			this.GbConfig2.Size = new System.Drawing.Size(150, 102);
			this.GbConfig2.TabIndex = 121;
			this.GbConfig2.TabStop = false;
			this.GbConfig2.Text = "Copy input to output (edge/driven)";
			// 
			// CbCopyInToOutEdgeDI1
			// 
			this.CbCopyInToOutEdgeDI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbCopyInToOutEdgeDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbCopyInToOutEdgeDI1.FormattingEnabled = true;
			this.CbCopyInToOutEdgeDI1.Items.AddRange(new object[] {
			"None",
			"Relay1 On",
			"Relay2 On",
			"Relay1+Relay2 On "});
			this.CbCopyInToOutEdgeDI1.Location = new System.Drawing.Point(44, 43);
			this.CbCopyInToOutEdgeDI1.Name = "CbCopyInToOutEdgeDI1";
			this.CbCopyInToOutEdgeDI1.Size = new System.Drawing.Size(100, 21);
			this.CbCopyInToOutEdgeDI1.TabIndex = 22;
			this.CbCopyInToOutEdgeDI1.SelectedIndexChanged += new System.EventHandler(this.CbCopyINToOUTDI1_SelectedIndexChanged);
			// 
			// CbCopyInToOutEdgeDI2
			// 
			this.CbCopyInToOutEdgeDI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbCopyInToOutEdgeDI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbCopyInToOutEdgeDI2.FormattingEnabled = true;
			this.CbCopyInToOutEdgeDI2.Items.AddRange(new object[] {
			"None",
			"Relay2 On",
			"Relay1 On",
			"Relay1+Relay2 On "});
			this.CbCopyInToOutEdgeDI2.Location = new System.Drawing.Point(44, 64);
			this.CbCopyInToOutEdgeDI2.Name = "CbCopyInToOutEdgeDI2";
			this.CbCopyInToOutEdgeDI2.Size = new System.Drawing.Size(100, 21);
			this.CbCopyInToOutEdgeDI2.TabIndex = 23;
			this.CbCopyInToOutEdgeDI2.SelectedIndexChanged += new System.EventHandler(this.CbCopyINToOUTDI2_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label8.Location = new System.Drawing.Point(6, 67);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(25, 14);
			this.label8.TabIndex = 0;
			this.label8.Text = "DI2";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label7.Location = new System.Drawing.Point(6, 46);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(25, 14);
			this.label7.TabIndex = 0;
			this.label7.Text = "DI1";
			// 
			// GbConfig3
			// 
			this.GbConfig3.BackColor = System.Drawing.Color.Transparent;
			this.GbConfig3.Controls.Add(this.CbCopyInToOutLevelDI1);
			this.GbConfig3.Controls.Add(this.CbCopyInToOutLevelDI2);
			this.GbConfig3.Controls.Add(this.label10);
			this.GbConfig3.Controls.Add(this.label9);
			this.GbConfig3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.GbConfig3.Location = new System.Drawing.Point(3, 113);
			this.GbConfig3.Name = "GbConfig3";
			this.GbConfig3.Size = new System.Drawing.Size(150, 102);
			this.GbConfig3.TabIndex = 121;
			this.GbConfig3.TabStop = false;
			this.GbConfig3.Text = "Copy input to output (level driven)";
			// 
			// CbCopyInToOutLevelDI1
			// 
			this.CbCopyInToOutLevelDI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbCopyInToOutLevelDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbCopyInToOutLevelDI1.FormattingEnabled = true;
			this.CbCopyInToOutLevelDI1.Items.AddRange(new object[] {
			"None",
			"Relay1 On",
			"Relay2 On",
			"Relay1+Relay2 On "});
			this.CbCopyInToOutLevelDI1.Location = new System.Drawing.Point(42, 43);
			this.CbCopyInToOutLevelDI1.Name = "CbCopyInToOutLevelDI1";
			this.CbCopyInToOutLevelDI1.Size = new System.Drawing.Size(100, 21);
			this.CbCopyInToOutLevelDI1.TabIndex = 22;
			this.CbCopyInToOutLevelDI1.SelectedIndexChanged += new System.EventHandler(this.CbCopyInToOutLevelDI1_SelectedIndexChanged);
			// 
			// CbCopyInToOutLevelDI2
			// 
			this.CbCopyInToOutLevelDI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbCopyInToOutLevelDI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbCopyInToOutLevelDI2.FormattingEnabled = true;
			this.CbCopyInToOutLevelDI2.Items.AddRange(new object[] {
			"None",
			"Relay2 On",
			"Relay1 On",
			"Relay1+Relay2 On "});
			this.CbCopyInToOutLevelDI2.Location = new System.Drawing.Point(42, 64);
			this.CbCopyInToOutLevelDI2.Name = "CbCopyInToOutLevelDI2";
			this.CbCopyInToOutLevelDI2.Size = new System.Drawing.Size(100, 21);
			this.CbCopyInToOutLevelDI2.TabIndex = 23;
			this.CbCopyInToOutLevelDI2.SelectedIndexChanged += new System.EventHandler(this.CbCopyInToOutLevelDI2_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label10.Location = new System.Drawing.Point(6, 67);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(25, 14);
			this.label10.TabIndex = 0;
			this.label10.Text = "DI2";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label9.Location = new System.Drawing.Point(6, 46);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(25, 14);
			this.label9.TabIndex = 0;
			this.label9.Text = "DI1";
			// 
			// GbConfig4
			// 
			this.GbConfig4.BackColor = System.Drawing.Color.Transparent;
			this.GbConfig4.Controls.Add(this.CbEdgeSettings);
			this.GbConfig4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.GbConfig4.Location = new System.Drawing.Point(159, 115);
			this.GbConfig4.Name = "GbConfig4";
			this.GbConfig4.Size = new System.Drawing.Size(150, 102);
			this.GbConfig4.TabIndex = 121;
			this.GbConfig4.TabStop = false;
			this.GbConfig4.Text = "Edge settings";
			// 
			// CbEdgeSettings
			// 
			this.CbEdgeSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbEdgeSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbEdgeSettings.FormattingEnabled = true;
			this.CbEdgeSettings.Items.AddRange(new object[] {
			"Rising edge",
			"Falling edge"});
			this.CbEdgeSettings.Location = new System.Drawing.Point(10, 41);
			this.CbEdgeSettings.Name = "CbEdgeSettings";
			this.CbEdgeSettings.Size = new System.Drawing.Size(134, 21);
			this.CbEdgeSettings.TabIndex = 22;
			this.CbEdgeSettings.SelectedIndexChanged += new System.EventHandler(this.CbEdgeSettings_SelectedIndexChanged);
			// 
			// groupBox11
			// 
			this.groupBox11.BackColor = System.Drawing.Color.Transparent;
			this.groupBox11.Controls.Add(this.CbLatchStateDI1);
			this.groupBox11.Controls.Add(this.CbLatchStateDI2);
			this.groupBox11.Controls.Add(this.label20);
			this.groupBox11.Controls.Add(this.label15);
			this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox11.Location = new System.Drawing.Point(162, 6);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(150, 102);
			this.groupBox11.TabIndex = 123;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Latch state";
			// 
			// CbLatchStateDI1
			// 
			this.CbLatchStateDI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbLatchStateDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbLatchStateDI1.FormattingEnabled = true;
			this.CbLatchStateDI1.Items.AddRange(new object[] {
			"Disabled",
			"Log(0)",
			"Log(1)"});
			this.CbLatchStateDI1.Location = new System.Drawing.Point(79, 22);
			this.CbLatchStateDI1.Name = "CbLatchStateDI1";
			this.CbLatchStateDI1.Size = new System.Drawing.Size(65, 21);
			this.CbLatchStateDI1.TabIndex = 30;
			this.CbLatchStateDI1.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI1_SelectedIndexChanged);
			// 
			// CbLatchStateDI2
			// 
			this.CbLatchStateDI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbLatchStateDI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbLatchStateDI2.FormattingEnabled = true;
			this.CbLatchStateDI2.Items.AddRange(new object[] {
			"Disabled",
			"Log(0)",
			"Log(1)"});
			this.CbLatchStateDI2.Location = new System.Drawing.Point(79, 43);
			this.CbLatchStateDI2.Name = "CbLatchStateDI2";
			this.CbLatchStateDI2.Size = new System.Drawing.Size(65, 21);
			this.CbLatchStateDI2.TabIndex = 31;
			this.CbLatchStateDI2.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateDI2_SelectedIndexChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label20.Location = new System.Drawing.Point(7, 25);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(24, 13);
			this.label20.TabIndex = 0;
			this.label20.Text = "DI1";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label15.Location = new System.Drawing.Point(7, 46);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(24, 13);
			this.label15.TabIndex = 0;
			this.label15.Text = "DI2";
			// 
			// groupBox12
			// 
			this.groupBox12.BackColor = System.Drawing.Color.Transparent;
			this.groupBox12.Controls.Add(this.BtLatchDI2);
			this.groupBox12.Controls.Add(this.BtLatchDI1);
			this.groupBox12.Controls.Add(this.BtLatchDI2Zero);
			this.groupBox12.Controls.Add(this.BtLatchDI1Zero);
			this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox12.Location = new System.Drawing.Point(6, 6);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(150, 102);
			this.groupBox12.TabIndex = 122;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Latch";
			// 
			// BtLatchDI2
			// 
			this.BtLatchDI2.Enabled = false;
			this.BtLatchDI2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtLatchDI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtLatchDI2.Location = new System.Drawing.Point(9, 41);
			this.BtLatchDI2.Name = "BtLatchDI2";
			this.BtLatchDI2.Size = new System.Drawing.Size(65, 21);
			this.BtLatchDI2.TabIndex = 0;
			this.BtLatchDI2.Text = "LDI2";
			this.BtLatchDI2.UseVisualStyleBackColor = true;
			// 
			// BtLatchDI1
			// 
			this.BtLatchDI1.Enabled = false;
			this.BtLatchDI1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtLatchDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtLatchDI1.Location = new System.Drawing.Point(9, 20);
			this.BtLatchDI1.Name = "BtLatchDI1";
			this.BtLatchDI1.Size = new System.Drawing.Size(65, 21);
			this.BtLatchDI1.TabIndex = 0;
			this.BtLatchDI1.Text = "LDI1";
			this.BtLatchDI1.UseVisualStyleBackColor = true;
			// 
			// BtLatchDI2Zero
			// 
			this.BtLatchDI2Zero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtLatchDI2Zero.Location = new System.Drawing.Point(80, 42);
			this.BtLatchDI2Zero.Name = "BtLatchDI2Zero";
			this.BtLatchDI2Zero.Size = new System.Drawing.Size(65, 20);
			this.BtLatchDI2Zero.TabIndex = 23;
			this.BtLatchDI2Zero.Text = "Zero";
			this.BtLatchDI2Zero.UseVisualStyleBackColor = true;
			this.BtLatchDI2Zero.Click += new System.EventHandler(this.BtLatchDI2Zero_Click);
			// 
			// BtLatchDI1Zero
			// 
			this.BtLatchDI1Zero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtLatchDI1Zero.Location = new System.Drawing.Point(80, 21);
			this.BtLatchDI1Zero.Name = "BtLatchDI1Zero";
			this.BtLatchDI1Zero.Size = new System.Drawing.Size(65, 20);
			this.BtLatchDI1Zero.TabIndex = 22;
			this.BtLatchDI1Zero.Text = "Zero";
			this.BtLatchDI1Zero.UseVisualStyleBackColor = true;
			this.BtLatchDI1Zero.Click += new System.EventHandler(this.BtLatchDI1Zero_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageRelayAction);
			this.tabControl1.Controls.Add(this.tabPageLatch);
			this.tabControl1.Controls.Add(this.tabPageFunction);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(315, 27);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(325, 264);
			this.tabControl1.TabIndex = 124;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPageRelayAction
			// 
			this.tabPageRelayAction.Controls.Add(this.groupBox5);
			this.tabPageRelayAction.Controls.Add(this.groupBox2);
			this.tabPageRelayAction.Location = new System.Drawing.Point(4, 22);
			this.tabPageRelayAction.Name = "tabPageRelayAction";
			this.tabPageRelayAction.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRelayAction.Size = new System.Drawing.Size(317, 238);
			this.tabPageRelayAction.TabIndex = 0;
			this.tabPageRelayAction.Text = "Relay action";
			this.tabPageRelayAction.UseVisualStyleBackColor = true;
			// 
			// tabPageLatch
			// 
			this.tabPageLatch.Controls.Add(this.groupBox12);
			this.tabPageLatch.Controls.Add(this.groupBox11);
			this.tabPageLatch.Location = new System.Drawing.Point(4, 22);
			this.tabPageLatch.Name = "tabPageLatch";
			this.tabPageLatch.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLatch.Size = new System.Drawing.Size(317, 238);
			this.tabPageLatch.TabIndex = 1;
			this.tabPageLatch.Text = "Latch";
			this.tabPageLatch.UseVisualStyleBackColor = true;
			// 
			// tabPageFunction
			// 
			this.tabPageFunction.Controls.Add(this.GbConfig1);
			this.tabPageFunction.Controls.Add(this.GbConfig2);
			this.tabPageFunction.Controls.Add(this.GbConfig3);
			this.tabPageFunction.Controls.Add(this.GbConfig4);
			this.tabPageFunction.Location = new System.Drawing.Point(4, 22);
			this.tabPageFunction.Name = "tabPageFunction";
			this.tabPageFunction.Size = new System.Drawing.Size(317, 238);
			this.tabPageFunction.TabIndex = 2;
			this.tabPageFunction.Text = "Function";
			this.tabPageFunction.UseVisualStyleBackColor = true;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label32);
			this.tabPage1.Controls.Add(this.label31);
			this.tabPage1.Controls.Add(this.label30);
			this.tabPage1.Controls.Add(this.label33);
			this.tabPage1.Controls.Add(this.label29);
			this.tabPage1.Controls.Add(this.label28);
			this.tabPage1.Controls.Add(this.CbAllowFunction);
			this.tabPage1.Controls.Add(this.CbManualControl);
			this.tabPage1.Controls.Add(this.label18);
			this.tabPage1.Controls.Add(this.CbStartAction);
			this.tabPage1.Controls.Add(this.TbWaitTimeUpDown);
			this.tabPage1.Controls.Add(this.MoveShortTime);
			this.tabPage1.Controls.Add(this.TbSwitchShortTime);
			this.tabPage1.Controls.Add(this.TbWholePositionTime);
			this.tabPage1.Controls.Add(this.TbRotationTime);
			this.tabPage1.Controls.Add(this.TbPositionCommand);
			this.tabPage1.Controls.Add(this.TbActualPosition);
			this.tabPage1.Controls.Add(this.label24);
			this.tabPage1.Controls.Add(this.TbDownLongPushes);
			this.tabPage1.Controls.Add(this.label23);
			this.tabPage1.Controls.Add(this.label22);
			this.tabPage1.Controls.Add(this.TbUpLongPushes);
			this.tabPage1.Controls.Add(this.label21);
			this.tabPage1.Controls.Add(this.TbDownShortPushes);
			this.tabPage1.Controls.Add(this.label19);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Controls.Add(this.TbUpShortPushes);
			this.tabPage1.Controls.Add(this.label16);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.label26);
			this.tabPage1.Controls.Add(this.label25);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(317, 238);
			this.tabPage1.TabIndex = 3;
			this.tabPage1.Text = "Sun blind";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(299, 156);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(12, 13);
			this.label32.TabIndex = 6;
			this.label32.Text = "s";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(299, 138);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(12, 13);
			this.label31.TabIndex = 6;
			this.label31.Text = "s";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(299, 116);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(12, 13);
			this.label30.TabIndex = 6;
			this.label30.Text = "s";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(298, 77);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(15, 13);
			this.label33.TabIndex = 6;
			this.label33.Text = "%";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(299, 98);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(12, 13);
			this.label29.TabIndex = 6;
			this.label29.Text = "s";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(299, 176);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(12, 13);
			this.label28.TabIndex = 6;
			this.label28.Text = "s";
			// 
			// CbAllowFunction
			// 
			this.CbAllowFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbAllowFunction.FormattingEnabled = true;
			this.CbAllowFunction.Items.AddRange(new object[] {
			"Enable",
			"Disable"});
			this.CbAllowFunction.Location = new System.Drawing.Point(249, 10);
			this.CbAllowFunction.Name = "CbAllowFunction";
			this.CbAllowFunction.Size = new System.Drawing.Size(64, 21);
			this.CbAllowFunction.TabIndex = 5;
			this.CbAllowFunction.SelectedIndexChanged += new System.EventHandler(this.CbAllowFunction_SelectedIndexChanged);
			// 
			// CbManualControl
			// 
			this.CbManualControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbManualControl.FormattingEnabled = true;
			this.CbManualControl.Items.AddRange(new object[] {
			"User",
			"Remote"});
			this.CbManualControl.Location = new System.Drawing.Point(249, 31);
			this.CbManualControl.Name = "CbManualControl";
			this.CbManualControl.Size = new System.Drawing.Size(64, 21);
			this.CbManualControl.TabIndex = 5;
			this.CbManualControl.SelectedIndexChanged += new System.EventHandler(this.CbManualControl_SelectedIndexChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label18.Location = new System.Drawing.Point(151, 55);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(61, 13);
			this.label18.TabIndex = 4;
			this.label18.Text = "Start action";
			// 
			// CbStartAction
			// 
			this.CbStartAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbStartAction.FormattingEnabled = true;
			this.CbStartAction.Items.AddRange(new object[] {
			"None",
			"Up",
			"Down"});
			this.CbStartAction.Location = new System.Drawing.Point(249, 52);
			this.CbStartAction.Name = "CbStartAction";
			this.CbStartAction.Size = new System.Drawing.Size(64, 21);
			this.CbStartAction.TabIndex = 3;
			this.CbStartAction.SelectedIndexChanged += new System.EventHandler(this.CbStartAction_SelectedIndexChanged);
			// 
			// TbWaitTimeUpDown
			// 
			this.TbWaitTimeUpDown.Location = new System.Drawing.Point(249, 173);
			this.TbWaitTimeUpDown.Name = "TbWaitTimeUpDown";
			this.TbWaitTimeUpDown.Size = new System.Drawing.Size(47, 20);
			this.TbWaitTimeUpDown.TabIndex = 1;
			this.TbWaitTimeUpDown.Enter += new System.EventHandler(this.TbWaitTimeUpDown_Enter);
			this.TbWaitTimeUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbWaitTimeUpDown_KeyDown);
			this.TbWaitTimeUpDown.Leave += new System.EventHandler(this.TbWaitTimeUpDown_Leave);
			// 
			// MoveShortTime
			// 
			this.MoveShortTime.Location = new System.Drawing.Point(249, 153);
			this.MoveShortTime.Name = "MoveShortTime";
			this.MoveShortTime.Size = new System.Drawing.Size(47, 20);
			this.MoveShortTime.TabIndex = 1;
			this.MoveShortTime.Enter += new System.EventHandler(this.MoveShortTime_Enter);
			this.MoveShortTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MoveShortTime_KeyDown);
			this.MoveShortTime.Leave += new System.EventHandler(this.MoveShortTime_Leave);
			// 
			// TbSwitchShortTime
			// 
			this.TbSwitchShortTime.Location = new System.Drawing.Point(249, 133);
			this.TbSwitchShortTime.Name = "TbSwitchShortTime";
			this.TbSwitchShortTime.Size = new System.Drawing.Size(47, 20);
			this.TbSwitchShortTime.TabIndex = 1;
			this.TbSwitchShortTime.Enter += new System.EventHandler(this.TbSwitchShortTime_Enter);
			this.TbSwitchShortTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSwitchShortTime_KeyDown);
			this.TbSwitchShortTime.Leave += new System.EventHandler(this.TbSwitchShortTime_Leave);
			// 
			// TbWholePositionTime
			// 
			this.TbWholePositionTime.Location = new System.Drawing.Point(249, 113);
			this.TbWholePositionTime.Name = "TbWholePositionTime";
			this.TbWholePositionTime.Size = new System.Drawing.Size(47, 20);
			this.TbWholePositionTime.TabIndex = 1;
			this.TbWholePositionTime.Enter += new System.EventHandler(this.TbWholePositionTime_Enter);
			this.TbWholePositionTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbWholePositionTime_KeyDown);
			this.TbWholePositionTime.Leave += new System.EventHandler(this.TbWholePositionTime_Leave);
			// 
			// TbRotationTime
			// 
			this.TbRotationTime.Location = new System.Drawing.Point(249, 93);
			this.TbRotationTime.Name = "TbRotationTime";
			this.TbRotationTime.Size = new System.Drawing.Size(47, 20);
			this.TbRotationTime.TabIndex = 1;
			this.TbRotationTime.Enter += new System.EventHandler(this.TbRotationTime_Enter);
			this.TbRotationTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbRotationTime_KeyDown);
			this.TbRotationTime.Leave += new System.EventHandler(this.TbRotationTime_Leave);
			// 
			// TbPositionCommand
			// 
			this.TbPositionCommand.Location = new System.Drawing.Point(249, 73);
			this.TbPositionCommand.Name = "TbPositionCommand";
			this.TbPositionCommand.Size = new System.Drawing.Size(47, 20);
			this.TbPositionCommand.TabIndex = 1;
			this.TbPositionCommand.Enter += new System.EventHandler(this.TbPositionCommand_Enter);
			this.TbPositionCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPositionCommand_KeyDown);
			this.TbPositionCommand.Leave += new System.EventHandler(this.TbPositionCommand_Leave);
			// 
			// TbActualPosition
			// 
			this.TbActualPosition.Enabled = false;
			this.TbActualPosition.Location = new System.Drawing.Point(106, 91);
			this.TbActualPosition.Name = "TbActualPosition";
			this.TbActualPosition.Size = new System.Drawing.Size(39, 20);
			this.TbActualPosition.TabIndex = 1;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(151, 176);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(97, 13);
			this.label24.TabIndex = 2;
			this.label24.Text = "Wait time up/down";
			// 
			// TbDownLongPushes
			// 
			this.TbDownLongPushes.Enabled = false;
			this.TbDownLongPushes.Location = new System.Drawing.Point(106, 71);
			this.TbDownLongPushes.Name = "TbDownLongPushes";
			this.TbDownLongPushes.Size = new System.Drawing.Size(39, 20);
			this.TbDownLongPushes.TabIndex = 1;
			this.TbDownLongPushes.Enter += new System.EventHandler(this.TbDownLongPushes_Enter);
			this.TbDownLongPushes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbDownLongPushes_KeyDown);
			this.TbDownLongPushes.Leave += new System.EventHandler(this.TbDownLongPushes_Leave);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(151, 156);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(82, 13);
			this.label23.TabIndex = 2;
			this.label23.Text = "Move short time";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(151, 136);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(87, 13);
			this.label22.TabIndex = 2;
			this.label22.Text = "Switch short time";
			// 
			// TbUpLongPushes
			// 
			this.TbUpLongPushes.Enabled = false;
			this.TbUpLongPushes.Location = new System.Drawing.Point(106, 31);
			this.TbUpLongPushes.Name = "TbUpLongPushes";
			this.TbUpLongPushes.Size = new System.Drawing.Size(39, 20);
			this.TbUpLongPushes.TabIndex = 1;
			this.TbUpLongPushes.Enter += new System.EventHandler(this.TbUpLongPushes_Enter);
			this.TbUpLongPushes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbUpLongPushes_KeyDown);
			this.TbUpLongPushes.Leave += new System.EventHandler(this.TbUpLongPushes_Leave);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(152, 116);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(99, 13);
			this.label21.TabIndex = 2;
			this.label21.Text = "Whole position time";
			// 
			// TbDownShortPushes
			// 
			this.TbDownShortPushes.Enabled = false;
			this.TbDownShortPushes.Location = new System.Drawing.Point(106, 51);
			this.TbDownShortPushes.Name = "TbDownShortPushes";
			this.TbDownShortPushes.Size = new System.Drawing.Size(39, 20);
			this.TbDownShortPushes.TabIndex = 1;
			this.TbDownShortPushes.Enter += new System.EventHandler(this.TbDownShortPushes_Enter);
			this.TbDownShortPushes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbDownShortPushes_KeyDown);
			this.TbDownShortPushes.Leave += new System.EventHandler(this.TbDownShortPushes_Leave);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(151, 96);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(69, 13);
			this.label19.TabIndex = 2;
			this.label19.Text = "Rotation time";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(152, 76);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(93, 13);
			this.label17.TabIndex = 2;
			this.label17.Text = "Position command";
			// 
			// TbUpShortPushes
			// 
			this.TbUpShortPushes.Enabled = false;
			this.TbUpShortPushes.Location = new System.Drawing.Point(106, 11);
			this.TbUpShortPushes.Name = "TbUpShortPushes";
			this.TbUpShortPushes.Size = new System.Drawing.Size(39, 20);
			this.TbUpShortPushes.TabIndex = 1;
			this.TbUpShortPushes.Enter += new System.EventHandler(this.TbUpShortPushes_Enter);
			this.TbUpShortPushes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbUpShortPushes_KeyDown);
			this.TbUpShortPushes.Leave += new System.EventHandler(this.TbUpShortPushes_Leave);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(9, 95);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(76, 13);
			this.label16.TabIndex = 2;
			this.label16.Text = "Actual position";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(9, 75);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(95, 13);
			this.label12.TabIndex = 2;
			this.label12.Text = "Down long pushes";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 35);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(81, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Up long pushes";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(9, 55);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(98, 13);
			this.label11.TabIndex = 2;
			this.label11.Text = "Down short pushes";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(152, 14);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(73, 13);
			this.label26.TabIndex = 2;
			this.label26.Text = "Allow function";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(151, 34);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(77, 13);
			this.label25.TabIndex = 2;
			this.label25.Text = "Manual control";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(84, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Up short pushes";
			// 
			// FormMW241_fw_0017
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(644, 442);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.GbInitialization);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(320, 290);
			this.Name = "FormMW241_fw_0017";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MW241 (?)";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form200_FormClosed);
			this.Load += new System.EventHandler(this.Form200_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form200_KeyDown);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
			this.GbInitialization.ResumeLayout(false);
			this.GbInitialization.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.GbConfig1.ResumeLayout(false);
			this.GbConfig2.ResumeLayout(false);
			this.GbConfig3.ResumeLayout(false);
			this.GbConfig4.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPageRelayAction.ResumeLayout(false);
			this.tabPageLatch.ResumeLayout(false);
			this.tabPageFunction.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Close raises FormClosed, which runs the cleanup in Form200_FormClosed.
		/// </summary>
		private void closeToolStripMenuItem_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Menu entry for the same write as the button and F8.
		/// </summary>
		private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e) {
			this.WriteAllToEeprom();
		}

		/// <summary>
		/// Opens the chart window without passing anything about this station.
		/// </summary>
		private void graphToolStripMenuItem_Click(object sender, System.EventArgs e) {
			graph_demo.FormGraph frm = new graph_demo.FormGraph();
			frm.Show();
		}

		/// <summary>
		/// Both register list entries build the same form for this module, address and channel;
		/// they differ only in the final flag.
		/// </summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e) {
			FormRegisterList frmRegisterList = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamoduluMW240, this.channel, false);
			frmRegisterList.Show();
		}

		private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e) {
			FormRegisterList frmRegisterList = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamoduluMW240, this.channel, true);
			frmRegisterList.Show();
		}

		/// <summary>
		/// readsettings already ends with readnastaveni, so the settings registers are read twice
		/// per refresh.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, EventArgs e) {
			this.readsettings();
			this.readnastaveni();
		}

		/// <summary>
		/// F5 refreshes like the menu entry, F8 writes like the button, and F1 opens the help file
		/// beside the executable at topic id 400.
		/// </summary>
		private void Form200_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.F5) {
				this.readsettings();
				this.readnastaveni();
			}
			if (e.KeyCode == Keys.F8) {
				this.WriteAllToEeprom();
			}
			if (e.KeyCode == Keys.F1) {
				Help.ShowHelp(this, Application.StartupPath.ToString() + @"\modcomtool.chm", HelpNavigator.TopicId, "400");
			}
		}

		/// <summary>
		/// Shrinks to the compact layout and hides initialization and the four function groups;
		/// BtMaxSize_Click widens it again.
		/// </summary>
		private void BtMinSize_Click(object sender, EventArgs e) {
			this.ChangeFormSize(310, 360);
			this.PbMaxSize.Visible = true;
			this.PbMinSize.Visible = false;
			this.GbInitialization.Visible = false;
			this.GbConfig1.Visible = false;
			this.GbConfig2.Visible = false;
			this.GbConfig3.Visible = false;
			this.GbConfig4.Visible = false;
		}

		/// <summary>
		/// Widens the form. Only the service user gets the tall layout with initialization and
		/// function groups shown again; other users keep those groups hidden after shrinking.
		/// </summary>
		private void BtMaxSize_Click(object sender, EventArgs e) {
			this.ChangeFormSize(640, 360);
			this.PbMinSize.Visible = true;
			this.PbMaxSize.Visible = false;
			if (FormMain.programuser == "service") {
				this.ChangeFormSize(640, 480);
				this.GbInitialization.Visible = true;
				this.GbConfig1.Visible = true;
				this.GbConfig2.Visible = true;
				this.GbConfig3.Visible = true;
				this.GbConfig4.Visible = true;
			}
		}

		/// <summary>
		/// Clears bit 0 of register 10, waits 200 ms, then sets it again, so the bit ends set
		/// whatever it was before. The sleeps block the UI thread for about 400 ms in all.
		/// </summary>
		private void BtLatchDI1Zero_Click(object sender, EventArgs e) {
			this.SetMaskValue(0x0001, 0x0000, 10);
			System.Threading.Thread.Sleep(200);
			this.SetMaskValue(0x0001, 0x0001, 10);
			System.Threading.Thread.Sleep(200);
		}

		/// <summary>
		/// Same pulse on bit 1 of register 10 for DI2.
		/// </summary>
		private void BtLatchDI2Zero_Click(object sender, EventArgs e) {
			this.SetMaskValue(0x0002, 0x0000, 10);
			System.Threading.Thread.Sleep(200);
			this.SetMaskValue(0x0002, 0x0002, 10);
			System.Threading.Thread.Sleep(200);
		}

		/// <summary>
		/// Disabled clears bit 0 of register 10. Log(0) and Log(1) set that bit and then write bit
		/// 0 of register 6 as 0 or 1. Each write is followed by a 200 ms pause on the UI thread.
		/// </summary>
		private void CbLatchStateDI1_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbLatchStateDI1.SelectedIndex == 0) {
					this.SetMaskValue(0x0001, 0x0000, 10);
					System.Threading.Thread.Sleep(200);
				}
				if (this.CbLatchStateDI1.SelectedIndex == 1) {
					this.SetMaskValue(0x0001, 0x0001, 10);
					System.Threading.Thread.Sleep(200);
					this.SetMaskValue(0x0001, 0x0000, 6);
					System.Threading.Thread.Sleep(200);
				}
				if (this.CbLatchStateDI1.SelectedIndex == 2) {
					this.SetMaskValue(0x0001, 0x0001, 10);
					System.Threading.Thread.Sleep(200);
					this.SetMaskValue(0x0001, 0x0001, 6);
					System.Threading.Thread.Sleep(200);
				}
			}
		}

		/// <summary>
		/// Same sequence for DI2 on bit 1 of registers 10 and 6.
		/// </summary>
		private void CbLatchStateDI2_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbLatchStateDI2.SelectedIndex == 0) {
					this.SetMaskValue(0x0002, 0x0000, 10);
					System.Threading.Thread.Sleep(200);
				}
				if (this.CbLatchStateDI2.SelectedIndex == 1) {
					this.SetMaskValue(0x0002, 0x0002, 10);
					System.Threading.Thread.Sleep(200);
					this.SetMaskValue(0x0002, 0x0000, 6);
					System.Threading.Thread.Sleep(200);
				}
				if (this.CbLatchStateDI2.SelectedIndex == 2) {
					this.SetMaskValue(0x0002, 0x0002, 10);
					System.Threading.Thread.Sleep(200);
					this.SetMaskValue(0x0002, 0x0002, 6);
					System.Threading.Thread.Sleep(200);
				}
			}
		}

		/// <summary>
		/// None clears bit 0x0100 of register 6. Relay Off and Relay On set it and then write bit 0
		/// of register 7 as 0 or 1, which is how readnastaveni decodes them.
		/// </summary>
		private void CbRelay1OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbRelay1OfflineAction.Text == "None") {
					this.SetMaskValue(0x0100, 0x0000, 6);
					System.Threading.Thread.Sleep(200);
				}
				if (this.CbRelay1OfflineAction.Text == "Relay Off") {
					this.SetMaskValue(0x0100, 0x0100, 6);
					System.Threading.Thread.Sleep(200);
					this.SetMaskValue(0x0001, 0x0000, 7);
					System.Threading.Thread.Sleep(200);
				}
				if (this.CbRelay1OfflineAction.Text == "Relay On") {
					this.SetMaskValue(0x0100, 0x0100, 6);
					System.Threading.Thread.Sleep(200);
					this.SetMaskValue(0x0001, 0x0001, 7);
					System.Threading.Thread.Sleep(200);
				}
			}
		}

		/// <summary>
		/// Relay 2 uses bit 0x0200 of register 6 and bit 1 of register 7.
		/// </summary>
		private void CbRelay2OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbRelay2OfflineAction.Text == "None") {
					this.SetMaskValue(0x0200, 0x0000, 6);
					System.Threading.Thread.Sleep(200);
				}
				if (this.CbRelay2OfflineAction.Text == "Relay Off") {
					this.SetMaskValue(0x0200, 0x0200, 6);
					System.Threading.Thread.Sleep(200);
					this.SetMaskValue(0x0002, 0x0000, 7);
					System.Threading.Thread.Sleep(200);
				}
				if (this.CbRelay2OfflineAction.Text == "Relay On") {
					this.SetMaskValue(0x0200, 0x0200, 6);
					System.Threading.Thread.Sleep(200);
					this.SetMaskValue(0x0002, 0x0002, 7);
					System.Threading.Thread.Sleep(200);
				}
			}
		}

		/// <summary>
		/// Writes the DI1 toggle bit pair 0x0001/0x0004 of register 4, where indexes 0 to 3 give 0,
		/// 0x1, 0x4 and 0x5. readconfig then reloads register 4 to reapply the enabled states; it
		/// clears AllowWrite while setting the combos, so the handlers it triggers write nothing.
		/// </summary>
		private void CbToggleOutputDI1_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbToggleOutputDI1.SelectedIndex == 0) {
					this.SetMaskValue(0x0005, 0x0000, 4);
				}
				if (this.CbToggleOutputDI1.SelectedIndex == 1) {
					this.SetMaskValue(0x0005, 0x0001, 4);
				}
				if (this.CbToggleOutputDI1.SelectedIndex == 2) {
					this.SetMaskValue(0x0005, 0x0004, 4);
				}
				if (this.CbToggleOutputDI1.SelectedIndex == 3) {
					this.SetMaskValue(0x0005, 0x0005, 4);
				}
				this.readconfig();
			}
		}

		/// <summary>
		/// DI2 toggle pair 0x0002/0x0008 under mask 0x000A, followed by the same reload.
		/// </summary>
		private void CbToggleOutputDI2_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbToggleOutputDI2.SelectedIndex == 0) {
					this.SetMaskValue(0x000A, 0x0000, 4);
				}
				if (this.CbToggleOutputDI2.SelectedIndex == 1) {
					this.SetMaskValue(0x000A, 0x0002, 4);
				}
				if (this.CbToggleOutputDI2.SelectedIndex == 2) {
					this.SetMaskValue(0x000A, 0x0008, 4);
				}
				if (this.CbToggleOutputDI2.SelectedIndex == 3) {
					this.SetMaskValue(0x000A, 0x000A, 4);
				}
				this.readconfig();
			}
		}

		/// <summary>
		/// DI1 edge copy pair 0x0010/0x0040 under mask 0x0050, followed by the same reload.
		/// </summary>
		private void CbCopyINToOUTDI1_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbCopyInToOutEdgeDI1.SelectedIndex == 0) {
					this.SetMaskValue(0x0050, 0x0000, 4);
				}
				if (this.CbCopyInToOutEdgeDI1.SelectedIndex == 1) {
					this.SetMaskValue(0x0050, 0x0010, 4);
				}
				if (this.CbCopyInToOutEdgeDI1.SelectedIndex == 2) {
					this.SetMaskValue(0x0050, 0x0040, 4);
				}
				if (this.CbCopyInToOutEdgeDI1.SelectedIndex == 3) {
					this.SetMaskValue(0x0050, 0x0050, 4);
				}
				this.readconfig();
			}
		}

		/// <summary>
		/// DI2 edge copy pair 0x0020/0x0080 under mask 0x00A0, followed by the same reload.
		/// </summary>
		private void CbCopyINToOUTDI2_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbCopyInToOutEdgeDI2.SelectedIndex == 0) {
					this.SetMaskValue(0x00A0, 0x0000, 4);
				}
				if (this.CbCopyInToOutEdgeDI2.SelectedIndex == 1) {
					this.SetMaskValue(0x00A0, 0x0020, 4);
				}
				if (this.CbCopyInToOutEdgeDI2.SelectedIndex == 2) {
					this.SetMaskValue(0x00A0, 0x0080, 4);
				}
				if (this.CbCopyInToOutEdgeDI2.SelectedIndex == 3) {
					this.SetMaskValue(0x00A0, 0x00A0, 4);
				}
				this.readconfig();
			}
		}

		/// <summary>
		/// DI1 level copy pair 0x0100/0x0400 under mask 0x0500, followed by the same reload.
		/// </summary>
		private void CbCopyInToOutLevelDI1_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbCopyInToOutLevelDI1.SelectedIndex == 0) {
					this.SetMaskValue(0x0500, 0x0000, 4);
				}
				if (this.CbCopyInToOutLevelDI1.SelectedIndex == 1) {
					this.SetMaskValue(0x0500, 0x0100, 4);
				}
				if (this.CbCopyInToOutLevelDI1.SelectedIndex == 2) {
					this.SetMaskValue(0x0500, 0x0400, 4);
				}
				if (this.CbCopyInToOutLevelDI1.SelectedIndex == 3) {
					this.SetMaskValue(0x0500, 0x0500, 4);
				}
				this.readconfig();
			}
		}

		/// <summary>
		/// DI2 level copy pair 0x0200/0x0800 under mask 0x0A00, followed by the same reload.
		/// </summary>
		private void CbCopyInToOutLevelDI2_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbCopyInToOutLevelDI2.SelectedIndex == 0) {
					this.SetMaskValue(0x0A00, 0x0000, 4);
				}
				if (this.CbCopyInToOutLevelDI2.SelectedIndex == 1) {
					this.SetMaskValue(0x0A00, 0x0200, 4);
				}
				if (this.CbCopyInToOutLevelDI2.SelectedIndex == 2) {
					this.SetMaskValue(0x0A00, 0x0800, 4);
				}
				if (this.CbCopyInToOutLevelDI2.SelectedIndex == 3) {
					this.SetMaskValue(0x0A00, 0x0A00, 4);
				}
				this.readconfig();
			}
		}

		/// <summary>
		/// Rising edge clears and Falling edge sets bit 0 of register 5; no reload follows, since
		/// no other control depends on it.
		/// </summary>
		private void CbEdgeSettings_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbEdgeSettings.SelectedIndex == 0) {
					this.SetMaskValue(0x0001, 0x0000, 5);
				}
				if (this.CbEdgeSettings.SelectedIndex == 1) {
					this.SetMaskValue(0x0001, 0x0001, 5);
				}
			}
		}

		/// <summary>
		/// Accepts 1 to 255 and otherwise reverts to the station address this form talks to.
		/// Convert.ToInt16 throws FormatException on non-numbers and OverflowException beyond the
		/// Int16 range; both land in the catch with the same message.
		/// </summary>
		private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				if (System.Convert.ToInt16(this.CbNewAddress.Text) > 255 || System.Convert.ToInt16(this.CbNewAddress.Text) <= 0) {
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show("Only number <1 - 255>", "Warning", buttons);
					this.CbNewAddress.Text = System.Convert.ToString(this.realadresamoduluMW240);
				}
			} catch (Exception) {
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show("Only number <1 - 255>", "Warning", buttons);
				this.CbNewAddress.Text = System.Convert.ToString(this.realadresamoduluMW240);
			}
		}

		/// <summary>
		/// Maps the chosen rate to its code 10 to 17 and writes it into the high byte of register
		/// 3, keeping the address in the low byte. Example: 9600 gives code 13 and setvalue 0x0D00
		/// under mask 0xFF00. Unknown text leaves br unchanged. There is no AllowWrite check, so
		/// the Text assignment in readbaudrate can write the same code back.
		/// </summary>
		private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e) {
			if (this.CbBaudrate.Text == "1200") {
				this.br = 10;
			}
			if (this.CbBaudrate.Text == "2400") {
				this.br = 11;
			}
			if (this.CbBaudrate.Text == "4800") {
				this.br = 12;
			}
			if (this.CbBaudrate.Text == "9600") {
				this.br = 13;
			}
			if (this.CbBaudrate.Text == "19200") {
				this.br = 14;
			}
			if (this.CbBaudrate.Text == "38400") {
				this.br = 15;
			}
			if (this.CbBaudrate.Text == "57600") {
				this.br = 16;
			}
			if (this.CbBaudrate.Text == "115200") {
				this.br = 17;
			}
			ushort writevalue = (ushort)(br << 8);
			this.SetMaskValue(0xFF00, writevalue, 3);
			this.CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
		}

		/// <summary>
		/// Resets any text that is not a number from 1 to 255 to "1". An emptied box throws
		/// FormatException and becomes "1" at once; the reset fires this handler again, which then
		/// passes.
		/// </summary>
		private void CbNewAddress_TextChanged(object sender, System.EventArgs e) {
			try {
				if (System.Convert.ToInt16(this.CbNewAddress.Text) > 255 || System.Convert.ToInt16(this.CbNewAddress.Text) <= 0) {
					this.CbNewAddress.Text = "1";
				}
			} catch (Exception) {
				this.CbNewAddress.Text = "1";
			}
		}

		/// <summary>
		/// Toggles bit 0 of register 9 for relay 1; the timer shows the result read from register
		/// 10.
		/// </summary>
		private void BtRelay1_Click(object sender, EventArgs e) {
			this.SetRelayValue(9, 0x0001);
		}

		/// <summary>
		/// Bit 1 of register 9 for relay 2.
		/// </summary>
		private void BtRelay2_Click(object sender, EventArgs e) {
			this.SetRelayValue(9, 0x0002);
		}

		/// <summary>
		/// Writes the offline time into the high byte of register 7, keeping the relay bits in the
		/// low byte. Empty text is ignored, so the box can be cleared while typing. A value from 1
		/// to 255 passes the double check, but Convert.ToInt64 then rejects fractions: "2.5" throws
		/// and reverts, while "5" writes 0x0500. Reverting assigns Text, which fires this handler
		/// again with the old value.
		/// </summary>
		private void CbTime_TextChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbTime.Text == "") {
					return;
				}
				try {
					if (System.Convert.ToDouble(this.CbTime.Text) <= 255 & System.Convert.ToDouble(this.CbTime.Text) >= 1) {
						this.longvalue = (System.Convert.ToInt64(this.CbTime.Text) << 8);
						this.SetMaskValue(0xFF00, System.Convert.ToUInt16(this.longvalue), 7);
						FormMW241_fw_0017.lastvalue = this.CbTime.Text;
					} else {
						this.CbTime.Text = FormMW241_fw_0017.lastvalue;
					}
				} catch (Exception) {
					this.CbTime.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saves the text on entry as the value to revert to.
		/// </summary>
		private void CbTime_Enter(object sender, EventArgs e) {
			FormMW241_fw_0017.lastvalue = this.CbTime.Text;
		}

		/// <summary>
		/// Bit 15 (32768, 0x8000) of register 4 enables the sun blind function; this handler has no
		/// AllowWrite check.
		/// </summary>
		private void CbAllowFunction_SelectedIndexChanged(object sender, System.EventArgs e) {	
			if (this.CbAllowFunction.Text == "Enable") {
				this.SetMaskValue(32768, 32768, 4);
			} else {
				this.SetMaskValue(32768, 0, 4);
			}
		}

		/// <summary>
		/// On Return, Convert.ToByte accepts 0 to 255 and throws otherwise, which shows the message
		/// and restores the text saved on entry. A valid value goes into the low byte of register
		/// 13 and becomes the new restore value.
		/// </summary>
		private void TbUpShortPushes_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					ushort x = System.Convert.ToByte(this.TbUpShortPushes.Text);
					this.SetMaskValue(0x00FF, x, 13);
					lastvalue = this.TbUpShortPushes.Text;
				} catch {
					string message = "Only value 0-255";
					string caption = "Only value 0-255";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbUpShortPushes.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void TbUpShortPushes_Enter(object sender, EventArgs e) {
			lastvalue = this.TbUpShortPushes.Text;
		}

		/// <summary>
		/// Leaving the box writes as well, so Return followed by leaving writes the same value
		/// twice.
		/// </summary>
		private void TbUpShortPushes_Leave(object sender, EventArgs e) {
			try {
				ushort x = System.Convert.ToByte(this.TbUpShortPushes.Text);
				this.SetMaskValue(0x00FF, x, 13);
				lastvalue = this.TbUpShortPushes.Text;
			} catch {
				string message = "Only value 0-255";
				string caption = "Only value 0-255";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbUpShortPushes.Text = FormMW241_fw_0017.lastvalue;
			}
		}

		/// <summary>
		/// Long pushes live in the high byte of register 13: "3" becomes 0x0300 under mask 0xFF00.
		/// </summary>
		private void TbUpLongPushes_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					ushort x = (ushort)(System.Convert.ToByte(this.TbUpLongPushes.Text) << 8);
					this.SetMaskValue(0xFF00, x, 13);
					lastvalue = this.TbUpShortPushes.Text;
				} catch {
					string message = "Only value 0-255";
					string caption = "Only value 0-255";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbUpLongPushes.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void TbUpLongPushes_Enter(object sender, EventArgs e) {
			lastvalue = this.TbUpLongPushes.Text;
		}

		/// <summary>
		/// Writes the high byte of register 13 when focus leaves the box.
		/// </summary>
		private void TbUpLongPushes_Leave(object sender, EventArgs e) {
			try {
				ushort x = (ushort)(System.Convert.ToUInt16(this.TbUpLongPushes.Text) << 8);
				this.SetMaskValue(0xFF00, x, 13);
				lastvalue = this.TbUpShortPushes.Text;
			} catch {
				string message = "Only value 0-255";
				string caption = "Only value 0-255";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbUpLongPushes.Text = FormMW241_fw_0017.lastvalue;
			}
		}

		/// <summary>
		/// Down short pushes go into the low byte of register 14, parsed and checked like the up
		/// count.
		/// </summary>
		private void TbDownShortPushes_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					ushort x = System.Convert.ToByte(this.TbDownShortPushes.Text);
					this.SetMaskValue(0x00FF, x, 14);
					lastvalue = this.TbDownShortPushes.Text;
				} catch {
					string message = "Only value 0-255";
					string caption = "Only value 0-255";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbDownShortPushes.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void TbDownShortPushes_Enter(object sender, EventArgs e) {
			lastvalue = this.TbDownShortPushes.Text;
		}

		/// <summary>
		/// Same write on focus loss.
		/// </summary>
		private void TbDownShortPushes_Leave(object sender, EventArgs e) {
			try {
				ushort x = System.Convert.ToByte(this.TbDownShortPushes.Text);
				this.SetMaskValue(0x00FF, x, 14);
				lastvalue = this.TbDownShortPushes.Text;
			} catch {
				string message = "Only value 0-255";
				string caption = "Only value 0-255";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbDownShortPushes.Text = FormMW241_fw_0017.lastvalue;
			}
		}

		/// <summary>
		/// Down long pushes go into the high byte of register 14: "2" becomes 0x0200.
		/// </summary>
		private void TbDownLongPushes_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					ushort x = (ushort)(System.Convert.ToByte(this.TbDownLongPushes.Text)<<8);
					this.SetMaskValue(0xFF00, x, 14);
					lastvalue = this.TbDownLongPushes.Text;
				} catch {
					string message = "Only value 0-255";
					string caption = "Only value 0-255";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbDownLongPushes.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void TbDownLongPushes_Enter(object sender, EventArgs e) {
			lastvalue = this.TbDownLongPushes.Text;
		}

		/// <summary>
		/// Same write on focus loss.
		/// </summary>
		private void TbDownLongPushes_Leave(object sender, EventArgs e) {
			try {
				ushort x = (ushort)(System.Convert.ToByte(this.TbDownLongPushes.Text) << 8);
				this.SetMaskValue(0xFF00, x, 14);
				lastvalue = this.TbDownLongPushes.Text;
			} catch {
				string message = "Only value 0-255";
				string caption = "Only value 0-255";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbDownLongPushes.Text = FormMW241_fw_0017.lastvalue;
			}
		}

		/// <summary>
		/// User clears and Remote sets bit 0 of register 16. There is no AllowWrite check, so the
		/// Text assignment in readsunblind also writes.
		/// </summary>
		private void CbManualControl_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(this.CbManualControl.Text == "User") {
				this.SetMaskValue(0x0001, 0, 16);
			} else {
				this.SetMaskValue(0x0001, 1, 16);
			}
		}
		
		/// <summary>
		/// Start action in bits 0 and 1 of register 17: None 0, Up 1, Down 2.
		/// </summary>
		private void CbStartAction_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.AllowWrite) {
				if (this.CbStartAction.Text == "None") {
					this.SetMaskValue(0x0003, 0, 17);
				} else if (this.CbStartAction.Text == "Up") {
					this.SetMaskValue(0x0003, 1, 17);
				} else if (this.CbStartAction.Text == "Down") {
					this.SetMaskValue(0x0003, 2, 17);
				}
			}
		}

		/// <summary>
		/// Position command in the high byte of register 16. Values up to 100 pass the first check,
		/// and Convert.ToByte then rejects negatives and fractions. So "-5" and "50.5" both restore
		/// the saved text, while "40" writes 0x2800.
		/// </summary>
		private void TbPositionCommand_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					if (System.Convert.ToDouble(this.TbPositionCommand.Text) < 100.001) {
						ushort x = (ushort)(System.Convert.ToByte(this.TbPositionCommand.Text) << 8);
						this.SetMaskValue(0xFF00, x, 16);
						lastvalue = this.TbPositionCommand.Text;
					} else {
						string message = "Only value 0-100";
						string caption = "Only value 0-100";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						this.TbPositionCommand.Text = FormMW241_fw_0017.lastvalue;
					}
				} catch {
					string message = "Only value 0-100";
					string caption = "Only value 0-100";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbPositionCommand.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void TbPositionCommand_Enter(object sender, EventArgs e) {
			lastvalue = this.TbPositionCommand.Text;
		}

		/// <summary>
		/// On focus loss only Convert.ToByte limits the value, hence the 0-255 message here.
		/// </summary>
		private void TbPositionCommand_Leave(object sender, EventArgs e) {
			try {
				ushort x = (ushort)(System.Convert.ToByte(this.TbPositionCommand.Text) << 8);
				this.SetMaskValue(0xFF00, x, 16);
				lastvalue = this.TbPositionCommand.Text;
			} catch {
				string message = "Only value 0-255";
				string caption = "Only value 0-255";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbPositionCommand.Text = FormMW241_fw_0017.lastvalue;
			}
		}

		/// <summary>
		/// Rotation time in tenths goes into the high byte of register 17. The text "0" is rejected
		/// by string comparison. Other text is parsed as a double with the current culture,
		/// multiplied by 10 and converted with Convert.ToByte, which rounds and throws above 255.
		/// Example: "2.5" gives 25 and 0x1900.
		/// </summary>
		private void TbRotationTime_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					if(this.TbRotationTime.Text != "0") {
						byte value = System.Convert.ToByte(System.Convert.ToDouble(this.TbRotationTime.Text) * 10);
						ushort x = (ushort)(value << 8);
						this.SetMaskValue(0xFF00, x, 17);
						lastvalue = this.TbRotationTime.Text;
					} else {
						string message = "Only value 1-25,5";
						string caption = "Only value 1-25,5";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						this.TbRotationTime.Text = FormMW241_fw_0017.lastvalue;
					}
				} catch {
					string message = "Only value 1-25,5";
					string caption = "Only value 1-25,5";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbRotationTime.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void TbRotationTime_Enter(object sender, EventArgs e) {
			lastvalue = this.TbRotationTime.Text;
		}

		/// <summary>
		/// Same conversion and write on focus loss.
		/// </summary>
		private void TbRotationTime_Leave(object sender, EventArgs e) {
			try {
				if (this.TbRotationTime.Text != "0") {
					byte value = System.Convert.ToByte(System.Convert.ToDouble(this.TbRotationTime.Text) * 10);
					ushort x = (ushort)(value << 8);
					this.SetMaskValue(0xFF00, x, 17);
					lastvalue = this.TbRotationTime.Text;
				} else {
					string message = "Only value 1-25,5";
					string caption = "Only value 1-25,5";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbRotationTime.Text = FormMW241_fw_0017.lastvalue;
				}
			} catch {
				string message = "Only value 1-25,5";
				string caption = "Only value 1-25,5";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbRotationTime.Text = FormMW241_fw_0017.lastvalue;
			}
		}

		/// <summary>
		/// Whole position time as an integer from 1 to 255 in the low byte of register 18: "120"
		/// writes 0x0078.
		/// </summary>
		private void TbWholePositionTime_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					if (this.TbWholePositionTime.Text != "0") {
						ushort x = System.Convert.ToByte(this.TbWholePositionTime.Text);
						this.SetMaskValue(0x00FF, x, 18);
						lastvalue = this.TbWholePositionTime.Text;
					} else {
						string message = "Only value 1-255";
						string caption = "Only value 1-255";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						this.TbWholePositionTime.Text = FormMW241_fw_0017.lastvalue;
					}
				} catch {
					string message = "Only value 1-255";
					string caption = "Only value 1-255";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbWholePositionTime.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void TbWholePositionTime_Enter(object sender, EventArgs e) {
			lastvalue = this.TbWholePositionTime.Text;
		}

		/// <summary>
		/// Same write on focus loss.
		/// </summary>
		private void TbWholePositionTime_Leave(object sender, EventArgs e) {
			try {
				if (this.TbWholePositionTime.Text != "0") {
					ushort x = System.Convert.ToByte(this.TbWholePositionTime.Text);
					this.SetMaskValue(0x00FF, x, 18);
					lastvalue = this.TbWholePositionTime.Text;
				} else {
					string message = "Only value 1-255";
					string caption = "Only value 1-255";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbWholePositionTime.Text = FormMW241_fw_0017.lastvalue;
				}
			} catch {
				string message = "Only value 1-255";
				string caption = "Only value 1-255";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbWholePositionTime.Text = FormMW241_fw_0017.lastvalue;
			}
		}

		/// <summary>
		/// Switch short time in tenths goes into the high byte of register 18: "0.5" gives 5 and
		/// 0x0500.
		/// </summary>
		private void TbSwitchShortTime_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					if (this.TbSwitchShortTime.Text != "0") {
						byte value = System.Convert.ToByte(System.Convert.ToDouble(this.TbSwitchShortTime.Text) * 10);
						ushort x = (ushort)(value << 8);
						this.SetMaskValue(0xFF00, x, 18);
						lastvalue = this.TbSwitchShortTime.Text;
					} else {
						string message = "Only value 0,1-25,5";
						string caption = "Only value 0,1-25,5";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						this.TbSwitchShortTime.Text = FormMW241_fw_0017.lastvalue;
					}
				} catch {
					string message = "Only value 0,1-25,5";
					string caption = "Only value 0,1-25,5";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbSwitchShortTime.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void TbSwitchShortTime_Enter(object sender, EventArgs e) {
			lastvalue = this.TbSwitchShortTime.Text;
		}

		/// <summary>
		/// Same conversion and write on focus loss.
		/// </summary>
		private void TbSwitchShortTime_Leave(object sender, EventArgs e) {
			try {
				if (this.TbSwitchShortTime.Text != "0") {
					byte value = System.Convert.ToByte(System.Convert.ToDouble(this.TbSwitchShortTime.Text) * 10);
					ushort x = (ushort)(value << 8);
					this.SetMaskValue(0xFF00, x, 18);
					lastvalue = this.TbSwitchShortTime.Text;
				} else {
					string message = "Only value 0,1-25,5";
					string caption = "Only value 0,1-25,5";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbSwitchShortTime.Text = FormMW241_fw_0017.lastvalue;
				}
			} catch {
				string message = "Only value 0,1-25,5";
				string caption = "Only value 0,1-25,5";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbSwitchShortTime.Text = FormMW241_fw_0017.lastvalue;
			}
		}


		/// <summary>
		/// Move short time in tenths goes into the low byte of register 19: "1.2" gives 12 and
		/// 0x000C.
		/// </summary>
		private void MoveShortTime_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					if (MoveShortTime.Text != "0") {
						byte value = System.Convert.ToByte(System.Convert.ToDouble(MoveShortTime.Text) * 10);
						ushort x = value;
						this.SetMaskValue(0x00FF, x, 19);
						lastvalue = MoveShortTime.Text;
					} else {
						string message = "Only value 0,1-25,5";
						string caption = "Only value 0,1-25,5";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						MoveShortTime.Text = FormMW241_fw_0017.lastvalue;
					}
				} catch {
					string message = "Only value 0,1-25,5";
					string caption = "Only value 0,1-25,5";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					MoveShortTime.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void MoveShortTime_Enter(object sender, EventArgs e) {
			lastvalue = MoveShortTime.Text;
		}

		/// <summary>
		/// Same conversion and write on focus loss.
		/// </summary>
		private void MoveShortTime_Leave(object sender, EventArgs e) {
			try {
				if (MoveShortTime.Text != "0") {
					byte value = System.Convert.ToByte(System.Convert.ToDouble(MoveShortTime.Text) * 10);
					ushort x = value;
					this.SetMaskValue(0x00FF, x, 19);
					lastvalue = MoveShortTime.Text;
				} else {
					string message = "Only value 1-255";
					string caption = "Only value 1-255";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					MoveShortTime.Text = FormMW241_fw_0017.lastvalue;
				}
			} catch {
				string message = "Only value 1-255";
				string caption = "Only value 1-255";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				MoveShortTime.Text = FormMW241_fw_0017.lastvalue;
			}
		}

		/// <summary>
		/// Wait time in tenths goes into the high byte of register 19. Return accepts values above
		/// 0 and up to 3.0, with 3.001 as the bound so 3.0 passes: "1.5" gives 15 and 0x0F00.
		/// </summary>
		private void TbWaitTimeUpDown_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				try {
					if (System.Convert.ToDouble(this.TbWaitTimeUpDown.Text) > 0 & System.Convert.ToDouble(this.TbWaitTimeUpDown.Text) < 3.001) {
						byte value = System.Convert.ToByte(System.Convert.ToDouble(this.TbWaitTimeUpDown.Text) * 10);
						ushort x = (ushort)(value << 8);
						this.SetMaskValue(0xFF00, x, 19);
						lastvalue = this.TbWaitTimeUpDown.Text;
					} else {
						string message = "Only value 0,1-3,0";
						string caption = "Only value 0,1-3,0";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						this.TbWaitTimeUpDown.Text = FormMW241_fw_0017.lastvalue;
					}
				} catch {
					string message = "Only value 0,1-3,0";
					string caption = "Only value 0,1-3,0";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbWaitTimeUpDown.Text = FormMW241_fw_0017.lastvalue;
				}
			}
		}

		/// <summary>
		/// Saved for restoring after a rejected entry.
		/// </summary>
		private void TbWaitTimeUpDown_Enter(object sender, EventArgs e) {
			lastvalue = this.TbWaitTimeUpDown.Text;
		}

		/// <summary>
		/// On focus loss only the text "0" is rejected before the conversion.
		/// </summary>
		private void TbWaitTimeUpDown_Leave(object sender, EventArgs e) {
			try {
				if (this.TbWaitTimeUpDown.Text != "0") {
					byte value = System.Convert.ToByte(System.Convert.ToDouble(this.TbWaitTimeUpDown.Text)*10);
					ushort x = (ushort)(value <<8);
					this.SetMaskValue(0xFF00, x, 19);
					lastvalue = this.TbWaitTimeUpDown.Text;
				} else {
					string message = "Only value 0,1-3,0";
					string caption = "Only value 0,1-3,0";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					this.TbWaitTimeUpDown.Text = FormMW241_fw_0017.lastvalue;
				}
			} catch {
				string message = "Only value 0,1-3,0";
				string caption = "Only value 0,1-3,0";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				this.TbWaitTimeUpDown.Text = FormMW241_fw_0017.lastvalue;
			}
		}

		/// <summary>
		/// Every tab switch rereads registers 4, 5 and 13 to 19 from the device.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
			this.readconfig();
			this.readsunblind();
		}

		/// <summary>
		/// Pins the form to one size by setting minimum, maximum and current size to the same
		/// value; the width adds FormMain.BorderWidth.
		/// </summary>
		private void ChangeFormSize(int width, int height) {
			this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
			this.MaximumSize = this.MinimumSize;
			this.Size = this.MinimumSize;
		}

		/// <summary>
		/// Reads one register value from the cache in FormMain.Blocks[channel] instead of the bus.
		/// Each block is a long[,]: row 0 holds the station address, first register, register count
		/// and error field; row 1 holds the register values; row 2 holds a second value per
		/// register, exposed as a string. The first block with the right address and range wins.
		/// </summary>
		private class Register {
			private int channel;
			private int adress;
			private int register;
			private long longvalue;
			private string stringvalue;
			private int errorvalue;

			public Register(int channel, int adress, int register) {
				this.adress = adress;
				this.register = register;
				this.channel = channel;
				// Example: a block starting at register 10 with count 4 serves register 12 from
				// column 2.
				foreach (long[,] x in FormMain.Blocks[this.channel]) {
					if (x[0, 0] == System.Convert.ToInt64(adress)) {
						// The upper bound excludes start plus length, one past the last register.
						// For example start 0 and length 13 accepts registers 0 to 12, not register
						// 13.
						if (x[0, 1] <= register && (register < (x[0, 2] + x[0, 1]))) {
							this.longvalue = x[1, (register - x[0, 1])];
							this.stringvalue = System.Convert.ToString(x[2, (register - x[0, 1])]);
							// The block's error field, read by the timer to show the connection
							// state.
							this.errorvalue = System.Convert.ToInt32(x[0, 3]);
							break;
						}
					}
				}
			}

			/// <summary>
			/// Same lookup on an existing instance. Fields change only when a matching block is
			/// found, otherwise they keep the previous lookup's values. The channel is used for the
			/// search but not stored.
			/// </summary>
			public void Update(int channel, int adress, int register) {
				this.adress = adress;
				this.register = register;
				foreach (long[,] x in FormMain.Blocks[channel]) {
					if (x[0, 0] == System.Convert.ToInt64(adress)) {
						if (x[0, 1] <= register && (register < (x[0, 2] + x[0, 1]))) {
							this.longvalue = x[1, (register - x[0, 1])];
							this.stringvalue = System.Convert.ToString(x[2, ((register) - x[0, 1])]);
							this.errorvalue = System.Convert.ToInt32(x[0, 3]);
							break;
						}
					}
				}
			}
			public long LongValue {
				get {
					return this.longvalue;
				}
			}
			/// <summary>
			/// Row 2 value converted from long to string.
			/// </summary>
			public string StringValue {
				get {
					return this.stringvalue;
				}
			}
			public int ErrorValue {
				get {
					return this.errorvalue;
				}
			}
		}

		/// <summary>
		/// Writes state strings into the FormMain.FormResume table of one channel and address,
		/// found by comparing the strings in row 0. It keeps the last arguments, of which only the
		/// status string is exposed.
		/// </summary>
		private class Popis {
			private int channel;
			private int adress;
			private string statusvalue;
			private int statusindex;

			public Popis() {
			}

			/// <summary>
			/// Stores statusvalue in row 2 at column statusindex of the first matching table.
			/// Without a matching table, for example after Remove, nothing is written.
			/// </summary>
			public void Update(int channel, int adress, string statusvalue, int statusindex) {
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;
				foreach(string[,] data in FormMain.FormResume) {
					if(data[0, 0] == channel.ToString()) {
						if(data[0, 1] == adress.ToString()) {
							data[2, statusindex] = statusvalue;
							break;
						}
					}
				}
			}

			/// <summary>
			/// Removes the first matching table and stops at once, so the loop does not continue
			/// over the changed collection.
			/// </summary>
			public void Remove(int channel, int adress) {
				this.adress = adress;
				this.channel = channel;
				foreach(string[,] data in FormMain.FormResume) {
					if(data[0, 0] == channel.ToString()) {
						if(data[0, 1] == adress.ToString()) {
							FormMain.FormResume.Remove(data);
							break;
						}
					}
				}
			}

			/// <summary>
			/// Last status string passed to Update.
			/// </summary>
			public string StringValue {
				get {
					return this.statusvalue;
				}
			}
		}
	}
}
