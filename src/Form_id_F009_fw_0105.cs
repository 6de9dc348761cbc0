/*
 * Reads and writes the settings of one Modbus device through holding registers, and shows them on
 * a Windows Forms dialog. The constructor picks the communication channel and builds a
 * ModbusUpdateDriver for it. Each read or write then follows the same order: register a fresh
 * variable for the wanted register, call UpdateItem to fetch it, and read LastReadRawValue. The
 * write helpers keep that order and then add a modify step and WriteItem. All of these steps share
 * the mStatus, mStatusItem, m100Variables and longvalue fields, so each one depends on the
 * variables registered just before it.
 */
namespace Caldelio
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

    #endregion

    /// <summary>
    /// The form_id_ f 009_fw_ 0105.
    /// </summary>
    public partial class Form_id_F009_fw_0105 : Form
    {
        /// <summary>
        /// Holds the variable for the current register, and the CreateAndRegister methods replace
        /// it on every call. UpdateItem and WriteItem act on the item built around it, so it must
        /// be registered before they are called.
        /// </summary>
        private Int64CommunicationVariable mStatus;

        /// <summary>
        /// Holds one variable per register of the block set up by CreateAndRegisterVariables. Index
        /// 0 uses the same address object as mStatus.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;

        private UpdaterItem mStatusItem;

        private FormTransferChannel frmTransfer;

        private ModbusUpdateDriver mDriver;

        /// <summary>
        /// Shared attributes output of the reads in readfirmware and readbaudrate. Each GetInt64
        /// call overwrites it.
        /// </summary>
        private RuntimeValueAttributes attributes;

        /// <summary>
        /// Set to false while readsettings runs and back to true when it ends.
        /// </summary>
        private bool allowwrite;
        private int channel;
        /// <summary>
        /// Holds the raw baud-rate code that readbaudrate reads from the low byte of its register.
        /// </summary>
        private int br;
        /// <summary>
        /// Used as the Modbus station number for every register request. readaddress also compares
        /// it with the address the device reports.
        /// </summary>
        private int realadresamodulu;
        private int readadresamodulu;
        private int bordersize;
        /// <summary>
        /// Holds the working copy of the register value during a read-modify-write in SetMaskValue
        /// and SetNegativeValue.
        /// </summary>
        private long longvalue;
        private long uptime;
        private string lastvalue;

        private GroupBox GBsettings;
        private Button BtWriteAllToEeprom;
        private Label napisAdress;
        private Label LbFirmware;
        private Label LbModul;
        private Label LBnewadress;
        private ComboBox CbNewAddress;
        private ComboBox CbBaudrate;
        private Label LbBaudrate;
        private GroupBox GbInitialization;
        private Button BTinitialization;
        private TextBox TbInitialization;
        private ComboBox CBofflineactiontime;
        private ComboBox CBStartactionoc1;
        private ComboBox CBofflineactionoc1;
        private ComboBox CBStartactionoc2;
        private ComboBox CBofflineactionoc2;
        private ComboBox CBStartactionoc3;
        private ComboBox CBofflineactionoc3;
        private ComboBox CBStartactionoc4;
        private ComboBox CBofflineactionoc4;
        private ComboBox CBStartactionoc5;
        private ComboBox CBofflineactionoc5;
        private ComboBox CBStartactionoc6;
        private ComboBox CBofflineactionoc6;
        private ComboBox CBStartactionoc7;
        private ComboBox CBofflineactionoc7;
        private ComboBox CBStartactionoc8;
        private ComboBox CBofflineactionoc8;
        private GroupBox GbDigitalOutputs1;
        private Button BToc8;
        private Button BToc5;
        private Button BToc7;
        private Button BToc2;
        private Button BToc6;
        private Button BToc1;
        private Button BToc3;
        private Button BToc4;
        private Button BToc10;
        private Button BToc9;
        private Button BToc11;
        private Button BToc12;
        private Timer ReadingTimer;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private ComboBox CBofflineactionoc9;
        private ComboBox CBofflineactionoc10;
        private ComboBox CBofflineactionoc11;
        private ComboBox CBofflineactionoc12;
        private ComboBox CBStartactionoc9;
        private ComboBox CBStartactionoc10;
        private ComboBox CBStartactionoc11;
        private ComboBox CBStartactionoc12;
        private ToolTip toolTip1;
        private GroupBox groupBox3;
        private Label label17;
        private Label label15;
        private Label label18;
        private Label label22;
        private Label label19;
        private Label label30;
        private Label label16;
        private Label label31;
        private Label label34;
        private Label label32;
        private Label label21;
        private Label label20;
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
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox GbDigitalOutputs2;
        private Button BToc24;
        private Label label2;
        private Button BToc21;
        private Label label3;
        private Label label5;
        private Button BToc23;
        private Label label6;
        private Button BToc18;
        private Label label8;
        private Button BToc22;
        private Label label10;
        private Button BToc17;
        private Label label14;
        private Button BToc19;
        private Label label24;
        private Button BToc20;
        private GroupBox groupBox5;
        private ComboBox CBStartactionoc17;
        private ComboBox CBStartactionoc18;
        private ComboBox CBStartactionoc24;
        private ComboBox CBofflineactionoc17;
        private ComboBox CBStartactionoc19;
        private ComboBox CBStartactionoc23;
        private ComboBox CBofflineactionoc18;
        private ComboBox CBStartactionoc22;
        private ComboBox CBofflineactionoc19;
        private ComboBox CBStartactionoc20;
        private ComboBox CBStartactionoc21;
        private ComboBox CBofflineactionoc20;
        private ComboBox CBofflineactionoc21;
        private ComboBox CBofflineactionoc22;
        private ComboBox CBofflineactionoc23;
        private ComboBox CBofflineactionoc24;
        private ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private ToolStripStatusLabel toolStripStatusUPTIME;
        private Label label23;
        private Label label26;
        private TabPage tabPage3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Button BToc16;
        private Label label36;
        private Button BToc13;
        private Label label35;
        private Button BToc15;
        private Label label29;
        private Button BToc14;
        private Label label33;
        private ComboBox CBStartactionoc16;
        private ComboBox CBStartactionoc15;
        private ComboBox CBStartactionoc14;
        private ComboBox CBStartactionoc13;
        private ComboBox CBofflineactionoc13;
        private ComboBox CBofflineactionoc14;
        private ComboBox CBofflineactionoc15;
        private ComboBox CBofflineactionoc16;
        private ComboBox CBStartactionoc35;
        private ComboBox CBStartactionoc34;
        private ComboBox CBStartactionoc33;
        private ComboBox CBofflineactionoc33;
        private ComboBox CBofflineactionoc34;
        private ComboBox CBofflineactionoc35;
        private ComboBox CBStartactionoc25;
        private ComboBox CBStartactionoc26;
        private ComboBox CBofflineactionoc25;
        private ComboBox CBStartactionoc32;
        private ComboBox CBStartactionoc27;
        private ComboBox CBofflineactionoc26;
        private ComboBox CBStartactionoc31;
        private ComboBox CBofflineactionoc27;
        private ComboBox CBStartactionoc30;
        private ComboBox CBStartactionoc28;
        private ComboBox CBofflineactionoc28;
        private ComboBox CBStartactionoc29;
        private ComboBox CBofflineactionoc29;
        private ComboBox CBofflineactionoc30;
        private ComboBox CBofflineactionoc31;
        private ComboBox CBofflineactionoc32;
        private Button BToc35;
        private Label label27;
        private Button BToc34;
        private Label label28;
        private Button BToc33;
        private Label label37;
        private Button BToc32;
        private Label label1;
        private Button BToc29;
        private Label label4;
        private Button BToc31;
        private Button BToc26;
        private Label label7;
        private Button BToc30;
        private Label label9;
        private Button BToc25;
        private Label label11;
        private Button BToc27;
        private Label label12;
        private Label label13;
        private Button BToc28;
        private Label label25;
        private ToolStripMenuItem sWResetToolStripMenuItem;

        /// <summary>
        /// Numbers 1, 2 and 3 paired with the three relay ranges 1–16, 17–32 and 33–35 that the
        /// later register names also use.
        /// </summary>
        private int relay1_16 = 1;
        private int relay17_32 = 2;
        private int relay33_35 = 3;

        /// <summary>
        /// Register numbers are counted from one. The registration methods subtract one to get the
        /// protocol address, so firmwareversion 1000 is requested at address 999.
        /// </summary>
        private int firmwareversion = 1000;
        private int moduleid = 1001;
        private int status = 1002;
        private int address = 1003;
        private int baudrate = 1004;
        private int swreset = 1011;
        private int relaycom1_16 = 1101;
        private int relaycom17_32 = 1102;
        private int relaycom33_35 = 1103;
        private int relaystate1_16 = 1104;
        private int relaystate17_32 = 1105;
        private int relaystate33_35 = 1106;
        private int relaytime = 1107;
        private int relaystartenable1_16 = 1108;
        private int relaystartenable17_32 = 1109;
        private int relaystartenable33_35 = 1110;
        private int relaystart1_16 = 1111;
        private int relaystart17_32 = 1112;
        private int relaystart33_35 = 1113;

        /// <summary>
        /// Firmware values that readfirmware accepts as supported. With the single entry 105, a
        /// reading of 105 turns the label green and any other value turns it red.
        /// </summary>
        private List<int> fwlist = new List<int>() { 105 };

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Form_id_F009_fw_0105"/> class.
        /// </summary>
        /// <param name="frmTransfer">
        /// The frm transfer.
        /// </param>
        public Form_id_F009_fw_0105(FormTransferChannel frmTransfer)
        {
            // The channel index is read before the driver is built, because
            // CreateAndOpenChannelAndDriver uses it to pick both the channel type and the channel
            // object.
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            // Builds the driver after InitializeComponent, so every later register access has a
            // driver to use.
            this.CreateAndOpenChannelAndDriver();
            this.ActiveControl = this.TbModulHexa; // vybere okno
        }

        /// <summary>
        /// Changes only the bits in mask and keeps the rest of the register. The current value is
        /// read first, the mask bits are cleared, and setvalue is ORed in as given. For example, a
        /// value of 0x00F3 with mask 0x000F and setvalue 0x0005 becomes 0x00F5.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {

            this.CreateAndRegisterVariable(adress);
            // Fetches the register now, so LastReadRawValue holds the device's current value and
            // not a stale one.
            this.mDriver.UpdateItem(this.mStatusItem);

            // get value from channel
            this.longvalue = this.mStatus.GetInt64(ValueSelection.LastReadRawValue, out RuntimeValueAttributes attributes, ValueTransformation.OriginalValueType);
            // Only the BadTransmission flag is tested here. When it is set, a message is shown and
            // nothing is written.
            bool quality = (attributes.Quality & RuntimeValueQuality.BadTransmission) == RuntimeValueQuality.BadTransmission;
            if (quality)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                // Set value to virtual channel in raw format
                this.mStatus.SetInt64Value(ValueSelection.PendingWrite, this.longvalue, attributes, ValueTransformation.OriginalValueType);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the bits in mask within the given register. If any of those bits is set, all of
        /// them are cleared; otherwise all of them are set. For example, mask 0x4 turns value 0x5
        /// into 0x1, and turns 0x1 into 0x5.
        /// </summary>
        private void SetNegativeValue(long mask, int register)
        {

            // Locks on the form instance around the whole read-modify-write, so two calls cannot
            // interleave on the shared mStatus and longvalue.
            System.Threading.Monitor.Enter(this);
            this.CreateAndRegisterVariable(register);
            this.mDriver.UpdateItem(this.mStatusItem);

            // get value from channel
            this.longvalue = this.mStatus.GetInt64(ValueSelection.LastReadRawValue, out RuntimeValueAttributes attributes, ValueTransformation.OriginalValueType);
            bool quality = (attributes.Quality & RuntimeValueQuality.BadTransmission) == RuntimeValueQuality.BadTransmission;
            if (quality)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // A test above zero means at least one masked bit is set. A mask with several bits
                // is therefore cleared even when only some of its bits were set.
                if ((this.longvalue & mask) > 0)
                {
                    this.longvalue &= ~mask;
                }
                else
                {
                    this.longvalue |= mask;
                }

                // Set value to virtual channel in raw format
                this.mStatus.SetInt64Value(ValueSelection.PendingWrite, this.longvalue, attributes, ValueTransformation.OriginalValueType);
                this.mDriver.WriteItem(this.mStatusItem);

            }

            System.Threading.Monitor.Exit(this);

        }

        /// <summary>
        /// Picks the channel object from the type string in COMCHANNEL. "Serial" uses the serial
        /// channel list, while "TCPGate" and "TCP" both use the TCP channel list. Each case builds
        /// a new driver and initializes it with no extra settings.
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

            // Sets the longest time one telegram may take from the shared timeout value, read as
            // milliseconds.
            var parameters = mDriver.DriverParameters as ModbusDriverParameters;
            parameters.MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Registers one holding register with the driver and makes it the current mStatus
        /// variable. The same register number serves both reads (function ReadHoldingRegisters,
        /// quantity one) and writes (function WriteMultipleRegisters). Each call builds new
        /// objects, so values from an earlier variable do not carry over.
        /// </summary>
        private void CreateAndRegisterVariable(int register)
        {

            this.mStatus = new Int64CommunicationVariable(
                string.Empty,
                string.Empty,
                ValueAccess.FullAccess);
            var updaterItemsList = new UpdaterItemsList();

            var addr = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException when the address is outside 0–255.
            addr.StationNumber = Convert.ToByte(this.realadresamodulu);
            addr.AnalogType = AnalogType.Holding;
            addr.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            // Changes the one-based register number to the zero-based protocol address. For
            // example, register 1003 becomes address 1002.
            addr.ReadStartingAddress = register - 1;
            addr.ReadQuantityInputs = 1;
            addr.WriteStartingAddress = register - 1;
            addr.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = addr;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            updaterItemsList.Add(this.mStatusItem);

            this.mDriver.RegisterData(updaterItemsList);
        }

        /// <summary>
        /// Registers a block of length consecutive holding registers, starting at register
        /// startadress. Variable i starts at startadress + i - 1 and asks for the registers left in
        /// the block. For example, startadress 1000 and length 3 give start 999 with quantity 3,
        /// start 1000 with quantity 2, and start 1001 with quantity 1. No write address is set, so
        /// this block is for reading only.
        /// </summary>
        private void CreateAndRegisterVariables(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList items = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // For the first register, mStatus and its updater item are created as well, so
                // callers can pass mStatusItem to UpdateItem and still read m100Variables[0].
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable(
                    "States",
                    string.Empty,
                    ValueAccess.FullAccess);
                }

                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), string.Empty, ValueAccess.FullAccess);

                var addr = new ModbusHWAddress();
                addr.StationNumber = Convert.ToByte(this.realadresamodulu);
                addr.AnalogType = AnalogType.Holding;
                addr.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                addr.ReadStartingAddress = startadress + i - 1;
                addr.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = addr;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    items.Add(this.mStatusItem);
                }

                this.m100Variables[i].CommunicationParameters = addr;
                var updaterItem = new UpdaterItem(this.m100Variables[i]);
                items.Add(updaterItem);
            }

            // All items, including the extra mStatus item for the first register, are registered
            // with the driver in one call.
            this.mDriver.RegisterData(items);
        }
        
        /// <summary>
        /// Reads every setting in a fixed order and updates the controls. Each read method replaces
        /// the shared registered variables, so each one finishes its fetch and read before the next
        /// starts.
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

            // The initialization group is disabled when the configured station address is above 1.
            if (this.realadresamodulu > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            this.allowwrite = true;
        }

        private void readfirmware()
        {
            this.CreateAndRegisterVariables(this.firmwareversion, 1);
            this.mDriver.UpdateItem(this.mStatusItem);

            // A failed read (bad quality) is reported as a read error and no firmware value is shown.
            int hex = (int)((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.LastReadRawValue, out attributes, ValueTransformation.OriginalValueType);
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // Checks the raw firmware value against fwlist, changes the label color and tooltip,
            // and warns the user when the version is not in the list.
            if (fwlist.Contains(hex))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }

            LbFirmware.Text = "Firmware: ";
            // Shows the value in decimal and in hexadecimal. For example, 105 is shown as "105
            // (69)".
            TbFirmwareHex.Text = Convert.ToString(hex) + " (" + string.Format("{0:X}", hex) + ")";
        }

        /// <summary>
        /// Reads the module-id register and shows it in decimal and in hexadecimal, in the same way
        /// as the firmware value. No quality check is made, so a failed read still shows whatever
        /// raw value the variable holds.
        /// </summary>
        private void readmodule()
        {
            this.CreateAndRegisterVariables(this.moduleid, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes moduleAttributes;
            long module = ((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.LastReadRawValue, out moduleAttributes, ValueTransformation.OriginalValueType);
            string[] addressx = this.Text.Split('(');

            LbModul.Text = "Module id:";
            TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";   
            TbModulHexa.BackColor = SystemColors.Control;
        }

        private void readaddress()
        {
            this.CreateAndRegisterVariable(this.address);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes addressAttributes;
            long address = this.mStatus.GetInt64(ValueSelection.LastReadRawValue, out addressAttributes, ValueTransformation.OriginalValueType);
            // Only the low byte of the register is taken as the address. A raw value of 0x0105
            // gives address 5.
            this.readadresamodulu = Convert.ToInt32(address & 0xff);
            TbAddress.Text = Convert.ToString(this.readadresamodulu);

            // Reuses mStatus for the status register. Bit 8 of that register (0x100) marks the
            // device as being in initialization mode.
            this.CreateAndRegisterVariable(this.status);
            this.mDriver.UpdateItem(this.mStatusItem);
            long stav = this.mStatus.GetInt64(ValueSelection.LastReadRawValue, out addressAttributes, ValueTransformation.OriginalValueType);
            if ((stav & (0x1 << 8)) > 0)
            {
                TbAddress.Text = Convert.ToString(this.readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(this.readadresamodulu) + "";
                TbAddress.BackColor = SystemColors.Control;
                // When the device is not in initialization mode, a red background shows that the
                // address read from the device differs from the configured station address.
                if (this.readadresamodulu != this.realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
        }

        private void readbaudrate()
        {
            this.CreateAndRegisterVariables(this.baudrate, 1);
            this.mDriver.UpdateItem(this.mStatusItem);

            // The background is reset to the normal window color first, so a red mark from an
            // earlier bad code does not stay after a valid read.
            CbBaudrate.BackColor = SystemColors.Window;

            long longbaudrate = ((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.LastReadRawValue, out attributes, ValueTransformation.OriginalValueType);
            // The baud rate is stored as a code in the low byte. Codes 10 to 17 stand for 1200 to
            // 115200. Any other code leaves the text unchanged and turns the box red.
            this.br = Convert.ToInt16(longbaudrate &(0xff));
            if (this.br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            else if (this.br == 11)
            {
                CbBaudrate.Text = "2400";
            }
            else if (this.br == 12)
            {
                CbBaudrate.Text = "4800";
            }
            else if (this.br == 13)
            {
                CbBaudrate.Text = "9600";
            }
            else if (this.br == 14)
            {
                CbBaudrate.Text = "19200";
            }
            else if (this.br == 15)
            {
                CbBaudrate.Text = "38400";
            }
            else if (this.br == 16)
            {
                CbBaudrate.Text = "57600";
            }
            else if (this.br == 17)
            {
                CbBaudrate.Text = "115200";
            } else CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Sets the form size and which controls are shown, based on the program user mode. "lite"
        /// hides the baud-rate and initialization controls and disables both output groups.
        /// "service" shows and enables everything. "user" shows the baud rate but hides
        /// initialization. Any other mode leaves the layout unchanged.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                this.ChangeFormSize(165, 520);
                this.LbBaudrate.Visible = false;
                this.CbBaudrate.Visible = false;
                this.GbInitialization.Visible = false;
                this.PbMinSize.Visible = false;
                this.PbMaxSize.Visible = false;
                this.GbDigitalOutputs1.Enabled = false;
                this.GbDigitalOutputs2.Enabled = false;                
            }

            if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(520, 630);
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.GbInitialization.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
                this.GbDigitalOutputs1.Enabled = true;
                this.GbDigitalOutputs2.Enabled = true;
            }

            if (FormMain.programuser == "user")
            {
                this.ChangeFormSize(520, 520);
                this.LbBaudrate.Visible = true;
                this.CbBaudrate.Visible = true;
                this.PbMinSize.Visible = true;
                this.PbMaxSize.Visible = true;
                this.GbInitialization.Visible = false;
                this.GbDigitalOutputs1.Enabled = true;
                this.GbDigitalOutputs2.Enabled = true;
            }

        }

    }
}
