/*
 * A Windows Forms configuration panel for one Modbus module on a communication channel reads the
 * module's identity and settings from holding registers and shows them in its controls. The
 * constructor builds the controls, then creates a ModbusUpdateDriver bound to the serial or TCP
 * channel selected by FormTransferChannel.kanal. Each register access first calls a
 * CreateAndRegisterVariables method. That call replaces mStatus, mStatusItem and m100Variables, so
 * UpdateItem and the value reads must follow it directly. readsettings runs the individual read
 * methods in a fixed order. SetMaskValue and SetNegativeValue do a read-modify-write of one
 * register.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Channels;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_F001_fw_0105 : Form
    {
        /// <summary>
        /// Replaced by every CreateAndRegisterVariables call; always refers to the register most
        /// recently registered, and its item is the one passed to UpdateItem and WriteItem.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register of the last block registered by CreateAndRegisterVariables100;
        /// index 0 is the block's first register.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        private UpdaterItem mStatusItem;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// Port names are captured once, when the form instance is created, and are not refreshed
        /// afterwards in this code.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Kept false while readsettings fills the controls and set to true only after all reads
        /// finish.
        /// </summary>
        private bool allowwrite; // For write request
        /// <summary>
        /// Raw baud-rate code taken from the low byte of the baud register.
        /// </summary>
        private int br;
        private int channel;
        /// <summary>
        /// Used as the Modbus station number in every address built here, and compared with the
        /// address the module reports.
        /// </summary>
        private int realadresamodulu;
        /// <summary>
        /// Module address as read back from the device, from the low byte of the address register.
        /// </summary>
        private int readadresamodulu;
        /// <summary>
        /// Shared scratch value for SetMaskValue, SetNegativeValue and readbaudrate; it holds only
        /// the result of the last of these calls.
        /// </summary>
        private long longvalue;
        private long uptime;
        private double doublevalue;
        private string lastvalue;
        /// <summary>
        /// Firmware versions that readfirmware accepts as supported; any other value is flagged
        /// red.
        /// </summary>
        private List<int> fwlist = new List<int> { 105 };
        private ModComTool.Calib kalibrator;

        private GroupBox groupBox6;
        private Label LbAOvalueHexa4;
        private ComboBox CbAOChangeRange2;
        private ComboBox CbAOChangeRange1;
        private Label LbAOvalueHexa3;
        private Label LbAOvalueHexa2;
        private Label LbAOvalueHexa1;
        private Label LbAIRange4;
        private Label LbAIRange3;
        private Label LbAIRange2;
        private Label LbAIRange1;
        private Label LbAIValue4;
        private Label LbAIValue3;
        private Label LbAIValue2;
        private Label LbAIvalue1;
        private GroupBox groupBox7;
        private Button BtWritealleeprom;
        private Label LbModul;
        private Label LbFirmware;
        private Label LbAddress;
        private Label LbBaudrate;
        private ComboBox CbBaudrate;
        private Label LbNewAddress;
        private ComboBox CbNewAddress;
        private GroupBox GbSettings;
        private Label label53;
        private ComboBox CbLDIState1;
        private Label label9;
        private ComboBox CbLDIState2;
        private Button BtLDI4;
        private ComboBox CbLDIState3;
        private Button BtLDI3;
        private ComboBox CbStartActDO3;
        private Button BtLDI2;
        private Button BtZeroLDI4;
        private ComboBox CbLDIState4;
        private Button BtLDI1;
        private Label label12;
        private Button BtZeroLDI3;
        private ComboBox CbOffllineActDO4;
        private Button BtZeroLDI2;
        private Button BtZeroLDI1;
        private ComboBox CbOffllineActDO6;
        private Label label65;
        private ComboBox CbStartActDO7;
        private ComboBox CbOffllineActDO2;
        private Label label52;
        private Label label5;
        private Label label57;
        private Label label11;
        private Label label59;
        private Label label50;
        private Label label4;
        private ComboBox CbWaitTime;
        private ComboBox CbStartActDO2;
        private ComboBox CbOffllineActDO5;
        private Label label13;
        private ComboBox CbOffllineActDO1;
        private ComboBox CbStartActDO6;
        private Label label1;
        private ComboBox CbOffllineActDO7;
        private Label label46;
        private Label label10;
        private ComboBox CbOffllineActDO3;
        private ComboBox CbStartActDO4;
        private ComboBox CbStartActDO1;
        private ComboBox CbStartActDO5;
        private Label label14;
        private Label label47;
        private Label label6;
        private Label label7;
        private GroupBox groupBox4;
        private ComboBox CbAO1;
        private ComboBox CbAO2;
        private Label label62;
        private Label label61;
        private GroupBox groupBox3;
        private Button BtDI4;
        private Button BtDI3;
        private Button BtDI2;
        private Button BtDI1;
        private GroupBox groupBox1;
        private Button BtRelay7;
        private Button BtRelay6;
        private Button BtRelay5;
        private Button BtRelay4;
        private Button BtRelay3;
        private Button BtRelay2;
        private Button BtRelay1;
        private System.Windows.Forms.Timer ReadingTimer;
        private ComboBox CbAOChangeRange4;
        private ComboBox CbAOChangeRange3;
        private GroupBox GbInitialization;
        private TextBox TbInfo;
        private Button BtAbortInitialzitation;
        private CheckBox ChbSetAO;
        private SerialPort CalibratorSerialPort;
        private Button BtInitialization;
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
        private CheckBox Chb20mA;
        private CheckBox Chb10V;
        private CheckBox Chb5000Ohm;
        private CheckBox Chb1600Ohm;
        private ToolStripStatusLabel toolStripStatusINIT;
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private Label label16;
        private Label label15;
        private Label label8;
        private Label label3;
        private Label label18;
        private Label label17;
        private ToolTip toolTip1;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;
        private ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private ToolStripStatusLabel toolStripStatusUPTIME;
        private Button BtLDI6;
        private ComboBox CbLDIState5;
        private Button BtLDI5;
        private Button BtZeroLDI6;
        private ComboBox CbLDIState6;
        private Button BtZeroLDI5;
        private Label label2;
        private Label label19;
        private Button BtDI6;
        private Button BtDI5;
        private ToolStripMenuItem sWResetToolStripMenuItem;
        private IContainer components = null;

        public Form_id_F001_fw_0105(FormTransferChannel frmTransfer)
        {
            // channel must be set before CreateAndOpenChannelAndDriver, which uses it to index the
            // channel tables.
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one register: clears the bits in mask, then ORs in setvalue
        /// unshifted, so the caller must pass setvalue already positioned inside mask. Example:
        /// register 0x12A4, mask 0x00F0, setvalue 0x0050 gives 0x12A4 &amp; ~0x00F0 = 0x1204, then
        /// | 0x0050 = 0x1254.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            this.CreateAndRegisterVariables(adress);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            // The External value is the one just fetched by UpdateItem; it is the base that the
            // masked bits are merged into.
            this.longvalue = this.mStatus.GetInt64(ValueSelection.External, out valueAttributes, ValueTransformation.User);
            // On a communication error nothing is written, so the register is never overwritten
            // with bits merged into a value that was not read.
            if ((valueAttributes.Quality & RuntimeDataQuality.CommunicationError) == RuntimeDataQuality.CommunicationError)
            {
                MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                // The new value is staged as an InternalCommand, then WriteItem sends it using the
                // WriteMultipleRegisters code set in CreateAndRegisterVariables.
                this.mStatus.SetInt64Value(ValueSelection.InternalCommand, this.longvalue, valueAttributes, ValueTransformation.User);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the bits in mask as a group: if any masked bit is set, all are cleared,
        /// otherwise all are set. Example with mask 0x0004: 0x0005 becomes 0x0001 and 0x0001
        /// becomes 0x0005. With mask 0x0003 and value 0x0001, the result is 0x0000, not 0x0002.
        /// </summary>
        private void SetNegativeValue(long mask, int register)
        {
            // The lock on the form spans registration, read and write, so two calls of this method
            // cannot interleave and swap mStatus between the read and the write.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(register);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.External, out valueAttributes, ValueTransformation.User);
            if ((valueAttributes.Quality & RuntimeDataQuality.CommunicationError) == RuntimeDataQuality.CommunicationError)
            {
                MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                if ((this.longvalue & mask) > 0)
                {
                    this.longvalue &= ~mask;
                }
                else
                {
                    this.longvalue |= mask;
                }
                this.mStatus.SetInt64Value(ValueSelection.InternalCommand, this.longvalue, valueAttributes, ValueTransformation.User);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Picks the channel table by the type string in FormMain.COMCHANNEL[channel, 0]; "TCPGate"
        /// and "TCP" both use mTCPChannel.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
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
        /// Registers one holding register, given as a 1-based register number; the zero-based
        /// protocol address is register - 1, so register 1003 is read and written at address 1002.
        /// A new UpdaterItemsList is built and registered on each call.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0L, Guid.Empty);
            UpdaterItemsList target = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws an OverflowException when the station number is outside 0–255.
            address.StationNumber = Convert.ToByte(this.realadresamodulu);
            address.AnalogType = AnalogType.Type1;
            address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            address.ReadStartingAddress = register - 1;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register - 1;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = address;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            target.Add(this.mStatusItem);
            this.mDriver.RegisterData(target);
        }

        /// <summary>
        /// Registers a block of length consecutive registers starting at 1-based startadress.
        /// Element i starts at its own register and asks for length - i registers, so each read
        /// runs to the end of the block. Example (0x3ea, 2): element 0 reads addresses 1001–1002
        /// and element 1 reads address 1002 only. Callers update only mStatusItem and then read
        /// values from m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList target = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is created only for the first register and gets the same address as
                    // element 0, giving callers one item for the whole block.
                    this.mStatus = new Int64CommunicationVariable("States", "", ValueAccess.ReadOnly, 0L, Guid.Empty);
                }

                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0L, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(this.realadresamodulu);
                address.AnalogType = AnalogType.Type1;
                address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                address.ReadStartingAddress = (startadress + i) - 1;
                address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = address;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    target.Add(this.mStatusItem);
                }
                (this.m100Variables[i]).CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                target.Add(item);
            }
            this.mDriver.RegisterData(target);
        }

        /// <summary>
        /// The reads run in sequence, and each one re-registers variables, so none of them can
        /// reuse another's results.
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
            // The initialization group is disabled for any station number above 1.
            if (this.realadresamodulu > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            this.allowwrite = true; //For write requests
        }

        /// <summary>
        /// Firmware version sits in register 1000.
        /// </summary>
        private void readfirmware()
        {
            this.CreateAndRegisterVariables100(1000, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            int intfwv = (int)this.m100Variables[0].GetInt64(ValueSelection.External, out attributes, ValueTransformation.User);
            // On bad quality the method returns before the supported-version check, so the failure
            // shows only the error text, without a support tooltip.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                this.LbFirmware.Text = "Firmware: ";
                this.TbFirmwareHex.Text = "Read error!";
                this.TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (this.fwlist.Contains(intfwv))
            {
                this.TbFirmwareHex.BackColor = Color.LightGreen;
                this.toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                this.TbFirmwareHex.BackColor = Color.Red;
                this.toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            this.LbFirmware.Text = "Firmware: ";
            // Shown as decimal and hexadecimal, e.g. 105 is displayed as "105 (69)".
            this.TbFirmwareHex.Text = Convert.ToString(intfwv) + " (" + string.Format("{0:X}", intfwv) + ")";
        }

        /// <summary>
        /// Module id sits in register 1001; 61441 (shown as "61441 (F001)") is the only id
        /// accepted, and any other value is shown with a red background.
        /// </summary>
        private void readmodule()
        {
            this.CreateAndRegisterVariables100(1001, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long longmodule = this.m100Variables[0].GetInt64(ValueSelection.External, out attributes, ValueTransformation.User);
            if (longmodule == 61441)
            {
                string[] words = this.Text.Split('(');
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(longmodule) + " (" + string.Format("{0:X}", longmodule) + ")"; 
                this.toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(longmodule) + " (" + string.Format("{0:X}", longmodule) + ")");
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(longmodule) + " (" + string.Format("{0:X}", longmodule) + ")";
                this.toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(longmodule) + " (" + string.Format("{0:X}", longmodule) + ")");
                this.TbModulHexa.BackColor = Color.Red;
            }
        }

        private void readaddress()
        {
            // 0x3ea is register 1002: element 0 holds the flag word and element 1 holds the
            // address register at 1003.
            this.CreateAndRegisterVariables100(0x3ea, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes1;
            long num = this.m100Variables[0].GetInt64(ValueSelection.External, out attributes1, ValueTransformation.User);
            long addressRegister = this.m100Variables[1].GetInt64(ValueSelection.External, out attributes1, ValueTransformation.User);
            // Only the low byte is the address, e.g. 0x0105 gives 5.
            this.readadresamodulu = Convert.ToInt32(addressRegister & 0xffL);
            // Bit 0x100 of the flag word switches the display to "(INIT)" in yellow and skips the
            // comparison with the expected address.
            if ((num & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamodulu) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamodulu);
                this.TbAddress.BackColor = SystemColors.Control;
                // A reported address that differs from the one used to reach the module is marked
                // red.
                if (this.readadresamodulu != this.realadresamodulu)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box starts from the address the module reports.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamodulu);
        }

        /// <summary>
        /// Baud register is 0x3ec (1004); its low byte holds a code from 10 to 17 that maps to 1200
        /// through 115200 baud.
        /// </summary>
        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(0x3ec, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Resets the colour first, so a red mark from an earlier read is cleared when the code
            // is valid.
            this.CbBaudrate.BackColor = SystemColors.Window;
            this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.External, out this.attributes, ValueTransformation.User);
            this.br = Convert.ToInt16((long)(this.longvalue & 0xffL));
            if (this.br == 10)
            {
                CbBaudrate.Text = "1200";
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
                this.CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Sets the layout by FormMain.programuser: "lite" is 320x490 with the baud and
        /// initialization controls and both size pictures hidden, "service" is 630x620 with all of
        /// them shown, and "user" is 630x490 with initialization hidden. Any other value leaves the
        /// layout unchanged.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite") //User for LITE
            {
                this.ChangeFormSize(320, 490);
                this.LbBaudrate.Visible = false;
                this.CbBaudrate.Visible = false;
                this.GbInitialization.Visible = false;
                this.PbMinSize.Visible = false;
                this.PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service") //Serviceman
            {
                this.ChangeFormSize(630, 620);
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.GbInitialization.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user") //User for normal
            {
                this.ChangeFormSize(630, 490);
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
                this.GbInitialization.Visible = false;
            }
        }
    }
}
