/*
 * A Windows Forms window that reads and writes single registers on one Modbus device through a
 * driver bound to a communication channel chosen by a shared index. The constructor takes that
 * index from FormTransferChannel.kanal, builds the controls, then creates the driver for the
 * matching serial or TCP channel. SetMaskValue does a read-modify-write of one register:
 * CreateAndRegisterVariables first builds and registers a fresh one-register item, then the value
 * is read, masked, merged and written back. The fields mStatus, mStatusItem and value carry that
 * register between the steps, so the driver must exist before any SetMaskValue call.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC015 : Form
    {
        /// <summary>
        /// Holds the 64-bit variable for the register most recently registered.
        /// CreateAndRegisterVariables replaces it on every call, and SetMaskValue reads from it and
        /// writes to it.
        /// </summary>
        private Int64CommunicationVariable mStatus;

        private Int64CommunicationVariable[] m100Variables;

        /// <summary>
        /// Wraps mStatus for the driver. mDriver.UpdateItem and mDriver.WriteItem take this object,
        /// so it must always be the item built from the current mStatus.
        /// </summary>
        private UpdaterItem mStatusItem;

        private FormTransferChannel frmTransfer;

        /// <summary>
        /// The Modbus driver that every read and write on this form goes through. It is assigned
        /// only in CreateAndOpenChannelAndDriver, and it has no value until that method finds a
        /// matching channel type.
        /// </summary>
        private ModbusUpdateDriver mDriver;

        private RuntimeValueAttributes attributes;

        private bool allowwrite;

        private int br;

        /// <summary>
        /// Index of the row in FormMain.COMCHANNEL and of the entry in the FormTransferChannel
        /// channel arrays that this form uses. It is set once in the constructor.
        /// </summary>
        private int channel;

        /// <summary>
        /// Used as the Modbus station number of each register address. Convert.ToByte throws an
        /// OverflowException for values outside 0 to 255.
        /// </summary>
        private int realadresamoduluFC015;

        private int readadresamoduluFC015;

        private int den;

        /// <summary>
        /// Holds the register's content during SetMaskValue, from the read, through the mask and
        /// merge, to the write.
        /// </summary>
        private long value;

        private string cassec;

        private string casmin;

        private string cashod;

        private string valueminreltempcorr;

        private string valuemaxreltempcorr;

        private string lastvalue;

        private Button btdi2;
        private Button btdi1;
        private GroupBox groupBox17;
        private ComboBox CbBaudrate;
        private ComboBox CbNewAddress;
        private Label LbBaudrate;
        private Label LbNewAddress;
        private Label LbAddress;
        private Label LbFirmware;
        private Label LbModul;
        private Button btoutcool;
        private Button btoutheat;
        private TextBox TbPIDHeat;
        private TextBox TbUCcommstate;
        private TextBox TbVAVoutput;
        private TextBox TbPIDCool;
        private TextBox TbSetptHeat;
        private TextBox TbSetptCool;
        private TextBox TbActTemp;
        private TabControl tabControl1;
        private TabPage TpTemperature;
        private Label label126;
        private Label label28;
        private Label label19;
        private Label label125;
        private TextBox Tb_Temperature_SetDayHeatingTemp;
        private Label label27;
        private TextBox Tb_Temperature_SetTempCorrection;
        private TextBox Tb_Temperature_SetDayCoolingTemp;
        private TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private TextBox Tb_Temperature_SetNightHeatingTemp;
        private TextBox Tb_Temperature_MaxUserSettingsTemp;
        private Label label124;
        private TextBox Tb_Temperature_SetNightCoolingTemp;
        private Label label12;
        private Label label130;
        private TextBox Tb_Temperature_MinRelativeTempCorrection;
        private Label label37;
        private TextBox Tb_Temperature_MinUserSettingsTemp;
        private Label label123;
        private Label label23;
        private Label label34;
        private Label label129;
        private Label label127;
        private Label label36;
        private Label label18;
        private Label label22;
        private Label label121;
        private Label label35;
        private Label label122;
        private Label label128;
        private Label label13;
        private TabPage TpOutputs;
        private TabPage TbPresenceMode;
        private TabPage TbSettingsStates;
        private GroupBox GbControllerSettingsTemperatureCorrection;
        private RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private RadioButton Rb_ControllerSettings_TempCorr_Relative;
        private GroupBox GbControllerSettingsPresenceModeType;
        private RadioButton Rb_ControllerSettings_PresenceMode_Residential;
        private RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private TabPage TpSerialPortSettings;
        private Label label2;
        private ComboBox Cb_SerialPortSettings_StopBits;
        private Label label3;
        private ComboBox Cb_SerialPortSettings_Parity;
        private Label label7;
        private ComboBox Cb_SerialPortSettings_Baudrate;
        private CheckBox Chb_Outputs_ManualOverCool;
        private CheckBox Chb_Outputs_ManualOverHeat;
        private CheckBox Chb_Outputs_ManualOverVAV;
        private Label label29;
        private Label label9;
        private TextBox Cb_Outputs_ManualOverCool_Value;
        private TextBox Cb_Outputs_ManualOverHeat_Value;
        private TextBox TbActMode;
        private GroupBox GbValveExcerciseFC;
        private RadioButton Rb_ControllerSettings_ValveExercise_On;
        private RadioButton Rb_ControllerSettings_ValveExercise_Off;
        private Timer ReadingTimer;
        private GroupBox groupBox10;
        private CheckBox Chb_PresenceMode_Allowed_Day;
        private PictureBox pictureBox15;
        private PictureBox pictureBox13;
        private PictureBox pictureBox14;
        private GroupBox groupBox9;
        private CheckBox Chb_PresenceMode_Allowed_Comfort;
        private PictureBox pictureBox10;
        private PictureBox pictureBox11;
        private PictureBox pictureBox18;
        private PictureBox pictureBox12;
        private CheckBox Chb_PresenceMode_Allowed_Night;
        private PictureBox pictureBox16;
        private PictureBox pictureBox17;
        private CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private PictureBox pictureBox19;
        private PictureBox pictureBox22;
        private PictureBox pictureBox23;
        private PictureBox pictureBox24;
        private PictureBox pictureBox21;
        private CheckBox Chb_PresenceMode_Allowed_Party;
        private CheckBox Chb_PresenceMode_Allowed_Auto;
        private CheckBox Chb_PresenceMode_Allowed_Depression;
        private CheckBox Chb_PresenceMode_Allowed_Economy;
        private GroupBox groupBox11;
        private Label label56;
        private Label label58;
        private TextBox TbSynchronizeSeconds;
        private TextBox TbSynchronizeMinute;
        private TextBox TbSynchronizeHour;
        private CheckBox ChbSynchronizePCTime;
        private ComboBox CbSynchronizeDay;
        private TextBox TbSynchronizeYear;
        private TextBox TbSynchronizeMonth;
        private TextBox TbSynchronizeDaynumber;
        private Label label52;
        private TextBox Tb_RTC_Date;
        private Label label54;
        private TextBox Tb_RTC_Day;
        private Label label55;
        private TextBox Tb_RTC_Time;
        private Button BtSynchronize;
        private PictureBox pictureBox25;
        private TabControl tabControl2;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private GroupBox groupBox12;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private GroupBox groupBox13;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox9;
        private PictureBox pictureBox20;
        private PictureBox pictureBox26;
        private PictureBox pictureBox27;
        private PictureBox pictureBox28;
        private PictureBox pictureBox29;
        private PictureBox pictureBox30;
        private TabPage TpInputs;
        private GroupBox GbControllerSettingsShowMode;
        private CheckBox Chb_ControllerSettings_ShowMode_Time;
        private CheckBox Chb_ControllerSettings_ShowMode_OutTemp;
        private CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private TabPage TpEditModes;
        private CheckBox Chb_EditModes_TimeProgram;
        private CheckBox Chb_EditModes_FanMode;
        private CheckBox Chb_EditModes_TempCorrection;
        private CheckBox Chb_EditModes_PresenceMode;
        private CheckBox Chb_EditModes_DayTemp;
        private CheckBox Chb_EditModes_Time;
        private CheckBox Chb_EditModes_NightTemp;
        private CheckBox Chb_EditModes_CoolingDepressTemp;
        private CheckBox Chb_EditModes_DepressTemp;
        private CheckBox Chb_EditModes_CoolingNightTemp;
        private CheckBox Chb_EditModes_CoolingDayTemp;
        private TextBox TbSetTempCorr;
        private RadioButton Rb_PresenceMode_SET_Economy;
        private RadioButton Rb_PresenceMode_SET_Precomfort;
        private RadioButton Rb_PresenceMode_SET_Comfort;
        private RadioButton Rb_PresenceMode_SET_Party;
        private RadioButton Rb_PresenceMode_SET_Auto;
        private RadioButton Rb_PresenceMode_SET_Depression;
        private RadioButton Rb_PresenceMode_SET_Night;
        private RadioButton Rb_PresenceMode_SET_Day;
        private TabPage TpFanMode;
        private CheckBox Chb_FanMode_Allowed_Auto;
        private CheckBox Chb_FanMode_Allowed_Man3;
        private CheckBox Chb_FanMode_Allowed_Man2;
        private CheckBox Chb_FanMode_Allowed_Off;
        private CheckBox Chb_FanMode_Allowed_Man1;
        private TabControl tabControl3;
        private TabPage tabPage11;
        private TabPage tabPage12;
        private RadioButton Rb_FanMode_Set_Man3;
        private RadioButton Rb_FanMode_Set_Man2;
        private RadioButton Rb_FanMode_Set_Man1;
        private RadioButton Rb_FanMode_Set_Off;
        private RadioButton Rb_FanMode_Set_Auto;
        private PictureBox pictureBox42;
        private PictureBox pictureBox48;
        private PictureBox pictureBox49;
        private PictureBox pictureBox50;
        private PictureBox pictureBox59;
        private PictureBox pictureBox61;
        private PictureBox pictureBox62;
        private PictureBox pictureBox47;
        private PictureBox pictureBox46;
        private PictureBox pictureBox39;
        private PictureBox pictureBox45;
        private PictureBox pictureBox40;
        private PictureBox pictureBox33;
        private PictureBox pictureBox38;
        private PictureBox pictureBox34;
        private PictureBox pictureBox35;
        private PictureBox pictureBox44;
        private PictureBox pictureBox31;
        private PictureBox pictureBox32;
        private PictureBox pictureBox43;
        private PictureBox pictureBox37;
        private PictureBox pictureBox41;
        private PictureBox pictureBox36;
        private TextBox TbOutsideTemp;
        private ToolTip toolTip1;
        private Button BtWriteAllToEeprom;
        private PictureBox pictureBox54;
        private PictureBox pictureBox52;
        private PictureBox pictureBox57;
        private PictureBox pictureBox55;
        private PictureBox pictureBox53;
        private PictureBox pictureBox51;
        private PictureBox pictureBox60;
        private PictureBox pictureBox58;
        private PictureBox pictureBox56;
        private GroupBox groupBox5;
        private GroupBox groupBox15;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mainToolStripMenuItem;
        private ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem graphToolStripMenuItem;
        private ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private ToolStripMenuItem openSettingFileToolStripMenuItem;
        private ToolStripMenuItem timeScheduleToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusSTATUS;
        private ToolStripProgressBar toolStripProgressBar1;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private SerialPort serialPort1;
        private GroupBox GbControllerSettingsSlave;
        private GroupBox ValvePolarityFC010;
        private RadioButton Rb_ControllerSettings_ValvePolarity_NC;
        private RadioButton Rb_ControllerSettings_ValvePolarity_NO;
        private GroupBox GbControllerSettingsAutoResetFan;
        private RadioButton Rb_ControllerSettings_AutoResetFan_Disable;
        private RadioButton Rb_ControllerSettings_AutoResetFan_Enable;
        private RadioButton Rb_ControllerSettings_Slave_Disable;
        private RadioButton Rb_ControllerSettings_Slave_Enable;
        private GroupBox groupBox27;
        private GroupBox groupBox26;
        private GroupBox groupBox25;
        private GroupBox groupBox24;
        private GroupBox GbControllerSettingsDI2AlarmFunction;
        private RadioButton Rb_ControllerSettings_DI2AlarmFunction_Disable;
        private RadioButton Rb_ControllerSettings_DI2AlarmFunction_Enable;
        private GroupBox GbControllerSettingsRegulationType;
        private RadioButton Rb_ControllerSettings_RegulationType_OnOff;
        private RadioButton Rb_ControllerSettings_RegulationType_PI;
        private GroupBox GbControllerSettingsResetTempCorrection;
        private RadioButton Rb_ControllerSettings_ResetTempCorrection_Disable;
        private RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private ToolStripStatusLabel toolStripStatusUPTIME;
        private ToolStripStatusLabel toolStripStatusINIT;
        private ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private GroupBox GbInitialization;
        private Button BtInitialization;
        private TextBox TbInitialization;
        private Label label6;
        private Label label24;
        private Label label25;
        private Label label30;
        private Label label31;
        private Label LbAnalogInput2;
        private Label label32;
        private Label LbAnalogInput1;
        private Label label33;
        private Label label38;
        private GroupBox groupBox2;
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private Label label45;
        private Label label44;
        private Label label53;
        private Label label50;
        private Label label49;
        private GroupBox GbControllerSettingsFancoilType;
        private RadioButton Rb_ControllerType_FancoilType_2pipe;
        private RadioButton Rb_ControllerType_FancoilType_4pipe;
        private CheckBox ChbOutputsManualSWCO;
        private ToolStripStatusLabel PictureEepromWrite;
        private Panel PanelDI1;
        private Label LbDI2Count;
        private Panel PanelLatchDI2;
        private Button BtLatchDI2;
        private Label LbLatchStateDI2;
        private ComboBox Cb_Digital_LatchStateDI2Enabled;
        private Button Bt_Digital_LatchDI2Clear;
        private Panel PanelLatchDI1;
        private Label LbDI1Count;
        private Button BtLatchDI1;
        private Label LbLatchStateDI1;
        private ComboBox Cb_Digital_LatchStateDI1Enabled;
        private Button Bt_Digital_LatchDI1Clear;
        private Panel PanelDI2;
        private ComboBox Cb_Inputs_DI2_NormalState;
        private Button BtInputsDI2;
        private ComboBox Cb_Inputs_DI2_regulation;
        private Button BtInputsDI1;
        private ComboBox Cb_Inputs_DI1_NormalState;
        private ComboBox Cb_Inputs_DI1_regulation;
        private ToolStripMenuItem sWResetToolStripMenuItem;
        private Label label40;
        private TextBox Cb_Outputs_ManualOverVAV_Value;
        private GroupBox groupBox3;
        private RadioButton Rb_ControllerSettings_Convector_Disable;
        private RadioButton Rb_ControllerSettings_Convector_Enable;
        private GroupBox groupBox1;
        private TextBox Tb_CO2_ActualCO2ppm;
        private Label label41;
        private TabPage TpSettingsValues;
        private Label label65;
        private Label label66;
        private TextBox TbCO2sensorcorr;
        private TextBox TbTimedelayswitch;
        private TextBox TbAQsetpoint;
        private TextBox TbAQPband;
        private TextBox TbVAVminimum;
        private TextBox Tb_ControllerSettings_TempSensorCorr;
        private TextBox Tb_ControllerSettings_TemperatureStep;
        private TextBox Tb_ControllerSettings_NumberOfSlave;
        private TextBox Tb_ControllerSettings_SuperLongPushTime;
        private TextBox Tb_ControllerSettings_Iconst;
        private TextBox Tb_ControllerSettings_LongPushTime;
        private TextBox Tb_ControllerSettings_PBand;
        private TextBox Tb_ControllerSettings_TimeSchedStep;
        private TextBox Tb_ControllerSettings_EditReturnTime;
        private TextBox Tb_ControllerSettings_ShowTime;
        private Label label63;
        private Label label64;
        private Label label61;
        private Label label62;
        private Label label59;
        private Label label60;
        private Label label42;
        private Label label57;
        private Label label47;
        private Label label46;
        private Label label51;
        private Label label48;
        private Label label10;
        private Label label73;
        private ComboBox Cb_ControllerSettings_QuickEditMode;
        private Label label71;
        private Label label20;
        private Label label26;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label5;
        private Label label17;
        private Label label21;
        private Label label4;
        private Label label72;
        private Label label1;
        private Label label11;
        private Label label8;
        private GroupBox groupBox6;
        private RadioButton Rb_ControllerSettings_QuickEditMode_Fan;
        private RadioButton Rb_ControllerSettings_QuickEditMode_Presence;
        private RadioButton Rb_ControllerSettings_QuickEditMode_None;
        private CheckBox Chb_ControllerSettings_ShowMode_TempCorr;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;

        /// <summary>
        /// A list made with a single entry, 16.
        /// </summary>
        private List<int> fwlist = new List<int> { 16 };

        /// <summary>
        /// The designer's container for components, left null here until the designer code fills
        /// it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Takes the transfer-channel form and opens the driver at once, so the form can talk to
        /// the device as soon as it is built.
        /// </summary>
        public FormFC015(FormTransferChannel frmTransfer)
        {
            // The index must be set before CreateAndOpenChannelAndDriver runs, because that method
            // uses it to pick the channel type and the channel object.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            // InitializeComponent has to run before the driver is set up, because the TCP branches
            // set toolStripStatusUPTIME.Visible and that control exists only after this call.
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Changes only the bits picked by mask in the holding register at adresa, leaving the
        /// other bits as read. For example, with a register value of 11 (binary 1011), mask 6
        /// (0110) and setvalue 4 (0100), clearing gives 9 (1001) and merging gives 13 (1101). Bits
        /// set in setvalue outside mask are also set, because the OR is not limited to the mask. If
        /// the read quality has bit 2 set, a message box appears and nothing is written.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            // Builds and registers a new one-register item for adresa, so mStatus and mStatusItem
            // point at this register for the read and the write below.
            CreateAndRegisterVariables(adresa);
            // Asks the driver to read the register before its value is taken from mStatus.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            // Gets the register as a 64-bit integer along with its attributes. The attributes are
            // later handed back to SetInt64Value, so the write keeps the quality and other
            // attributes that came with the read.
            value = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out valueAttributes, (ValueTransformation)2);
            // Only bit value 2 of Quality is tested. Other quality bits do not stop the write.
            if (((int)valueAttributes.Quality & 2) == 2)
            {
                string text = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
            else
            {
                // Clears every bit that the mask covers, so the old content of the field cannot
                // carry through the merge.
                value &= ~mask;
                // Merges the new bits in. setvalue is expected to be already shifted into the
                // mask's position, because it is ORed in as given.
                value |= setvalue;
                ((CommunicationVariable)mStatus).SetInt64Value((ValueSelection)1, value, valueAttributes, (ValueTransformation)2);
                // Sends the changed value to the device through the same item that was just read.
                // The value is set on mStatus first, on the line above, because WriteItem takes
                // the item and not the value.
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Chooses the channel by the text in column 0 of the COMCHANNEL row for this form's index.
        /// "Serial" binds the driver to the serial channel at that index, while "TCPGate" and "TCP"
        /// both bind it to the TCP channel at the same index and show the uptime label. Each branch
        /// makes a new ModbusUpdateDriver and calls InitDriver with no initialization data. After
        /// the branches, the driver's MaxTelegramDuration is set in milliseconds from
        /// FormTransferChannel.timeout, so a timeout of 500 gives a 500 ms limit for each telegram.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // The checks are exact, case-sensitive string comparisons written as separate ifs. The
            // three strings differ, so at most one branch runs.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                // The serial channel is taken from the same index used for COMCHANNEL, so both
                // tables must stay in step for a given channel.
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver((IDriverInitializationData)null);
            }
            // Both TCP types use mTCPChannel. They differ only in the text stored in COMCHANNEL,
            // and the shown code treats them the same way.
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver((IDriverInitializationData)null);
                // The uptime label is made visible only for the two TCP types. For "Serial" it
                // keeps the visibility the designer gave it.
                toolStripStatusUPTIME.Visible = true;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = (IDataUpdateChannel)FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver((IDriverInitializationData)null);
                toolStripStatusUPTIME.Visible = true;
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double)FormTransferChannel.timeout);
        }

        /// <summary>
        /// Creates a new 64-bit variable for one holding register and registers it with the driver,
        /// replacing the mStatus and mStatusItem that SetMaskValue uses. Reads use Modbus function
        /// 3 with a quantity of one register, and writes use function 16, both at the same starting
        /// address. A new item is built and registered on every call, and none of the earlier ones
        /// are removed in this code.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            // The variable gets empty name strings, zero as its starting value and Guid.Empty, so
            // nothing here tells it apart from earlier ones except its address.
            mStatus = new Int64CommunicationVariable("", "", (ValueAccess)1, 0L, Guid.Empty);
            UpdaterItemsList items = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // The station number comes from the field at the moment of the call, so a change to
            // that field takes effect at the next register access.
            address.StationNumber = Convert.ToByte(realadresamoduluFC015);
            address.AnalogType = (AnalogType)0;
            // Modbus function code 3 reads holding registers. This matches function 16 below,
            // which writes to the same register table.
            address.ReadFunctionCode = (FunctionCode)3;
            address.ReadStartingAddress = register;
            // One register is read, so each call can reach only one register, whatever width
            // mStatus has.
            address.ReadQuantityInputs = 1;
            // The write address is the same as the read address, which is what lets SetMaskValue
            // write the changed value back to the register it read.
            address.WriteStartingAddress = register;
            // Modbus function code 16 writes multiple registers. It is used here for a single
            // register at the read address.
            address.WriteFunctionCode = (FunctionCode)16;
            ((CommunicationVariable)mStatus).CommunicationParameters = address;
            // The item wraps the variable that was just configured, so UpdateItem and WriteItem
            // act on this register's address.
            mStatusItem = new UpdaterItem((CommunicationVariable)mStatus);
            items.Add(mStatusItem);
            // Registers a list that holds only this item, so the driver learns about this one
            // register for each call.
            mDriver.RegisterData(items);
        }
    }
}
