/*
 * A Windows Forms window that reads and writes single registers of a device over Modbus through a
 * ModbusUpdateDriver. The constructor takes the channel number, builds the controls and opens the
 * channel and driver. Three helpers then change a register: SetMaskValue replaces the bits under a
 * mask, SetRelayValue toggles bits in the relay register, and SetValue writes a whole value. Each
 * helper first calls CreateAndRegisterVariables with the register address. It then reads through
 * UpdateItem on mStatusItem, takes the value from mStatus, sets the new value and calls WriteItem.
 * Because mStatus and mStatusItem are shared fields, SetRelayValue and SetValue hold a Monitor
 * lock on the form for the whole sequence; SetMaskValue takes no lock.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class Form_id_0092_fw_0117 : Form
	{
		/// <summary>
		/// Shared 64-bit variable that all three helpers read with GetInt64 and write with
		/// SetInt64Value; between calls it belongs to whichever register was registered last.
		/// </summary>
		private Int64CommunicationVariable mStatus;

		private Int64CommunicationVariable[] m100Variables;

		/// <summary>
		/// The driver item the helpers pass to UpdateItem to read the register and to WriteItem to
		/// send the new value back.
		/// </summary>
		private UpdaterItem mStatusItem;

		/// <summary>
		/// Keeps the transfer object given to the constructor.
		/// </summary>
		private FormTransferChannel frmTransfer = null;

		/// <summary>
		/// Copied from the static FormTransferChannel.kanal at construction, not read from the
		/// frmTransfer instance.
		/// </summary>
		private int channel;

		/// <summary>
		/// Modbus driver that every helper uses to read (UpdateItem) and write (WriteItem)
		/// mStatusItem.
		/// </summary>
		private ModbusUpdateDriver mDriver;

		/// <summary>
		/// Filled by GetInt64 in SetMaskValue, checked for the TimeOut quality flag, and handed
		/// back unchanged to SetInt64Value for the write.
		/// </summary>
		private RuntimeValueAttributes attributes;

		/// <summary>
		/// Both start at 2.
		/// </summary>
		private int statusLSB = 2;

		private int statusMSB = 2;

		/// <summary>
		/// Register address that SetRelayValue always registers before toggling bits in it.
		/// </summary>
		private int relay = 6;

		/// <summary>
		/// Starts with a single entry, 117.
		/// </summary>
		private List<int> fwlist = new List<int>
		{
			117
		};

		private bool allowwrite;

		private int br = 0;

		private int realadresamodulu = 0;

		private int readadresamodulu = 0;

		private int bordersize = 0;

		/// <summary>
		/// Working copy used by SetMaskValue: it holds the value read from the device, is then
		/// modified and finally written; it is a field, so the last value stays after the call.
		/// </summary>
		private long longvalue = 0L;

		/// <summary>
		/// These public strings all start empty.
		/// </summary>
		public string cassec = "";

		public string casmin = "";

		public string cashod = "";

		public string lastvalue = "";

		private IContainer components = null;
		/// <summary>
		/// The fields from here to the constructor are the form's controls and dialogs. The same
		/// group of type combos, value boxes, error-bit labels, setpoint limits, flow boxes and a
		/// time-monitoring box repeats once for each of MP1 to MP8.
		/// </summary>
		private System.Windows.Forms.Timer ReadingTimer;
		private GroupBox GbInitialization;
		private TextBox TbInitialization;
		private Button BtInitialization;
		private PictureBox pictureBox26;
		private PictureBox pictureBox29;
		private PictureBox pictureBox30;
		private PictureBox pictureBox31;
		private Button button26;
		private Label label74;
		private Label label75;
		private Label label82;
		private Label label85;
		private ComboBox comboBox17;
		private ComboBox comboBox19;
		private ComboBox comboBox20;
		private Label label87;
		private Label label89;
		private ComboBox comboBox21;
		private ComboBox comboBox23;
		private ComboBox comboBox24;
		private Label label91;
		private Label label93;
		private Label label94;
		private ComboBox comboBox25;
		private ComboBox comboBox26;
		private ComboBox comboBox27;
		private OpenFileDialog openFileDialog1;
		private SaveFileDialog saveFileDialog1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem mainToolStripMenuItem;
		private ToolStripMenuItem closeToolStripMenuItem;
		private ToolStripMenuItem toolsToolStripMenuItem;
		private ToolStripMenuItem graphToolStripMenuItem;
		private ToolStripMenuItem createRegisterFileToolStripMenuItem;
		private ToolStripMenuItem writeAllToEepromToolStripMenuItem;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusSTATUS;
		private ToolStripMenuItem openSettingFileToolStripMenuItem;
		private ToolStripProgressBar toolStripProgressBar1;
		private ToolTip toolTip1;
		private ToolStripStatusLabel PictureInit;
		private ToolStripStatusLabel PictureWriteLock;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private ToolStripStatusLabel toolStripStatusUPTIME;
		private ToolStripStatusLabel PictureEepromWrite;
		private GroupBox groupBox1;
		private Button BtWriteAllToEeprom;
		private Panel Panel_Baudrate;
		private Label LbBaudrate;
		private ComboBox CbBaudrate;
		private Panel Panel_NewAddress;
		private Label LbNewAddress;
		private ComboBox CbNewAddress;
		private Panel Panel_Address;
		private Label LbAddress;
		private Panel Panel_Firmware;
		private Label LbFirmware;
		private Panel Panel_Modul;
		private Label LbModul;
		private Label TbModulHexa;
		private Label TbFirmwareHex;
		private Label TbAddress;
		private TabPage TpMP7;
		private TabPage TpMP6;
		private TabPage TpMP5;
		private TabPage TpMP4;
		private TabPage TpSettings;
		private TabPage TpMP3;
		private TabPage TpMP2;
		private TabPage TpMP1;
		private TabControl MainPanel;
		private TabPage TpMP8;
		private Label label1;
		private ComboBox CbSettingsRetries;
		private GroupBox groupBox3;
		private CheckBox ChBSettingsActivedeviceMP8;
		private CheckBox ChBSettingsActivedeviceMP6;
		private CheckBox ChBSettingsActivedeviceMP7;
		private CheckBox ChBSettingsActivedeviceMP5;
		private CheckBox ChBSettingsActivedeviceMP4;
		private CheckBox ChBSettingsActivedeviceMP2;
		private CheckBox ChBSettingsActivedeviceMP3;
		private CheckBox ChBSettingsActivedeviceMP1;
		private GroupBox groupBox2;
		private PictureBox PbMaxSize;
		private PictureBox PbMinSize;
		private Label RbSettingsHTTPFTPdisable;
		private Label RbSettingsBusError;
		private Label RbSettingsBusScan;
		private Label RbSettingsServiceConnector;
		private Label RbSettingsAutoAddressing;
		private GroupBox groupBox4;
		private Label label2;
		private ComboBox CbSettingsComplexMode;
		private Label LbActuatorTypeMP1;
		private ComboBox CbMP1ActuatorType;
		private Label LbActualValueMP1;
		private TextBox TbMP1OActualValue;
		private Label LbSensorTypeMP1;
		private ComboBox CbMP1SensorType;
		private Label LbServiceCommandMP1;
		private ComboBox CbMP1ServiceCommand;
		private Label LbOverrideControlMP1;
		private ComboBox CbMP1OverrideControl;
		private Label LbRelativeFlowMP1;
		private TextBox TbMP1RelativeFlow;
		private Label LbActualPositionMP1;
		private TextBox TbMP1ActualPosition;
		private Label LbSetPointPercentMP1;
		private Label LbSetPointMP1;
		private CheckBox ChBMP1ActivedeviceMP1;
		private GroupBox groupBox5;
		private Label LbMP1ErrorValue;
		private Label label20;
		private Label LbMP1ErrorBit6;
		private Label LbMP1ErrorBit7;
		private Label LbMP1ErrorBit9;
		private Label LbMP1ErrorBit11;
		private Label LbMP1ErrorBit12;
		private Label LbMP1ErrorBit13;
		private Label LbMP1ErrorBit8;
		private GroupBox groupBox6;
		private Label LbMP2ErrorBit8;
		private Label LbMP2ErrorValue;
		private Label label16;
		private Label LbMP2ErrorBit6;
		private Label LbMP2ErrorBit7;
		private Label LbMP2ErrorBit9;
		private Label LbMP2ErrorBit11;
		private Label LbMP2ErrorBit12;
		private Label LbMP2ErrorBit13;
		private Label LbActuatorTypeMP2;
		private ComboBox CbMP2ActuatorType;
		private Label LbActualValueMP2;
		private TextBox TbMP2OActualValue;
		private Label LbSensorTypeMP2;
		private ComboBox CbMP2SensorType;
		private Label LbServiceCommandMP2;
		private ComboBox CbMP2ServiceCommand;
		private Label LbOverrideControlMP2;
		private ComboBox CbMP2OverrideControl;
		private Label LbRelativeFlowMP2;
		private TextBox TbMP2RelativeFlow;
		private Label LbActualPositionMP2;
		private TextBox TbMP2ActualPosition;
		private Label LbSetPointPercentMP2;
		private Label LbSetPointMP2;
		private CheckBox ChBMP2ActivedeviceMP2;
		private GroupBox groupBox7;
		private Label LbMP3ErrorBit8;
		private Label LbMP3ErrorValue;
		private Label label17;
		private Label LbMP3ErrorBit6;
		private Label LbMP3ErrorBit7;
		private Label LbMP3ErrorBit9;
		private Label LbMP3ErrorBit11;
		private Label LbMP3ErrorBit12;
		private Label LbMP3ErrorBit13;
		private Label LbActuatorTypeMP3;
		private ComboBox CbMP3ActuatorType;
		private Label LbActualValueMP3;
		private TextBox TbMP3OActualValue;
		private Label LbSensorTypeMP3;
		private ComboBox CbMP3SensorType;
		private Label LbServiceCommandMP3;
		private ComboBox CbMP3ServiceCommand;
		private Label LbOverrideControlMP3;
		private ComboBox CbMP3OverrideControl;
		private Label LbRelativeFlowMP3;
		private TextBox TbMP3RelativeFlow;
		private Label LbActualPositionMP3;
		private TextBox TbMP3ActualPosition;
		private Label LbSetPointPercentMP3;
		private Label LbSetPointMP3;
		private CheckBox ChBMP3ActivedeviceMP3;
		private GroupBox groupBox8;
		private Label LbMP4ErrorBit8;
		private Label LbMP4ErrorValue;
		private Label label18;
		private Label LbMP4ErrorBit6;
		private Label LbMP4ErrorBit7;
		private Label LbMP4ErrorBit9;
		private Label LbMP4ErrorBit11;
		private Label LbMP4ErrorBit12;
		private Label LbMP4ErrorBit13;
		private Label LbActuatorTypeMP4;
		private ComboBox CbMP4ActuatorType;
		private Label LbActualValueMP4;
		private TextBox TbMP4OActualValue;
		private Label LbSensorTypeMP4;
		private ComboBox CbMP4SensorType;
		private Label LbServiceCommandMP4;
		private ComboBox CbMP4ServiceCommand;
		private Label LbOverrideControlMP4;
		private ComboBox CbMP4OverrideControl;
		private Label LbRelativeFlowMP4;
		private TextBox TbMP4RelativeFlow;
		private Label LbActualPositionMP4;
		private TextBox TbMP4ActualPosition;
		private Label LbSetPointPercentMP4;
		private Label LbSetPointMP4;
		private CheckBox ChBMP4ActivedeviceMP4;
		private GroupBox groupBox9;
		private Label LbMP5ErrorBit8;
		private Label LbMP5ErrorValue;
		private Label label19;
		private Label LbMP5ErrorBit6;
		private Label LbMP5ErrorBit7;
		private Label LbMP5ErrorBit9;
		private Label LbMP5ErrorBit11;
		private Label LbMP5ErrorBit12;
		private Label LbMP5ErrorBit13;
		private Label LbActuatorTypeMP5;
		private ComboBox CbMP5ActuatorType;
		private Label LbActualValueMP5;
		private TextBox TbMP5OActualValue;
		private Label LbSensorTypeMP5;
		private ComboBox CbMP5SensorType;
		private Label LbServiceCommandMP5;
		private ComboBox CbMP5ServiceCommand;
		private Label LbOverrideControlMP5;
		private ComboBox CbMP5OverrideControl;
		private Label LbRelativeFlowMP5;
		private TextBox TbMP5RelativeFlow;
		private Label LbActualPositionMP5;
		private TextBox TbMP5ActualPosition;
		private Label LbSetPointPercentMP5;
		private Label LbSetPointMP5;
		private CheckBox ChBMP5ActivedeviceMP5;
		private GroupBox groupBox10;
		private Label LbMP6ErrorBit8;
		private Label LbMP6ErrorValue;
		private Label label21;
		private Label LbMP6ErrorBit6;
		private Label LbMP6ErrorBit7;
		private Label LbMP6ErrorBit9;
		private Label LbMP6ErrorBit11;
		private Label LbMP6ErrorBit12;
		private Label LbMP6ErrorBit13;
		private Label LbActuatorTypeMP6;
		private ComboBox CbMP6ActuatorType;
		private Label LbActualValueMP6;
		private TextBox TbMP6OActualValue;
		private Label LbSensorTypeMP6;
		private ComboBox CbMP6SensorType;
		private Label LbServiceCommandMP6;
		private ComboBox CbMP6ServiceCommand;
		private Label LbOverrideControlMP6;
		private ComboBox CbMP6OverrideControl;
		private Label LbRelativeFlowMP6;
		private TextBox TbMP6RelativeFlow;
		private Label LbActualPositionMP6;
		private TextBox TbMP6ActualPosition;
		private Label LbSetPointPercentMP6;
		private Label LbSetPointMP6;
		private CheckBox ChBMP6ActivedeviceMP6;
		private GroupBox groupBox11;
		private Label LbMP7ErrorBit8;
		private Label LbMP7ErrorValue;
		private Label label22;
		private Label LbMP7ErrorBit6;
		private Label LbMP7ErrorBit7;
		private Label LbMP7ErrorBit9;
		private Label LbMP7ErrorBit11;
		private Label LbMP7ErrorBit12;
		private Label LbMP7ErrorBit13;
		private Label LbActuatorTypeMP7;
		private ComboBox CbMP7ActuatorType;
		private Label LbActualValueMP7;
		private TextBox TbMP7OActualValue;
		private Label LbSensorTypeMP7;
		private ComboBox CbMP7SensorType;
		private Label LbServiceCommandMP7;
		private ComboBox CbMP7ServiceCommand;
		private Label LbOverrideControlMP7;
		private ComboBox CbMP7OverrideControl;
		private Label LbRelativeFlowMP7;
		private TextBox TbMP7RelativeFlow;
		private Label LbActualPositionMP7;
		private TextBox TbMP7ActualPosition;
		private Label LbSetPointPercentMP7;
		private Label LbSetPointMP7;
		private CheckBox ChBMP7ActivedeviceMP7;
		private GroupBox groupBox12;
		private Label LbMP8ErrorBit8;
		private Label LbMP8ErrorValue;
		private Label label23;
		private Label LbMP8ErrorBit6;
		private Label LbMP8ErrorBit7;
		private Label LbMP8ErrorBit9;
		private Label LbMP8ErrorBit11;
		private Label LbMP8ErrorBit12;
		private Label LbMP8ErrorBit13;
		private Label LbActuatorTypeMP8;
		private ComboBox CbMP8ActuatorType;
		private Label LbActualValueMP8;
		private TextBox TbMP8OActualValue;
		private Label LbSensorTypeMP8;
		private ComboBox CbMP8SensorType;
		private Label LbServiceCommandMP8;
		private ComboBox CbMP8ServiceCommand;
		private Label LbOverrideControlMP8;
		private ComboBox CbMP8OverrideControl;
		private Label LbRelativeFlowMP8;
		private TextBox TbMP8RelativeFlow;
		private Label LbActualPositionMP8;
		private TextBox TbMP8ActualPosition;
		private Label LbSetPointPercentMP8;
		private Label LbSetPointMP8;
		private CheckBox ChBMP8ActivedeviceMP8;
		private ComboBox TbMP1Setpoint;
		private ComboBox TbMP2Setpoint;
		private ComboBox TbMP3Setpoint;
		private ComboBox TbMP4Setpoint;
		private ComboBox TbMP5Setpoint;
		private ComboBox TbMP6Setpoint;
		private ComboBox TbMP7Setpoint;
		private ComboBox TbMP8Setpoint;
		private Label LbMaxVmaxMP1;
		private ComboBox CbMP1SetpointMaxVmax;
		private Label LbMinVminMP1;
		private ComboBox CbMP1SetpointMinVmin;
		private Label LbMaxVmaxMP3;
		private ComboBox CbMP3SetpointMaxVmax;
		private Label LbMinVminMP3;
		private ComboBox CbMP3SetpointMinVmin;
		private Label LbMaxVmaxMP2;
		private ComboBox CbMP2SetpointMaxVmax;
		private Label LbMinVminMP2;
		private ComboBox CbMP2SetpointMinVmin;
		private Label LbMaxVmaxMP4;
		private ComboBox CbMP4SetpointMaxVmax;
		private Label LbMinVminMP4;
		private ComboBox CbMP4SetpointMinVmin;
		private Label LbMaxVmaxMP5;
		private ComboBox CbMP5SetpointMaxVmax;
		private Label LbMinVminMP5;
		private ComboBox CbMP5SetpointMinVmin;
		private Label LbMaxVmaxMP6;
		private ComboBox CbMP6SetpointMaxVmax;
		private Label LbMinVminMP6;
		private ComboBox CbMP6SetpointMinVmin;
		private Label LbMaxVmaxMP7;
		private ComboBox CbMP7SetpointMaxVmax;
		private Label LbMinVminMP7;
		private ComboBox CbMP7SetpointMinVmin;
		private Label LbMaxVmaxMP8;
		private ComboBox CbMP8SetpointMaxVmax;
		private Label LbMinVminMP8;
		private ComboBox CbMP8SetpointMinVmin;
		private Label LbNominalFlowMP7;
		private TextBox TbNominalflowMP7;
		private Label LbAbsoluteFlowMP7;
		private TextBox TbAbsoluteflowMP7;
		private Label LbNominalFlowMP6;
		private TextBox TbNominalflowMP6;
		private Label LbAbsoluteFlowMP6;
		private TextBox TbAbsoluteflowMP6;
		private Label LbNominalFlowMP5;
		private TextBox TbNominalflowMP5;
		private Label LbAbsoluteFlowMP5;
		private TextBox TbAbsoluteflowMP5;
		private Label LbNominalFlowMP4;
		private TextBox TbNominalflowMP4;
		private Label LbAbsoluteFlowMP4;
		private TextBox TbAbsoluteflowMP4;
		private Label LbNominalFlowMP3;
		private TextBox TbNominalflowMP3;
		private Label LbAbsoluteFlowMP3;
		private TextBox TbAbsoluteflowMP3;
		private Label LbNominalFlowMP2;
		private TextBox TbNominalflowMP2;
		private Label LbAbsoluteFlowMP2;
		private TextBox TbAbsoluteflowMP2;
		private Label LbNominalFlowMP1;
		private TextBox TbNominalflowMP1;
		private Label LbAbsoluteFlowMP1;
		private TextBox TbAbsoluteflowMP1;
		private Label LbNominalFlowMP8;
		private TextBox TbNominalflowMP8;
		private Label LbAbsoluteFlowMP8;
		private TextBox TbAbsoluteflowMP8;
		private Label LbTimeMonitorMP7;
		private TextBox TbTimeMonitoringMP7;
		private Label LbTimeMonitorMP6;
		private TextBox TbTimeMonitoringMP6;
		private Label LbTimeMonitorMP5;
		private TextBox TbTimeMonitoringMP5;
		private Label LbTimeMonitorMP4;
		private TextBox TbTimeMonitoringMP4;
		private Label LbTimeMonitorMP3;
		private TextBox TbTimeMonitoringMP3;
		private Label LbTimeMonitorMP2;
		private TextBox TbTimeMonitoringMP2;
		private Label LbTimeMonitorMP1;
		private TextBox TbTimeMonitoringMP1;
		private Label LbTimeMonitorMP8;
		private TextBox TbTimeMonitoringMP8;

		/// <summary>
		/// The channel number comes from the static FormTransferChannel.kanal before anything else
		/// runs. The controls are built next, and channel and driver setup comes last, after the
		/// controls exist.
		/// </summary>
		public Form_id_0092_fw_0117(FormTransferChannel frmTransfer)
		{
			this.channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			this.InitializeComponent();
			this.CreateAndOpenChannelAndDriver();
		}

		/// <summary>
		/// Read-modify-write of selected bits in register adress. The current value is read, the
		/// bits in mask are cleared and setvalue is ORed in, so other bits keep their device value.
		/// Example: read 0x00F5, mask 0x000F, setvalue 0x0003 gives 0x00F5 &amp; ~0x000F = 0x00F0,
		/// then 0x00F0 | 0x0003 = 0x00F3. Because setvalue is not masked, any of its bits outside
		/// mask are set as well.
		/// </summary>
		private void SetMaskValue(long mask, long setvalue, int adress)
		{
			// Registers the address first so that the following UpdateItem and GetInt64 act on
			// this register and not on the one used by the previous call.
			this.CreateAndRegisterVariables(adress);
			this.mDriver.UpdateItem(this.mStatusItem);
			// Reads the freshly updated value in device form, which is the same form SetInt64Value
			// writes back, and stores its quality in the shared attributes field.
			this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.RuntimeToDevice);
			// A set TimeOut bit in Quality means the read got no valid answer. The user sees a
			// message box and nothing is written, so a masked change is never applied to a value
			// that was not read.
			if ((this.attributes.Quality & Quality.TimeOut) == Quality.TimeOut)
			{
				string text = "Set error!";
				string caption = "Set error!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
			}
			else
			{
				// The AND with the inverted mask must come before the OR; otherwise bits already
				// set under the mask would survive even when setvalue has them as 0.
				this.longvalue &= ~mask;
				this.longvalue |= setvalue;
				// The new value is stored as the original value with the attributes just read and
				// then sent to the device by WriteItem.
				this.mStatus.SetInt64Value(ValueSelection.OriginalValue, this.longvalue, this.attributes, ValueTransformation.RuntimeToDevice);
				this.mDriver.WriteItem(this.mStatusItem);
			}
		}

		/// <summary>
		/// Toggles the mask bits in the relay register (6). If any mask bit is currently set, all
		/// mask bits are cleared; otherwise all mask bits are set. Example: value 0b0101 with mask
		/// 0b0011 gives an AND of 0b0001, which is above 0, so the result is 0b0100. Calling again
		/// with 0b0100 gives an AND of 0, so the result becomes 0b0111.
		/// </summary>
		private void SetRelayValue(long mask)
		{
			// The lock on the form keeps the register, read, toggle and write steps on the shared
			// mStatus and mStatusItem from interleaving with SetValue, which takes the same lock.
			Monitor.Enter(this);
			this.CreateAndRegisterVariables(this.relay);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes runtimeValueAttributes;
			// Uses a local attributes variable, unlike SetMaskValue, so this call does not change
			// the shared attributes field.
			long num = this.mStatus.GetInt64(ValueSelection.Value, out runtimeValueAttributes, ValueTransformation.RuntimeToDevice);
			// Tests the whole mask at once, so a mask with several bits counts as on if any one of
			// them is set.
			if ((num & mask) > 0L)
			{
				num &= ~mask;
			}
			else
			{
				num |= mask;
			}
			// The toggled value is only written when the read did not time out. On a timeout
			// nothing is sent and no message is shown, unlike SetMaskValue.
			if ((runtimeValueAttributes.Quality & Quality.TimeOut) != Quality.TimeOut)
			{
				this.mStatus.SetInt64Value(ValueSelection.OriginalValue, num, runtimeValueAttributes, ValueTransformation.RuntimeToDevice);
				this.mDriver.WriteItem(this.mStatusItem);
			}
			Monitor.Exit(this);
		}

		/// <summary>
		/// Writes hodnota as the whole value of register registr, under the same lock as
		/// SetRelayValue.
		/// </summary>
		private void SetValue(long hodnota, int registr)
		{
			Monitor.Enter(this);
			this.CreateAndRegisterVariables(registr);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes runtimeValueAttributes;
			// The read value itself is thrown away; the read is done only to get current
			// attributes to pass to SetInt64Value.
			this.mStatus.GetInt64(ValueSelection.Value, out runtimeValueAttributes, ValueTransformation.RuntimeToDevice);
			// There is no TimeOut check here, so the write goes out whatever the quality of the
			// preceding read.
			this.mStatus.SetInt64Value(ValueSelection.OriginalValue, hodnota, runtimeValueAttributes, ValueTransformation.RuntimeToDevice);
			this.mDriver.WriteItem(this.mStatusItem);
			Monitor.Exit(this);
		}
	}
}
