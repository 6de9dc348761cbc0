/*
 * Talks Modbus to one device for a WinForms form and changes chosen bits of single holding
 * registers on it. The constructor copies a channel index from FormTransferChannel.kanal and
 * builds the controls. CreateAndOpenChannelAndDriver then creates a ModbusUpdateDriver bound to
 * the serial or TCP channel that FormMain.COMCHANNEL names for that index. SetMaskValue is the
 * write path: it calls CreateAndRegisterVariables to describe one register at the given address on
 * station realadresamoduluFC091, has the driver read it, and, unless the read quality is bad,
 * clears the masked bits, ORs in the new ones and writes the word back. mDriver, mStatus,
 * mStatusItem and value are shared between these steps, so the driver must exist before
 * SetMaskValue runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;


namespace Caldelio
{
    public partial class FormFC091 : Form
    {
        /// <summary>
        /// Order matters here. channel has to be set before CreateAndOpenChannelAndDriver, which
        /// uses it to index COMCHANNEL and the channel arrays. InitializeComponent has to run
        /// before that call too, because the TCP branches set toolStripStatusUPTIME.Visible. The
        /// frmTransfer argument is only stored; the channel index comes from the static
        /// FormTransferChannel.kanal instead.
        /// </summary>
        public FormFC091(FormTransferChannel frmTransfer)
        {
            // kanal is copied as an int, so a later change to FormTransferChannel.kanal does not
            // move this form to another channel.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();

            CreateAndOpenChannelAndDriver();
        }

        #region Commands

        /// <summary>
        /// Read-modify-write of one holding register: mask selects the bits to replace, setvalue
        /// supplies their new state and adresa is the register address. Each call rebuilds and
        /// registers a fresh variable for adresa, so mStatus and mStatusItem describe the last
        /// register touched. setvalue is ORed in without masking, so any of its bits outside mask
        /// are set as well.
        /// </summary>
        private void SetMaskValue(Int64 mask, Int64 setvalue, int adresa)
        {
            // Registers a new one-register item for this address with the driver and leaves it in
            // mStatusItem. The UpdateItem and WriteItem calls below both act on that item.
            CreateAndRegisterVariables(adresa);
            // Reads the register through the driver before the value is taken, so the bit merge
            // below works on the content just fetched.
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes valueAttributes;
            // The value is fetched with the User transformation, and the same transformation is
            // used for the write below. valueAttributes from this read is passed back unchanged
            // with that write.
            value = mStatus.GetInt64(ValueSelection.ProcessValue, out valueAttributes, ValueTransformation.User);

            // True only when every bit of ValueQuality.BadNonSpecific is present in the read
            // quality. Other quality flags set alongside it do not change the result.
            bool i = ((valueAttributes.Quality) & ValueQuality.BadNonSpecific) == ValueQuality.BadNonSpecific;
            // On a bad read no write is sent. A modal "Set error!" box is shown and blocks until
            // OK is pressed, then the method returns.
            if (i == true)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
  
            }
           else
            { 
                // ~mask flips all 64 bits, so only the bits in mask are cleared and every other
                // bit of the read value is kept. Example: value 11 (1011) with mask 6 (0110) gives
                // 11 & ~6 = 9 (1001).
                value &= ~mask;
                // Continuing the example, setvalue 4 (0100) gives 9 | 4 = 13 (1101). Bit 2 is now
                // set, bit 1 is cleared, and bits 0 and 3 keep what was read.
                value |= setvalue;

                // The merged word goes into the SetValue selection together with the attributes
                // from the read. WriteItem then sends it to the write address, which
                // CreateAndRegisterVariables set to the same register the read came from.
                this.mStatus.SetInt64Value(ValueSelection.SetValue, value, valueAttributes, ValueTransformation.User);
                mDriver.WriteItem(mStatusItem);
            }
        }
        #endregion


        #region CommunicationIniting
        /**
         * Method for opening channel and create driver.
         * */
        void CreateAndOpenChannelAndDriver()
        {
            // The three tests are separate ifs on distinct strings, so at most one matches; string
            // == compares exactly and is case-sensitive. Serial binds to mSerialChannel[channel],
            // while TCPGate and TCP both bind to mTCPChannel[channel]. After the tests,
            // MaxTelegramDuration is set from FormTransferChannel.timeout read as milliseconds, so
            // 1000 gives one second. That last step needs mDriver to have been created by one of
            // the branches.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                //create driver and set channel
                mDriver = new ModbusUpdateDriver();
                // The driver is given the channel object already held at this index in
                // FormTransferChannel's static serial array; no channel object is constructed
                // here.
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }

            // TCPGate and TCP run identical code: both bind to the TCP channel array and both show
            // the uptime label.
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                //create driver and set channel
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                // Only the two TCP kinds make toolStripStatusUPTIME visible; the serial branch
                // leaves its visibility as it was.
                toolStripStatusUPTIME.Visible = true;

            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                //create driver and set channel
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;

            }
            ((mDriver.DriverParameters) as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);

        }

        /// <summary>
        /// Describes one holding register at the given address on station realadresamoduluFC091 as
        /// an Int64 variable, wraps it in an UpdaterItem and registers it with mDriver. The results
        /// replace whatever mStatus and mStatusItem held before, and SetMaskValue relies on that
        /// right after calling this. mDriver must already exist, or RegisterData has no driver to
        /// call.
        /// </summary>
        void CreateAndRegisterVariables(int register)
        {
            Int64 Zero = 0;
            // The variable starts at zero and is declared with read access. Its device targets
            // come from the Modbus address attached below, not from the two string arguments.
            mStatus = new Int64CommunicationVariable("", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.Read, Zero, Guid.Empty);
            // A new list is built on every call and carries only the one item added below.
            UpdaterItemsList updList1 = new UpdaterItemsList();
            
                // A fresh address object per call, carrying the station, data type, function codes
                // and register address for both directions.
                ModbusHWAddress scadaStatus1 = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException for values outside 0 to 255, so the station
            // number must fit a byte: 247 passes, 300 throws.
            scadaStatus1.StationNumber = Convert.ToByte(realadresamoduluFC091);
            scadaStatus1.AnalogType = AnalogType.short_int;
           // Reads use the holding-register function code with a quantity of one, so each
           // UpdateItem fetches exactly one register.
           scadaStatus1.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
            scadaStatus1.ReadStartingAddress = register;
            scadaStatus1.ReadQuantityInputs = 1;
            // Writes start at the same address as reads, so WriteItem in SetMaskValue puts the
            // merged word back into the register it came from.
            scadaStatus1.WriteStartingAddress = register;
            scadaStatus1.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters;

            ((CommunicationVariable)mStatus).CommunicationParameters = scadaStatus1;
            // This UpdaterItem is the handle the driver calls work with; SetMaskValue passes the
            // same object to UpdateItem and WriteItem.
            mStatusItem = new UpdaterItem(mStatus);
            updList1.Add(mStatusItem);

            // Registration happens once per call of this method, so each SetMaskValue call
            // registers its own item with the driver.
            mDriver.RegisterData(updList1);
        }
            
        #endregion

        /// <summary>
        /// Variable for the register last set up by CreateAndRegisterVariables; it is replaced on
        /// every call.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// A separate array field; CreateAndRegisterVariables registers only mStatus, never entries
        /// of this array.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Driver-side item wrapping mStatus; UpdateItem reads it and WriteItem writes it.
        /// </summary>
        private UpdaterItem mStatusItem;
        
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Created once in CreateAndOpenChannelAndDriver and shared by every register read and
        /// write of this form.
        /// </summary>
        private ModbusUpdateDriver mDriver;

        /// <summary>
        /// Not the attributes SetMaskValue writes with; that method keeps its own local
        /// valueAttributes from the read.
        /// </summary>
        private RuntimeValueAttributes attributes;

        private bool allowwrite;

        private int br;
        /// <summary>
        /// Index into the first dimension of FormMain.COMCHANNEL and into FormTransferChannel's
        /// channel arrays; set once in the constructor.
        /// </summary>
        private int channel;
        /// <summary>
        /// Used as the Modbus station number for every register this form reads or writes, and must
        /// lie in 0 to 255 for Convert.ToByte.
        /// </summary>
        private int realadresamoduluFC091;
        private int readadresamoduluFC091;
        private int den;
        private int bordersize;
        /// <summary>
        /// Holds the last word read in SetMaskValue, already merged when the write path ran. It
        /// stays in the field after the method returns.
        /// </summary>
        private long value;

        private string cassec;
        private string casmin;

        private string valueminreltempcorr;
        private string lastvalue;

        private System.Windows.Forms.Button btdi2;
        private System.Windows.Forms.Button btdi1;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Button btoutfan3;
        private System.Windows.Forms.Button btoutfan1;
        private System.Windows.Forms.Button btoutfan2;
        private System.Windows.Forms.Button btoutcool;
        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbUCcommstate;
        private System.Windows.Forms.TextBox TbFanspeed;
        private System.Windows.Forms.TextBox TbPIDCool;
        private System.Windows.Forms.TextBox TbSetptHeat;
        private System.Windows.Forms.TextBox TbSetptCool;
        private System.Windows.Forms.TextBox TbActTemp;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxUserSettingsTemp;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightCoolingTemp;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.TextBox Tb_Temperature_MinRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualOverFan_Stage;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_StopBits;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Parity;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Baudrate;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverCool;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverHeat;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverFan;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Declared as TextBox although the name starts with Cb; Cb_Outputs_ManualOverHeat_Value on
        /// the next line is the same.
        /// </summary>
        private System.Windows.Forms.TextBox Cb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.TextBox Tb_Act_Output;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick through the UI thread's message loop. Because
        /// of that, its Tick can still be dispatched while SetMaskValue's modal MessageBox is open.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox Tb_RTC_Date;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox Tb_RTC_Day;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox Tb_RTC_Time;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_regulation;
        private System.Windows.Forms.Button BtInputsDI1;
        private System.Windows.Forms.Button BtInputsDI2;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_regulation;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.CheckBox Chb_EditModes_FanMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingNightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDayTemp;
        /// <summary>
        /// RadioButtons that share one parent container uncheck each other automatically while
        /// AutoCheck is on, which is the WinForms default. Only one of a group under the same
        /// parent ends up checked.
        /// </summary>
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man3;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man2;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Off;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man1;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man3;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man2;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man1;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Off;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Auto;
        private System.Windows.Forms.PictureBox pictureBox42;
        private System.Windows.Forms.PictureBox pictureBox48;
        private System.Windows.Forms.PictureBox pictureBox49;
        private System.Windows.Forms.PictureBox pictureBox50;
        private System.Windows.Forms.PictureBox pictureBox59;
        private System.Windows.Forms.PictureBox pictureBox61;
        private System.Windows.Forms.PictureBox pictureBox62;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.TextBox TbOutsideTemp;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.PictureBox pictureBox54;
        private System.Windows.Forms.PictureBox pictureBox52;
        private System.Windows.Forms.PictureBox pictureBox57;
        private System.Windows.Forms.PictureBox pictureBox55;
        private System.Windows.Forms.PictureBox pictureBox53;
        private System.Windows.Forms.PictureBox pictureBox51;
        private System.Windows.Forms.PictureBox pictureBox60;
        private System.Windows.Forms.PictureBox pictureBox58;
        private System.Windows.Forms.PictureBox pictureBox56;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// The Modbus reads and writes in this class go through mDriver's associated channel, not
        /// through this SerialPort.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.GroupBox groupBox24;
        /// <summary>
        /// Made visible in CreateAndOpenChannelAndDriver only when the channel kind is TCPGate or
        /// TCP.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensorCorr;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label LbAnalogInput2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label LbAnalogInput1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.CheckBox ChbOutputsManualSWCO;
        /// <summary>
        /// A ToolStripStatusLabel despite the Picture prefix; a status-strip label can show an
        /// image through its Image property.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel PictureEepromWrite;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TextBox Tb_CO2_speed3;
        private System.Windows.Forms.TextBox Tb_CO2_speed2;
        private System.Windows.Forms.TextBox Tb_CO2_speed1;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox Tb_CO2_0percentCO2;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox Tb_CO2_100percentCO2;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox Tb_sec_CO2;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox Tb_prim_CO2;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// RadioButtons despite the ChBox prefix, so the three are mutually exclusive when they
        /// share a parent.
        /// </summary>
        private System.Windows.Forms.RadioButton ChBox_Fan_regulation_mode_3;
        private System.Windows.Forms.RadioButton ChBox_Fan_regulation_mode_2;
        private System.Windows.Forms.RadioButton ChBox_Fan_regulation_mode_1;
        private System.Windows.Forms.CheckBox Chb_EditModes_FanControlMode;
        private System.Windows.Forms.TextBox TbRH;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox GbControllerSettingsAutoResetFan;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_AutoResetFan_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_AutoResetFan_Enable;
        private System.Windows.Forms.GroupBox ValvePolarityFC010;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NC;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NO;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TemperatureStep;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.GroupBox GbControllerSettingsRegulationType;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationType_OnOff;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationType_PI;
        private System.Windows.Forms.GroupBox GbValveExcerciseFC;
        private System.Windows.Forms.GroupBox GbControllerSettingsFancoilType;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_2pipe;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_4pipe;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_On;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_Off;
        private System.Windows.Forms.GroupBox GbControllerSettingsShowMode;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_CO2;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Time;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private System.Windows.Forms.GroupBox GbControllerSettingsResetTempCorrection;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.GroupBox GbControllerSettingsDI2AlarmFunction;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_DI2AlarmFunction_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_DI2AlarmFunction_Enable;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberFanStage_3;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberFanStage_2;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_NumberFanStage_1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenCooling_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenCooling_Enable;
        private System.Windows.Forms.GroupBox GbControllerSettingsStopFanWhenHeating;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenHeating_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_StopFanWhenHeating_Enable;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ComboBox Cb_ControllerSettings_QuickEditMode;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_LongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_PBand;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ShowTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Relative;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Residential;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox TbSecRHsensnumber;
        private System.Windows.Forms.TextBox TbSecCO2sensnumber;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TextBox Tb_RH_speed3;
        private System.Windows.Forms.TextBox Tb_RH_speed2;
        private System.Windows.Forms.TextBox Tb_RH_speed1;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        /// <summary>
        /// TbAddress, TbFirmwareHex and TbModulHexa are Labels, not TextBoxes, so the user cannot
        /// type into them.
        /// </summary>
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        /// <summary>
        /// Filled by a field initializer, which runs before the constructor body, so the list
        /// already holds its four values when InitializeComponent and the driver setup run.
        /// </summary>
        private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int> {18, 20, 21, 22};

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

    }
}
