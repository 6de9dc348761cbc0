/*
 * Holds the controls of a Windows Forms device screen with eight MP tabs and a settings tab, plus
 * two helpers that change bits in one Int64 Modbus value by reading it, changing it and writing it
 * back. Both helpers go through the same steps in the same order: CreateAndRegisterVariables for
 * an address, UpdateItem on mStatusItem, GetInt64 from mStatus, then SetInt64Value and WriteItem.
 * mStatus, mStatusItem and mDriver are shared by both helpers. The constructor copies the channel
 * index, builds the controls and then sets up the channel and driver, which the helpers need
 * before they can be called.
 */
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0120 : System.Windows.Forms.Form
    {

        /// <summary>
        /// The value both setters read after calling CreateAndRegisterVariables and UpdateItem, and
        /// the value they write back through mStatusItem, so it reflects whichever address was used
        /// last.
        /// </summary>
        Int64CommunicationVariable mStatus;
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// The updater item passed to UpdateItem before each read and to WriteItem after each
        /// change. It is shared with mStatus, so the two must refer to the same registered address.
        /// </summary>
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        /// <summary>
        /// The driver that performs every read and write here. It must be set before SetMaskValue
        /// or SetRelayValue is called.
        /// </summary>
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Filled by the out parameter of GetInt64 in SetMaskValue and handed back unchanged to
        /// SetInt64Value. SetRelayValue uses its own local attributes instead.
        /// </summary>
        RuntimeValueAttributes attributes;
        bool allowwrite = false;
        int channel;  // aktualny index z COM okna
        int statusLSB = 2;
        int statusMSB = 2;
        /// <summary>
        /// The address SetRelayValue always passes to CreateAndRegisterVariables. SetMaskValue
        /// takes its address from the caller instead.
        /// </summary>
        int relay = 0x0006;
        int br;
        int realadresamodulu = 0;
        int readadresamodulu = 0; 
        int bordersize;
        /// <summary>
        /// Scratch value for SetMaskValue only. It keeps the last value read or written after the
        /// call returns, because it is a field and not a local.
        /// </summary>
        long longvalue;
        List<int> fwlist = new List<int>() { 120 };

        public string cassec, casmin, cashod, lastvalue;

        System.Windows.Forms.Timer ReadingTimer;
        GroupBox GbInitialization;
        TextBox TbInitialization;
        Button BtInitialization;
        PictureBox pictureBox26;
        PictureBox pictureBox29;
        PictureBox pictureBox30;
        PictureBox pictureBox31;
        Button button26;
        Label label74;
        Label label75;
        Label label82;
        Label label85;
        ComboBox comboBox17;
        ComboBox comboBox19;
        ComboBox comboBox20;
        Label label87;
        Label label89;
        ComboBox comboBox21;
        ComboBox comboBox23;
        ComboBox comboBox24;
        Label label91;
        Label label93;
        Label label94;
        ComboBox comboBox25;
        ComboBox comboBox26;
        ComboBox comboBox27;
        OpenFileDialog openFileDialog1;
        SaveFileDialog saveFileDialog1;
        MenuStrip menuStrip1;
        ToolStripMenuItem mainToolStripMenuItem;
        ToolStripMenuItem closeToolStripMenuItem;
        ToolStripMenuItem toolsToolStripMenuItem;
        ToolStripMenuItem graphToolStripMenuItem;
        ToolStripMenuItem createRegisterFileToolStripMenuItem;
        ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        StatusStrip statusStrip1;
        ToolStripStatusLabel toolStripStatusSTATUS;
        ToolStripMenuItem openSettingFileToolStripMenuItem;
        ToolStripProgressBar toolStripProgressBar1;
        ToolTip toolTip1;
        ToolStripStatusLabel PictureInit;
        ToolStripStatusLabel PictureWriteLock;
        ToolStripMenuItem refreshToolStripMenuItem;
        ToolStripStatusLabel toolStripStatusUPTIME;
        ToolStripStatusLabel PictureEepromWrite;
        GroupBox groupBox1;
        Button BtWriteAllToEeprom;
        Panel Panel_Baudrate;
        Label LbBaudrate;
        ComboBox CbBaudrate;
        Panel Panel_NewAddress;
        Label LbNewAddress;
        ComboBox CbNewAddress;
        Panel Panel_Address;
        Label LbAddress;
        Panel Panel_Firmware;
        Label LbFirmware;
        Panel Panel_Modul;
        Label LbModul;
        Label TbModulHexa;
        Label TbFirmwareHex;
        Label TbAddress;
        TabPage TpMP7;
        TabPage TpMP6;
        TabPage TpMP5;
        TabPage TpMP4;
        TabPage TpSettings;
        TabPage TpMP3;
        TabPage TpMP2;
        TabPage TpMP1;
        TabControl MainPanel;
        TabPage TpMP8;
        Label label1;
        ComboBox CbSettingsRetries;
        GroupBox groupBox3;
        CheckBox ChBSettingsActivedeviceMP8;
        CheckBox ChBSettingsActivedeviceMP6;
        CheckBox ChBSettingsActivedeviceMP7;
        CheckBox ChBSettingsActivedeviceMP5;
        CheckBox ChBSettingsActivedeviceMP4;
        CheckBox ChBSettingsActivedeviceMP2;
        CheckBox ChBSettingsActivedeviceMP3;
        CheckBox ChBSettingsActivedeviceMP1;
        GroupBox groupBox2;
        PictureBox PbMaxSize;
        PictureBox PbMinSize;
        Label RbSettingsHTTPFTPdisable;
        Label RbSettingsBusError;
        Label RbSettingsBusScan;
        Label RbSettingsServiceConnector;
        Label RbSettingsAutoAddressing;
        GroupBox groupBox4;
        Label label2;
        ComboBox CbSettingsComplexMode;
        Label LbActuatorTypeMP1;
        ComboBox CbMP1ActuatorType;
        Label LbActualValueMP1;
        TextBox TbMP1OActualValue;
        Label LbSensorTypeMP1;
        ComboBox CbMP1SensorType;
        Label LbServiceCommandMP1;
        ComboBox CbMP1ServiceCommand;
        Label LbOverrideControlMP1;
        ComboBox CbMP1OverrideControl;
        Label LbRelativeFlowMP1;
        TextBox TbMP1RelativeFlow;
        Label LbActualPositionMP1;
        TextBox TbMP1ActualPosition;
        Label LbSetPointPercentMP1;
        Label LbSetPointMP1;
        CheckBox ChBMP1ActivedeviceMP1;
        GroupBox groupBox5;
        Label LbMP1ErrorValue;
        Label label20;
        Label LbMP1ErrorBit6;
        Label LbMP1ErrorBit7;
        Label LbMP1ErrorBit9;
        Label LbMP1ErrorBit11;
        Label LbMP1ErrorBit12;
        Label LbMP1ErrorBit13;
        Label LbMP1ErrorBit8;
        GroupBox groupBox6;
        Label LbMP2ErrorBit8;
        Label LbMP2ErrorValue;
        Label label16;
        Label LbMP2ErrorBit6;
        Label LbMP2ErrorBit7;
        Label LbMP2ErrorBit9;
        Label LbMP2ErrorBit11;
        Label LbMP2ErrorBit12;
        Label LbMP2ErrorBit13;
        Label LbActuatorTypeMP2;
        ComboBox CbMP2ActuatorType;
        Label LbActualValueMP2;
        TextBox TbMP2OActualValue;
        Label LbSensorTypeMP2;
        ComboBox CbMP2SensorType;
        Label LbServiceCommandMP2;
        ComboBox CbMP2ServiceCommand;
        Label LbOverrideControlMP2;
        ComboBox CbMP2OverrideControl;
        Label LbRelativeFlowMP2;
        TextBox TbMP2RelativeFlow;
        Label LbActualPositionMP2;
        TextBox TbMP2ActualPosition;
        Label LbSetPointPercentMP2;
        Label LbSetPointMP2;
        CheckBox ChBMP2ActivedeviceMP2;
        GroupBox groupBox7;
        Label LbMP3ErrorBit8;
        Label LbMP3ErrorValue;
        Label label17;
        Label LbMP3ErrorBit6;
        Label LbMP3ErrorBit7;
        Label LbMP3ErrorBit9;
        Label LbMP3ErrorBit11;
        Label LbMP3ErrorBit12;
        Label LbMP3ErrorBit13;
        Label LbActuatorTypeMP3;
        ComboBox CbMP3ActuatorType;
        Label LbActualValueMP3;
        TextBox TbMP3OActualValue;
        Label LbSensorTypeMP3;
        ComboBox CbMP3SensorType;
        Label LbServiceCommandMP3;
        ComboBox CbMP3ServiceCommand;
        Label LbOverrideControlMP3;
        ComboBox CbMP3OverrideControl;
        Label LbRelativeFlowMP3;
        TextBox TbMP3RelativeFlow;
        Label LbActualPositionMP3;
        TextBox TbMP3ActualPosition;
        Label LbSetPointPercentMP3;
        Label LbSetPointMP3;
        CheckBox ChBMP3ActivedeviceMP3;
        GroupBox groupBox8;
        Label LbMP4ErrorBit8;
        Label LbMP4ErrorValue;
        Label label18;
        Label LbMP4ErrorBit6;
        Label LbMP4ErrorBit7;
        Label LbMP4ErrorBit9;
        Label LbMP4ErrorBit11;
        Label LbMP4ErrorBit12;
        Label LbMP4ErrorBit13;
        Label LbActuatorTypeMP4;
        ComboBox CbMP4ActuatorType;
        Label LbActualValueMP4;
        TextBox TbMP4OActualValue;
        Label LbSensorTypeMP4;
        ComboBox CbMP4SensorType;
        Label LbServiceCommandMP4;
        ComboBox CbMP4ServiceCommand;
        Label LbOverrideControlMP4;
        ComboBox CbMP4OverrideControl;
        Label LbRelativeFlowMP4;
        TextBox TbMP4RelativeFlow;
        Label LbActualPositionMP4;
        TextBox TbMP4ActualPosition;
        Label LbSetPointPercentMP4;
        Label LbSetPointMP4;
        CheckBox ChBMP4ActivedeviceMP4;
        GroupBox groupBox9;
        Label LbMP5ErrorBit8;
        Label LbMP5ErrorValue;
        Label label19;
        Label LbMP5ErrorBit6;
        Label LbMP5ErrorBit7;
        Label LbMP5ErrorBit9;
        Label LbMP5ErrorBit11;
        Label LbMP5ErrorBit12;
        Label LbMP5ErrorBit13;
        Label LbActuatorTypeMP5;
        ComboBox CbMP5ActuatorType;
        Label LbActualValueMP5;
        TextBox TbMP5OActualValue;
        Label LbSensorTypeMP5;
        ComboBox CbMP5SensorType;
        Label LbServiceCommandMP5;
        ComboBox CbMP5ServiceCommand;
        Label LbOverrideControlMP5;
        ComboBox CbMP5OverrideControl;
        Label LbRelativeFlowMP5;
        TextBox TbMP5RelativeFlow;
        Label LbActualPositionMP5;
        TextBox TbMP5ActualPosition;
        Label LbSetPointPercentMP5;
        Label LbSetPointMP5;
        CheckBox ChBMP5ActivedeviceMP5;
        GroupBox groupBox10;
        Label LbMP6ErrorBit8;
        Label LbMP6ErrorValue;
        Label label21;
        Label LbMP6ErrorBit6;
        Label LbMP6ErrorBit7;
        Label LbMP6ErrorBit9;
        Label LbMP6ErrorBit11;
        Label LbMP6ErrorBit12;
        Label LbMP6ErrorBit13;
        Label LbActuatorTypeMP6;
        ComboBox CbMP6ActuatorType;
        Label LbActualValueMP6;
        TextBox TbMP6OActualValue;
        Label LbSensorTypeMP6;
        ComboBox CbMP6SensorType;
        Label LbServiceCommandMP6;
        ComboBox CbMP6ServiceCommand;
        Label LbOverrideControlMP6;
        ComboBox CbMP6OverrideControl;
        Label LbRelativeFlowMP6;
        TextBox TbMP6RelativeFlow;
        Label LbActualPositionMP6;
        TextBox TbMP6ActualPosition;
        Label LbSetPointPercentMP6;
        Label LbSetPointMP6;
        CheckBox ChBMP6ActivedeviceMP6;
        GroupBox groupBox11;
        Label LbMP7ErrorBit8;
        Label LbMP7ErrorValue;
        Label label22;
        Label LbMP7ErrorBit6;
        Label LbMP7ErrorBit7;
        Label LbMP7ErrorBit9;
        Label LbMP7ErrorBit11;
        Label LbMP7ErrorBit12;
        Label LbMP7ErrorBit13;
        Label LbActuatorTypeMP7;
        ComboBox CbMP7ActuatorType;
        Label LbActualValueMP7;
        TextBox TbMP7OActualValue;
        Label LbSensorTypeMP7;
        ComboBox CbMP7SensorType;
        Label LbServiceCommandMP7;
        ComboBox CbMP7ServiceCommand;
        Label LbOverrideControlMP7;
        ComboBox CbMP7OverrideControl;
        Label LbRelativeFlowMP7;
        TextBox TbMP7RelativeFlow;
        Label LbActualPositionMP7;
        TextBox TbMP7ActualPosition;
        Label LbSetPointPercentMP7;
        Label LbSetPointMP7;
        CheckBox ChBMP7ActivedeviceMP7;
        GroupBox groupBox12;
        Label LbMP8ErrorBit8;
        Label LbMP8ErrorValue;
        Label label23;
        Label LbMP8ErrorBit6;
        Label LbMP8ErrorBit7;
        Label LbMP8ErrorBit9;
        Label LbMP8ErrorBit11;
        Label LbMP8ErrorBit12;
        Label LbMP8ErrorBit13;
        Label LbActuatorTypeMP8;
        ComboBox CbMP8ActuatorType;
        Label LbActualValueMP8;
        TextBox TbMP8OActualValue;
        Label LbSensorTypeMP8;
        ComboBox CbMP8SensorType;
        Label LbServiceCommandMP8;
        ComboBox CbMP8ServiceCommand;
        Label LbOverrideControlMP8;
        ComboBox CbMP8OverrideControl;
        Label LbRelativeFlowMP8;
        TextBox TbMP8RelativeFlow;
        Label LbActualPositionMP8;
        TextBox TbMP8ActualPosition;
        Label LbSetPointPercentMP8;
        Label LbSetPointMP8;
        CheckBox ChBMP8ActivedeviceMP8;
        /// <summary>
        /// The TbMPnSetpoint fields are ComboBox controls despite the Tb prefix, so code that sets
        /// them works with ComboBox members.
        /// </summary>
        ComboBox TbMP1Setpoint;
        ComboBox TbMP2Setpoint;
        ComboBox TbMP3Setpoint;
        ComboBox TbMP4Setpoint;
        ComboBox TbMP5Setpoint;
        ComboBox TbMP6Setpoint;
        ComboBox TbMP7Setpoint;
        ComboBox TbMP8Setpoint;
        Label LbMaxVmaxMP1;
        ComboBox CbMP1SetpointMaxVmax;
        Label LbMinVminMP1;
        ComboBox CbMP1SetpointMinVmin;
        Label LbMaxVmaxMP3;
        ComboBox CbMP3SetpointMaxVmax;
        Label LbMinVminMP3;
        ComboBox CbMP3SetpointMinVmin;
        Label LbMaxVmaxMP2;
        ComboBox CbMP2SetpointMaxVmax;
        Label LbMinVminMP2;
        ComboBox CbMP2SetpointMinVmin;
        Label LbMaxVmaxMP4;
        ComboBox CbMP4SetpointMaxVmax;
        Label LbMinVminMP4;
        ComboBox CbMP4SetpointMinVmin;
        Label LbMaxVmaxMP5;
        ComboBox CbMP5SetpointMaxVmax;
        Label LbMinVminMP5;
        ComboBox CbMP5SetpointMinVmin;
        Label LbMaxVmaxMP6;
        ComboBox CbMP6SetpointMaxVmax;
        Label LbMinVminMP6;
        ComboBox CbMP6SetpointMinVmin;
        Label LbMaxVmaxMP7;
        ComboBox CbMP7SetpointMaxVmax;
        Label LbMinVminMP7;
        ComboBox CbMP7SetpointMinVmin;
        Label LbMaxVmaxMP8;
        ComboBox CbMP8SetpointMaxVmax;
        Label LbMinVminMP8;
        ComboBox CbMP8SetpointMinVmin;
        Label LbNominalFlowMP7;
        TextBox TbNominalflowMP7;
        Label LbAbsoluteFlowMP7;
        TextBox TbAbsoluteflowMP7;
        Label LbNominalFlowMP6;
        TextBox TbNominalflowMP6;
        Label LbAbsoluteFlowMP6;
        TextBox TbAbsoluteflowMP6;
        Label LbNominalFlowMP5;
        TextBox TbNominalflowMP5;
        Label LbAbsoluteFlowMP5;
        TextBox TbAbsoluteflowMP5;
        Label LbNominalFlowMP4;
        TextBox TbNominalflowMP4;
        Label LbAbsoluteFlowMP4;
        TextBox TbAbsoluteflowMP4;
        Label LbNominalFlowMP3;
        TextBox TbNominalflowMP3;
        Label LbAbsoluteFlowMP3;
        TextBox TbAbsoluteflowMP3;
        Label LbNominalFlowMP2;
        TextBox TbNominalflowMP2;
        Label LbAbsoluteFlowMP2;
        TextBox TbAbsoluteflowMP2;
        Label LbNominalFlowMP1;
        TextBox TbNominalflowMP1;
        Label LbAbsoluteFlowMP1;
        TextBox TbAbsoluteflowMP1;
        Label LbNominalFlowMP8;
        TextBox TbNominalflowMP8;
        Label LbAbsoluteFlowMP8;
        TextBox TbAbsoluteflowMP8;
        Label LbTimeMonitorMP7;
        TextBox TbTimeMonitoringMP7;
        Label LbTimeMonitorMP6;
        TextBox TbTimeMonitoringMP6;
        Label LbTimeMonitorMP5;
        TextBox TbTimeMonitoringMP5;
        Label LbTimeMonitorMP4;
        TextBox TbTimeMonitoringMP4;
        Label LbTimeMonitorMP3;
        TextBox TbTimeMonitoringMP3;
        Label LbTimeMonitorMP2;
        TextBox TbTimeMonitoringMP2;
        Label LbTimeMonitorMP1;
        TextBox TbTimeMonitoringMP1;
        Label LbTimeMonitorMP8;
        TextBox TbTimeMonitoringMP8;
        GroupBox groupBox13;
        TextBox TbSettingsMPCommandDelay;
        TextBox TbSettingsMPTObroadcast;
        TextBox TbSettingsMPTOnormal;
        Label label5;
        Label label4;
        Label label3;
        Label label8;
        Label label7;
        Label label6;

        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Reads the channel index first, then builds the controls, then opens the channel and
        /// driver. The driver setup therefore runs only after InitializeComponent has returned.
        /// </summary>
        public Form_id_0092_fw_0120(FormTransferChannel frmTransfer)
        {
            // Copies the static index into an int field at construction time, so later changes to
            // FormTransferChannel.kanal do not reach this form.
            channel = FormTransferChannel.kanal; 
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Replaces the bits selected by mask in the value at adress with setvalue and writes the
        /// result. If the read comes back with Invalid quality, it shows an error box and writes
        /// nothing.
        /// </summary>
        void SetMaskValue(long mask, long setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            // Refreshes the item from the device, so the following GetInt64 sees the current value
            // and not a stale one.
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0,out attributes);
            // The error branch is taken only when all Invalid bits are set in Quality. In that
            // case nothing is written, and the dialog result is stored but never checked.
            if ((attributes.Quality & DataQualities.Invalid) == DataQualities.Invalid)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clears the masked bits, then ORs in setvalue. With longvalue 0b1011, mask 0b0110
                // and setvalue 0b0100, clearing gives 0b1001 and the OR gives 0b1101. Bits of
                // setvalue outside mask are also set, because setvalue is not ANDed with mask.
                longvalue &= ~mask;
                longvalue |= setvalue;
                // The attributes read above are passed back with the new value before WriteItem
                // sends it to the device.
                mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the bits in mask at the fixed relay address. If any masked bit is set, all
        /// masked bits are cleared; otherwise all are set. The new value is written only when the
        /// read had valid quality.
        /// </summary>
        void SetRelayValue(long mask)
        {
            // Locks on the form instance for the whole read, toggle and write, so two
            // SetRelayValue calls on this form cannot interleave. SetMaskValue does not take this
            // lock.
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes relayAttributes;
            long value = mStatus.GetInt64(0, out relayAttributes);
            // The test is "any masked bit set", not "all set". With value 0b0101 and mask 0b0100
            // the result is 0b0001, and with value 0b0100 and mask 0b0110 the partly set mask is
            // cleared to 0b0000.
            if ((value & mask) > 0) value &= ~mask;
            else value |= mask;
            // The toggle has already been computed, but the write happens only if the read was
            // valid. Unlike SetMaskValue, an invalid read here is skipped silently with no
            // message.
            if ((relayAttributes.Quality & DataQualities.Invalid) != DataQualities.Invalid)
            {
                mStatus.SetInt64Value(ValueSelection.Write, value, relayAttributes);
                mDriver.WriteItem(mStatusItem);
            }
            // Releases the lock taken at the start of SetRelayValue. Enter and Exit must stay
            // paired on the same object, or later calls will block.
            System.Threading.Monitor.Exit(this);
        }
    }
}
