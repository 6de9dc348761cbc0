/*
 * A Windows Forms window for a Modbus device with eight tab pages named MP1 to MP8, plus a
 * settings page. The pages share one ModbusUpdateDriver, an Int64 communication variable (mStatus)
 * and its updater item (mStatusItem). Both setter methods do a read-modify-write on a register.
 * Each one first passes a register address to CreateAndRegisterVariables. It then refreshes the
 * item, reads the raw 64-bit value, changes selected bits and writes the item back only when the
 * read quality is not Bad. The constructor reads the channel number, builds the controls and then
 * opens the channel and driver, in that order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0121 : Form
    {
        /// <summary>
        /// SetMaskValue and SetRelayValue both read and write through this one variable and flush
        /// it through mStatusItem, right after passing their own address to
        /// CreateAndRegisterVariables. Every call reuses this shared field for whatever address it
        /// was given, so it is not tied to one fixed register.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item passed to mDriver.UpdateItem before each read and to mDriver.WriteItem
        /// after each SetInt64Value. The two setters never write a value without this paired flush.
        /// </summary>
        private UpdaterItem mStatusItem;    
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// SetMaskValue fills this field with the out parameter of its read and passes the same
        /// attributes back when it writes. After a call it holds the attributes of the last read
        /// made there. SetRelayValue uses a local instead and never touches this field.
        /// </summary>
        private RuntimeValueAttributes attributes;
        private bool allowwrite;
        /// <summary>
        /// Copied from the static FormTransferChannel.kanal in the constructor, not from the
        /// frmTransfer instance that is passed in.
        /// </summary>
        private int channel;
        private int br;
        private int realadresamodulu;
        private int readadresamodulu;
        private int bordersize;
        /// <summary>
        /// Working value for SetMaskValue. Because it is a field, after a Bad-quality read it still
        /// holds the unmodified value read. After a good read it holds the masked value that was
        /// written.
        /// </summary>
        private long longvalue;

        public string cassec;
        public string casmin;
        public string cashod;
        public string lastvalue;
        private int statusLSB = 2;
        private int statusMSB = 2;
        /// <summary>
        /// Register address that SetRelayValue passes to CreateAndRegisterVariables. Changing it
        /// moves every relay toggle to a different register.
        /// </summary>
        private int relay = 6;
        private List<int> fwlist = new List<int> { 121 };
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers can update
        /// the controls below directly without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.ComboBox comboBox21;
        private System.Windows.Forms.ComboBox comboBox23;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.ComboBox comboBox27;
        private OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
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

        /// <summary>
        /// One TabPage each for MP1 to MP8 plus TpSettings. The long runs of fields after this
        /// repeat the same control set once per MP page.
        /// </summary>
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
        /// <summary>
        /// Each MP block has labels for error bits 6, 7, 8, 9, 11, 12 and 13 only, together with a
        /// label for the whole error value.
        /// </summary>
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
        private GroupBox groupBox13;
        private TextBox TbSettingsMPCommandDelay;
        private TextBox TbSettingsMPTObroadcast;
        private TextBox TbSettingsMPTOnormal;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label8;
        private Label label7;
        private Label label6;

        /// <summary>
        /// Read-modify-write of the register at adress. Bits in mask are cleared, then the bits of
        /// setvalue are ORed in. The rest of the value is written back as it was read. The method
        /// returns nothing and throws nothing itself, so on a Bad read the caller learns of the
        /// failure only through the message box. Unlike SetRelayValue, this method takes no lock.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // The address must be passed here first, because the update, the read and the write
            // below all go through mStatus and mStatusItem.
            CreateAndRegisterVariables(adress);
            // The item is updated before the read, so the bits outside mask that get written back
            // come from this refresh rather than from an earlier read.
            mDriver.UpdateItem(mStatusItem);
            // Raw transformation reads the unscaled integer, so the bit operations below act on
            // the register bits themselves and not on a scaled engineering value.
            longvalue = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Raw);
            // The test uses the Bad flag bitwise, so any quality that includes Bad, even combined
            // with other flags, counts as a failure. In that case nothing is written.
            if ((attributes.Quality & RuntimeDataQuality.Bad) == RuntimeDataQuality.Bad)
            {
                // Caption and text are the same string. MessageBox.Show is modal, so the calling
                // thread blocks until the user presses OK.
                string numbh = "Set error!";
                string numbw = "Set error!";
                MessageBoxButtons numbbt = MessageBoxButtons.OK;
                DialogResult numbs = MessageBox.Show(numbh, numbw, numbbt);
            }
            else
            {
                // Example: longvalue 11 (binary 1011) with mask 6 (0110) becomes 11 & ~6 = 9
                // (1001).
                longvalue &= ~mask; //Uvodni vynulovani zvolenych bitu;
                // Continuing the example, with setvalue 4 (0100) the result is 9 | 4 = 13 (1101).
                // The OR is not limited to mask, so any bit of setvalue outside mask is also
                // turned on.
                longvalue |= setvalue; //Nastaveni zvolenych bitu
                // The attributes from the read are passed back with the new raw value, and
                // WriteItem then sends the item to the device.
                mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the bits in mask in the register at the relay address (relay, 6). If any bit of
        /// mask is currently set, all of them are cleared; otherwise all of them are set. If the
        /// read quality is Bad, nothing is written and no message is shown.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // Locks on the form instance for the whole read-toggle-write. This only excludes other
            // code that locks the same object, which includes a second concurrent SetRelayValue
            // call but not SetMaskValue.
            Monitor.Enter(this);    
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes relayAttributes;
            // A local attributes variable keeps this method from overwriting the shared attributes
            // field that SetMaskValue uses.
            long relayValue = mStatus.GetInt64(ValueSelection.Read, out relayAttributes, ValueTransformation.Raw);
            // The test is "any bit of mask set", not "all bits set". With relayValue 5 (101) and
            // mask 6 (110), 5 & 6 = 4 > 0, so both mask bits end up cleared: 5 & ~6 = 1 (001).
            // With mask 2, 5 & 2 = 0, so the bit is set: 5 | 2 = 7 (111).
            if ((relayValue & mask) > 0)
            {
                relayValue &= ~mask; //Vypnuti bitu
            }
            else
            {
                relayValue |= mask; //Zapnuti bitu
            }
            // The toggled value is computed before quality is checked. On a Bad read it is simply
            // dropped, with no retry and no message.
            if ((relayAttributes.Quality & RuntimeDataQuality.Bad) != RuntimeDataQuality.Bad)
            {
                // Writes the toggled raw value back with the attributes from this method's own
                // read, then flushes the item through the driver.
                mStatus.SetInt64Value(ValueSelection.Write, relayValue, relayAttributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
            // Releases the monitor taken at the start, so the next SetRelayValue caller can
            // proceed.
            Monitor.Exit(this);
        }

        /// <summary>
        /// The order matters. The channel number is taken first, then the transfer channel is
        /// stored, then the designer controls are built, and only then are the channel and driver
        /// opened.
        /// </summary>
        public Form_id_0092_fw_0121(FormTransferChannel frmTransfer)
        {
            // The channel comes from a static member of FormTransferChannel, so every form built
            // in this way shares whatever value that member holds at construction time.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            // InitializeComponent runs before CreateAndOpenChannelAndDriver, so all the controls
            // already exist when the channel and driver are set up.
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
    }
}
