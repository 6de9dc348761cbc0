/*
 * Shows and edits the settings of one Modbus station in a Windows Forms window. The constructor
 * takes the channel index from FormTransferChannel.kanal and builds a ModbusUpdateDriver bound to
 * the serial or TCP channel listed in FormMain.COMCHANNEL. Every register access first builds
 * fresh communication variables with CreateAndRegisterVariables or CreateAndRegisterVariables100
 * and registers them with that driver. It then calls UpdateItem, and for writes WriteItem, on
 * mStatusItem. The shared fields mStatus, mStatusItem, m100Variables and longvalue are replaced on
 * each access, so they hold the state of whichever call ran last; readsettings runs the reads in a
 * fixed order with the static allowwrite flag cleared until all have finished.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Channels;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUC301 : Form
    {
        /// <summary>
        /// Holds the variable of the most recent access. It is replaced by every call to
        /// CreateAndRegisterVariables and by CreateAndRegisterVariables100 when length is at least
        /// 1, so it must be read right after the call that created it.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100, one entry per consecutive register starting at
        /// startadress. Index 0 refers to the register at startadress itself.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        private UpdaterItem mStatusItem;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// Static, so it is shared by every instance of this form. readsettings sets it to false
        /// before its reads and back to true only after all of them have run.
        /// </summary>
        private static bool allowwrite;
        private int channel;
        /// <summary>
        /// Used as the Modbus station number for every request built here. Convert.ToByte throws an
        /// OverflowException if the value is below 0 or above 255.
        /// </summary>
        private int realadresamoduluUC230;
        /// <summary>
        /// The address the module reports in the low byte of register 3, as read by readaddress. It
        /// can differ from realadresamoduluUC230, and readaddress flags that case in red.
        /// </summary>
        private int readadresamoduluUC230;
        /// <summary>
        /// Baud rate code taken from the high byte of register 3 by readbaudrate. Codes 10 to 0x11
        /// map to 1200 up to 115200.
        /// </summary>
        public int br;
        public int den;
        /// <summary>
        /// Scratch value shared by SetMaskValue, SetValue, readfirmware and readbaudrate. Each of
        /// them overwrites it.
        /// </summary>
        private long longvalue;
        private short shortvalue;
        public string cassec;
        public string casmin;
        public string cashod;
        public string valueminreltempcorr;
        public string valuemaxreltempcorr;
        public string lastvalue;
        private GroupBox groupBox17;
        private ComboBox CbBaudrate;
        private ComboBox CbNewAddress;
        private Label LbBaudrate;
        private Label label100;
        private Label LbAddress;
        private Label LbFirmware;
        private Label LbModul;
        private Button btoutcool;
        private Button btoutheat;
        private TextBox TbSetptHeat;
        private TextBox TbActTemp;
        private TabControl tabControl1;
        private TabPage TabPageTemperature;
        private Label label28;
        private Label label19;
        private TextBox Tb_Temperature_SetDayHeatingTemp;
        private Label label27;
        private TextBox Tb_Temperature_SetTempCorrection;
        private TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private TextBox Tb_Temperature_SetNightHeatingTemp;
        private TextBox Tb_Temperature_MaxUserSettingsTemp;
        private Label label12;
        private Label label130;
        private TextBox Tb_Temperature_MinRelativeTempCorrection;
        private Label label37;
        private TextBox Tb_Temperature_MinUserSettingsTemp;
        private Label label23;
        private Label label34;
        private Label label129;
        private Label label127;
        private Label label36;
        private Label label18;
        private Label label22;
        private Label label35;
        private Label label128;
        private Label label13;
        private TabPage TabPageOutput;
        private TabPage TabPagePresenceMode;
        private TabPage TabPagesControllerSettings;
        private Label label73;
        private TextBox Tb_ControllerSettings_SuperLongPushTime;
        private Label label71;
        private Label label20;
        private Label label26;
        private Label label16;
        private Label label15;
        private Label label14;
        private TextBox Tb_ControllerSettings_TbLongPushTime;
        private TextBox Tb_ControllerSettings_Pband;
        private Label label17;
        private TextBox Tb_ControllerSettings_TimeSchedStep;
        private Label label21;
        private TextBox Tb_ControllerSettings_EditReturnTime;
        private Label label72;
        private TextBox Tb_ControllerSettings_Showtime;
        private Label label1;
        private Label label8;
        private TabPage TabPageSerialPortSettings;
        private Label label2;
        private ComboBox CbSerialPortSettingsStopBits;
        private Label label3;
        private ComboBox CbSerialPortSettingsParity;
        private Label label7;
        private ComboBox CbSerialPortBaudrate;
        private CheckBox ChbManualOverCool;
        private CheckBox ChbManualOverheat;
        private Label label29;
        private Label label9;
        private TextBox Tb_Outputs_ManualOverCool_Value;
        private TextBox Tb_Outputs_ManualOverHeat_Value;
        private TextBox TbActMode;
        private System.Windows.Forms.Timer ReadingTimer;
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
        private TabPage TabPageInputs;
        private GroupBox GbControllerSettingsShowMode;
        private CheckBox Chb_ControllerSettings_Showmode_Time;
        private CheckBox Chb_ControllerSettings_Showmode_OutTemp;
        private CheckBox Chb_ControllerSettings_Showmode_Temp;
        private ComboBox Cb_ControllerSettings_QuickEditMode;
        private Label label4;
        private TabPage TabPageEditModes;
        private CheckBox Chb_EditModes_TimeProgram;
        private CheckBox Chb_EditModes_TempCorrection;
        private CheckBox Chb_EditModes_PresenceMode;
        private CheckBox Chb_EditModes_DayTemp;
        private CheckBox Chb_EditModes_Time;
        private CheckBox Chb_EditModes_NightTemp;
        private CheckBox Chb_EditModes_DepressTemp;
        private Label label51;
        private TextBox Tb_ControllerSettings_TempStep;
        private Label label48;
        private Label label47;
        private TextBox Tb_ControllerSettings_TempSensCorr;
        private Label label46;
        private TextBox TbSetTempCorr;
        private RadioButton Rb_PresenceMode_SET_Economy;
        private RadioButton Rb_PresenceMode_SET_Precomfort;
        private RadioButton Rb_PresenceMode_SET_Comfort;
        private RadioButton Rb_PresenceMode_SET_Party;
        private RadioButton Rb_PresenceMode_SET_Auto;
        private RadioButton Rb_PresenceMode_SET_Depression;
        private RadioButton Rb_PresenceMode_SET_Night;
        private RadioButton Rb_PresenceMode_SET_Day;
        private TextBox TbOutsideTemp;
        private ToolTip toolTip1;
        private Button BtWriteAllToEeprom;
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
        private GroupBox ValvePolarity;
        private RadioButton RbValvePolNCproFC;
        private RadioButton Chb_ControllerSettings_Valvepolarity_NO;
        private GroupBox groupBox27;
        private GroupBox groupBox26;
        private GroupBox groupBox25;
        private GroupBox groupBox24;
        private RadioButton ResetTempCorrectionDisable;
        private RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private ToolStripStatusLabel toolStripStatusUPTIME;
        private ToolStripStatusLabel toolStripStatusINIT;
        private ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private GroupBox GbInitialization;
        private Button BtInitialization;
        private TextBox TbInitialization;
        private GroupBox groupBox2;
        private Label LbActualMode;
        private Label LbOutsideTemp;
        private Label LbSetptHeat;
        private Label LbActualTemp;
        private Label LbSetTempCorr;
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private Label LbDOCool;
        private Label LbDOHeat;
        private GroupBox groupBox3;
        private ToolStripStatusLabel toolStripStatusEEPROMWRITES;
        private GroupBox groupBox4;
        private RadioButton Rb_ControllerSettings_RegulationConfig_External;
        private RadioButton Rb_ControllerSettings_RegulationConfig_Internal;
        private CheckBox Chb_ControllerSettings_Showmode_RegTemp;
        private Label label6;
        private TextBox Tb_ControllerSettings_ExtSensCorr;
        private Label label24;
        private CheckBox ChbPt1000;
        private TextBox TbDO2Offset;
        private Label label5;
        private Label label10;
        private ToolStripMenuItem sWResetToolStripMenuItem;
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
        private TextBox TbDate;
        private TextBox TbDay;
        private TextBox TbTime;
        private Button BtSynchronize;
        private Label label43;
        private Label LbDate;
        private Label label40;
        private Label LbDay;
        private Label label39;
        private Label LbTime;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;
        private IContainer components = null;

        public FormUC301(FormTransferChannel frmTransfer)
        {
            // The channel index must be set before CreateAndOpenChannelAndDriver runs, because
            // that method uses it to index FormMain.COMCHANNEL and the channel arrays. The driver
            // is built after InitializeComponent, so the controls already exist when it is
            // created.
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Toggles the bits given by mask in register 6 with a read-modify-write. If any masked bit
        /// is set, all masked bits are cleared; otherwise all are set. Example: relays 0x1 and mask
        /// 0x3 give (0x1 &amp; 0x3) &gt; 0, so the result is 0x0; relays 0x4 with the same mask
        /// give 0x7.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // The form instance is held locked from the read through the write. Without this, a
            // second toggle could read the register before the first one has written it.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long relays = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            // On a transmission error a message box is shown and nothing is written. The toggle is
            // not applied to a value that was never read.
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                if ((relays & mask) > 0L)
                {
                    relays &= ~mask;
                }
                else
                {
                    relays |= mask;
                }
                // Writes through the same mStatusItem that was just updated. This register is
                // therefore the only one affected.
                this.mStatus.SetInt64Value(ValueSelection.RawValue, relays, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Read-modify-write on the register at adresa. First the bits in mask are cleared, then
        /// setvalue is ORed in. Example: register 0x0C05, mask 0xFF00 and setvalue 0x0D00 give
        /// (0x0C05 &amp; 0x00FF) | 0x0D00 = 0x0D05. Bits of setvalue outside mask are ORed in as
        /// well, because setvalue itself is not masked.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            // The read is needed both to keep the bits outside mask and to supply valueAttributes
            // for the write below.
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ValueSelection.RawValue, this.longvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Writes setvalue to the register at adresa. The register is read first, but only so that
        /// its quality can be checked and its attributes passed along to the write; the old value
        /// itself is not used.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The cast to long sign-extends a negative short. For example, -1 becomes -1L, not
                // 0xFFFF.
                this.mStatus.SetInt64Value(ValueSelection.RawValue, (long) setvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Picks the channel by the type string in FormMain.COMCHANNEL for this channel index.
        /// "Serial" uses mSerialChannel; "TCPGate" and "TCP" both use mTCPChannel. The last step
        /// sets the driver's MaxTelegramDuration to FormTransferChannel.timeout milliseconds; the
        /// "as" cast yields null if DriverParameters is of a different type.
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
            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double) FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a new variable and updater item for a single holding register at the given
        /// address on station realadresamoduluUC230. Reading and writing both use that same
        /// address. The item is registered with the driver in a one-entry list. Each call replaces
        /// mStatus and mStatusItem, so the callers always use the item created here and not an
        /// earlier one.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC230);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadRegisters;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = address;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Builds one variable per register, from startadress to startadress + length - 1. Entry i
        /// starts at startadress + i and requests length - i registers. Example: startadress 2 and
        /// length 2 give entry 0 at 2 with quantity 2 and entry 1 at 3 with quantity 1.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // For the first register only, mStatus is also replaced. It is given the same
                // address object as entry 0, and it is the item the callers pass to UpdateItem.
                // When length is 0, neither mStatus nor mStatusItem is replaced, and an empty list
                // is registered.
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0L, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0L, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC230);
                address.AnalogType = AnalogType.Holding;
                address.ReadFunctionCode = FunctionCode.ReadRegisters;
                address.ReadStartingAddress = startadress + i;
                address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = address;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    list.Add(this.mStatusItem);
                }
                this.m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                list.Add(item);
            }
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Runs the reads in a fixed order, and all of them go to station realadresamoduluUC230.
        /// readaddress has to run before readbaudrate's result is shown next to the address.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            this.readfirmware();
            this.readmodule();
            this.readaddress();
            this.readbaudrate();
            this.readusermode();
            this.readnastaveni();
            // The initialization group box is disabled when the station number in use is above 1.
            // Otherwise it keeps its current state.
            if (this.realadresamoduluUC230 > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 and shows its value in decimal and in hex; for example, 1200 shows as
        /// "1200 (4B0)". The quality attributes of the read are stored but not checked here.
        /// </summary>
        private void readfirmware()
        {
            this.CreateAndRegisterVariables(1);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // A value below 0x3e9 shows a warning and turns the label red. The colour is set only
            // in this branch, so a later read with a higher value keeps the red background.
            if (this.longvalue < 0x3e9L)
            {
                string message = "Old version of firmware! Some functions may not be available.";
                string caption = "Old version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbFirmwareHex.BackColor = Color.Red;
            }
            this.LbFirmware.Text = "Firmware: ";
            this.TbFirmwareHex.Text = Convert.ToString(this.longvalue) + " (" + $"{this.longvalue:X}" + ")";
        }

        /// <summary>
        /// Reads register 0 through CreateAndRegisterVariables100. The update is requested on
        /// mStatusItem, and the value is then taken from m100Variables[0].
        /// </summary>
        private void readmodule()
        {
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long moduleId = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Only the value 0x324 gives the label the normal Control colour and sets the "Module
            // id:" caption. Any other value is still shown, in decimal and hex, but on a red
            // background.
            if (moduleId == 0x324L)
            {
                this.Text.Split(new char[] { '(' });
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 together. Register 2 holds the status bits, and the low byte of
        /// register 3 holds the reported address. Example: a register 3 value of 0x0D05 gives
        /// address 5, and readbaudrate later takes the 0x0D from the high byte of the same
        /// register.
        /// </summary>
        private void readaddress()
        {
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long status = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            long addressRegister = this.m100Variables[1].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            this.readadresamoduluUC230 = Convert.ToInt32((addressRegister & 0xffL));
            // When bit 0x100 of register 2 is set, the address is shown with "(INIT)" on yellow,
            // and the comparison with realadresamoduluUC230 is skipped.
            if ((status & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC230) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC230);
                this.TbAddress.BackColor = SystemColors.Control;
                // If the reported address differs from the station number used for the request,
                // the label turns red.
                if (this.readadresamoduluUC230 != this.realadresamoduluUC230)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box is prefilled with the address just read, whichever branch ran
            // above.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamoduluUC230);
        }

        /// <summary>
        /// Reads register 3 again, this time for its high byte. The combo box colour is reset to
        /// Window before decoding, so a red background left by an earlier unknown code is cleared.
        /// </summary>
        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.CbBaudrate.BackColor = SystemColors.Window;
            this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Example: 0x0D05 & 0xFF00 = 0x0D00, which shifted right by 8 gives 13, shown as
            // "9600".
            this.br = Convert.ToInt16(((this.longvalue & 0xff00L) >> 8));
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
            else if (this.br == 0x10)
            {
                this.CbBaudrate.Text = "57600";
            }
            else if (this.br == 0x11)
            {
                this.CbBaudrate.Text = "115200";
            }
            else
            {
                this.CbBaudrate.BackColor = Color.Red;
            }
        }
    }
}
