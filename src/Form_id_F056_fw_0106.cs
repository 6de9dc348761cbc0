/*
 * Shows and edits the settings of one Modbus module with eight analog inputs, and runs its
 * calibration sequences. Direct device access goes through mDriver. Each read or write first
 * registers fresh variables for a register range at station realadresamodulu560, then calls
 * UpdateItem or WriteItem on mStatusItem. The live view does not query the module: a 250 ms timer
 * copies values out of the shared FormMain.Blocks cache into labels and into this module's entry
 * in FormMain.FormResume. Loading reads firmware, module id, address, baud rate, user mode and
 * input ranges, then adds that entry; closing removes it. The allowwrite flag stops combobox
 * events raised during these reads from being written back.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using ModComTool;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The timer tick, the combobox handlers and both calibration sequences run on the UI thread.
    /// They share mDriver, mStatus, mStatusItem and attributes. A calibration with its Thread.Sleep
    /// waits therefore blocks the form and its timer until it returns.
    /// </summary>
    public class Form_id_F056_fw_0106 : Form
    {
        /// <summary>
        /// Variable for the register set up most recently by CreateAndRegisterVariables or
        /// CreateAndRegisterVariables100. Each of those calls replaces it, so it never refers to an
        /// earlier register.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100 with one element per register: element i is read
        /// from start address + i.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item wrapping mStatus. Every UpdateItem and WriteItem in this form goes through
        /// it, so it must be re-registered for the right register before each access.
        /// </summary>
        private UpdaterItem mStatusItem;
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Built once by CreateAndOpenChannelAndDriver and bound to the channel selected there. Its
        /// DriverParameters hold the telegram timeout that BtInitialization_Click changes
        /// temporarily.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out-parameter for the GetInt64 calls that use this field, so its Quality reflects
        /// the latest such read. SetMaskValue hands it back to SetInt64Value.
        /// </summary>
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// Firmware values readfirmware accepts without a warning. Any other value only changes
        /// colour, tooltip and message; the form keeps working.
        /// </summary>
        private List<int> fwlist = new List<int>() {106 };
        /// <summary>
        /// Calib helper, created anew at the start of each calibration run.
        /// </summary>
        private Calib kalibrator;
        private double doublevalue;
        /// <summary>
        /// Module address as resolved by readaddress: the EEPROM byte, or the low byte of register
        /// 1005 when that register is non-zero. The tick, the summary entry and Popis use it as
        /// their lookup key.
        /// </summary>
        private int readadresamodulu560;
        /// <summary>
        /// Station address the form talks to, taken from FormTransferChannel.adress on load. Every
        /// Modbus address built here uses it as station number, and Convert.ToByte throws
        /// OverflowException above 255.
        /// </summary>
        private int realadresamodulu560;
        private IContainer components = null;
        private Label LbHexValueAI8;
        private Label LbHexValueAI7;
        private Button BtInitialization;
        /// <summary>
        /// Port names captured once, when the form is constructed. A calibrator plugged in later is
        /// not scanned until the form is opened again.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        private SerialPort CalibratorSerialPort;
        private GroupBox GbAnalogInputs;
        private Label LbValueAI7;
        private Label LbValueAI6;
        private Label LbValueAI5;
        private Label LbValueAI4;
        private Label LbValueAI3;
        private Label LbValueAI2;
        private Label LbValueAI1;
        private Label LbValueAI8;
        private System.Windows.Forms.Timer ReadingTimer;
        private Label LbUnitAI8;
        private Label LbUnitAI7;
        private Label LbUnitAI6;
        private Label LbUnitAI5;
        private Label LbUnitAI4;
        private Label LbUnitAI3;
        private Label LbUnitAI2;
        private Label LbUnitAI1;
        /// <summary>
        /// Frame border width recorded on load; ChangeFormSize adds FormMain.BorderWidth instead.
        /// </summary>
        private int bordersize;
        private TextBox TbInfo;
        internal GroupBox GbInitialization;
        private ToolTip toolTip1;
        internal GroupBox GbSettings;
        /// <summary>
        /// Channel index read from FormTransferChannel.kanal in the constructor. It selects the
        /// communication channel object, the FormMain.Blocks list and the summary entry.
        /// </summary>
        private int channel;
        /// <summary>
        /// Baud-rate code held in the high byte of register 3. Codes 10 to 17 stand for the eight
        /// rates of CbBaudrate in ascending order, from 1200 to 115200.
        /// </summary>
        private int br;
        private ComboBox CbRangeAI1;
        private ComboBox CbRangeAI8;
        private ComboBox CbRangeAI2;
        private ComboBox CbRangeAI3;
        private ComboBox CbRangeAI4;
        private ComboBox CbRangeAI5;
        private ComboBox CbRangeAI6;
        private ComboBox CbRangeAI7;
        internal Label LbHexValueAI1;
        internal Label LbHexValueAI2;
        internal Label LbHexValueAI3;
        internal Label LbHexValueAI4;
        internal Label LbHexValueAI5;
        internal Label LbHexValueAI6;
        internal GroupBox groupBox4;
        internal Label LbModul;
        internal Label LbAddress;
        internal Label LbFirmware;
        internal Label LbBaudrate;
        internal Label LbNewAddress;
        internal CheckBox ChBInitializationRange0_1600Ohm;
        internal ComboBox CbBaudrate;
        internal ComboBox CbNewAddress;
        internal OpenFileDialog openFileDialog1;
        internal SaveFileDialog saveFileDialog1;
        internal MenuStrip menuStrip1;
        internal ToolStripMenuItem mainToolStripMenuItem;
        internal ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        internal ToolStripMenuItem closeToolStripMenuItem;
        internal ToolStripMenuItem toolsToolStripMenuItem;
        internal ToolStripMenuItem graphToolStripMenuItem;
        internal ToolStripMenuItem createRegisterFileToolStripMenuItem;
        internal ToolStripMenuItem openSettingFileToolStripMenuItem;
        internal StatusStrip statusStrip1;
        internal ToolStripStatusLabel toolStripStatusSTATUS;
        internal ToolStripProgressBar toolStripProgressBar1;
        internal ToolStripStatusLabel toolStripStatusINIT;
        internal Button BtWriteAllToEeprom;
        internal Label label6;
        internal Label LbAnalogInput4;
        internal Label label5;
        internal Label LbAnalogInput3;
        internal Label label2;
        internal Label LbAnalogInput2;
        internal Label label1;
        internal Label LbAnalogInput1;
        /// <summary>
        /// Unsigned value of the input register being shown, as a double. The volt, mA and ohm
        /// branches of the tick scale it.
        /// </summary>
        private double vyctena;
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        internal ToolStripMenuItem refreshToolStripMenuItem;
        internal ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        internal ToolStripStatusLabel toolStripStatusUPTIME;
        internal CheckBox ChBInitializationRange0_10V;
        internal CheckBox ChBInitializationRange0_20mA;
        internal CheckBox ChBInitializationRange0_5000Ohm;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;
        private ComboBox CbAll;
        private Label Lball;
        /// <summary>
        /// Scratch value shared by SetMaskValue, readbaudrate and kalibrujnew. Each of them assigns
        /// it before use, so none depends on what another left in it.
        /// </summary>
        private long longvalue;
        /// <summary>
        /// Low word of the uptime counter; the tick adds register 17 shifted by 16 bits to it.
        /// </summary>
        private long uptime;
        /// <summary>
        /// EEPROM write count from register 18, shown next to register 19.
        /// </summary>
        private long writes;
        /// <summary>
        /// Range code already shifted into its nibble by a CbRangeAI handler, ready to be passed to
        /// SetMaskValue.
        /// </summary>
        private long value;
        /// <summary>
        /// While false, the baud-rate and range combobox handlers skip their writes, so values set
        /// by code during reads are not sent back. The address combobox handlers do not check this
        /// flag.
        /// </summary>
        private bool allowwrite;
        /// <summary>
        /// Last accepted address text. It is put back into CbNewAddress whenever a typed value
        /// fails validation.
        /// </summary>
        private string lastvalue;
        /// <summary>
        /// Text of the last value read by readiniceprom or hodnotachannelu. BtInitialization_Click
        /// parses it with Convert.ToInt32 to test bit 0x400.
        /// </summary>
        private string vysledek;

        /// <summary>
        /// channel must be set before CreateAndOpenChannelAndDriver, which indexes
        /// FormMain.COMCHANNEL and the channel arrays with it. The driver exists from construction
        /// on, but the first register read waits for the Load event.
        /// </summary>
        public Form_id_F056_fw_0106(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one register: read the current value, clear the bits set in mask,
        /// OR in setvalue, write the result. setvalue is not masked, so callers pass it already
        /// shifted. Example: register 4 = 0x1234, mask 0xF0, setvalue 0x50 gives 0x1204 | 0x50 =
        /// 0x1254. Mask 0 with setvalue 0 rewrites the value unchanged.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // A new variable is registered on each call, so this always addresses the register
            // given here and not one set up earlier.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
            // Bit 2 of the quality flags marks a failed read. The method then returns after the
            // message box, so no write follows a failed read.
            if ((((int)attributes.Quality) & 2) == 2)
            {
                string text = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                return;
            }

            // Example: with mask 255 and 0x0D05 read, this leaves 0x0D00, and setvalue 0x11 then
            // gives 0x0D11.
            longvalue &= ~mask;
            longvalue |= setvalue;
            // FirstForcedValues carries the value to send. WriteItem then uses the write function
            // code and address set up in CreateAndRegisterVariables.
            mStatus.SetInt64Value(ValueSelection.FirstForcedValues, longvalue, attributes);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// The type string in FormMain.COMCHANNEL[channel, 0] picks the channel object: "Serial"
        /// uses mSerialChannel, while "TCPGate" and "TCP" both use mTCPChannel. For any other
        /// string mDriver stays null, and the final timeout assignment throws
        /// NullReferenceException.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver();
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver();
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver();
            }
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double)FormTransferChannel.timeout);
        }

        /// <summary>
        /// Registers one variable for a single register on station realadresamodulu560 and makes it
        /// the new mStatus and mStatusItem. Reads use the read-holding-registers function code and
        /// writes the write-multiple-holding-registers one, both at the same address. Callers call
        /// this before each access instead of reusing an older item.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0L);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Station number is taken at call time, so realadresamodulu560 must already be set.
            // Form560_Load sets it before readsettings.
            address.StationNumber = Convert.ToByte(realadresamodulu560);
            address.AnalogType = AnalogType.InputRegister;
            address.ReadFunctionCode = FunctionCode.ReadMultipleAnalogOutHoldingRegisters;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleAnalogOutHoldingRegisters;
            mStatus.CommunicationParameters = address;
            mStatusItem = new UpdaterItem(mStatus);
            list.Add(mStatusItem);
            mDriver.RegisterData(list);
        }

        /// <summary>
        /// Registers variables for the consecutive registers startadress to startadress + length -
        /// 1. Element i asks for length - i registers from startadress + i, so element 0's request
        /// covers the whole range. mStatus gets element 0's address and is registered ahead of it;
        /// callers then update only mStatusItem before reading m100Variables. Example: (2, 2) makes
        /// element 0 read two registers from 2 and element 1 read one from 3.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is created only on the first pass, so it shares the address object
                    // built for element 0.
                    mStatus = new Int64CommunicationVariable("M500 Stavy", "", ValueAccess.ReadWrite, 0L);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0L);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(realadresamodulu560);
                address.AnalogType = AnalogType.InputRegister;
                address.ReadFunctionCode = FunctionCode.ReadMultipleAnalogOutHoldingRegisters;
                address.ReadStartingAddress = startadress + i;
                address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = address;
                    mStatusItem = new UpdaterItem(mStatus);
                    list.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(m100Variables[i]);
                list.Add(item);
            }
            // All items go to the driver in one list, mStatusItem first.
            mDriver.RegisterData(list);
        }

        /// <summary>
        /// Refreshes everything the form shows from the module. allowwrite stays false throughout,
        /// so comboboxes filled by the reads do not send their values back. Each read re-registers
        /// its own variables, and all of them address realadresamodulu560, which none of these
        /// reads changes.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Initialization stays usable only while the form talks to station 0 or 1; at any
            // higher station the whole group is disabled.
            if (realadresamodulu560 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 and compares it against fwlist. A read whose quality has the Bad flag
        /// shows a read error and returns before the version check. Example: 106 is in fwlist,
        /// turns the field green and is shown as "106 (6A)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // The register value fits an int, so Convert.ToInt32 does not overflow here.
            int firmware = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.MaintainedValue, out attributes));
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // List.Contains compares by value, so adding another accepted version only needs
            // another entry in fwlist.
            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string text = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shown as decimal followed by hex in parentheses, e.g. 256 becomes "256 (100)".
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + String.Format("{0:X}", firmware) + ")";
        }

        /// <summary>
        /// Reads register 0 and paints the field red unless it equals 0xF056. In both cases the
        /// value is shown as decimal and hex, e.g. "61526 (F056)" for the expected id.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long id = m100Variables[0].GetInt64(ValueSelection.MaintainedValue, out attributes);
            if (id == 0xF056)
            {
                string[] items = this.Text.Split(new char[] { '(' });
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(id) + " (" + String.Format("{0:X}", id) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(id) + " (" + String.Format("{0:X}", id) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(id) + " (" + String.Format("{0:X}", id) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(id) + " (" + String.Format("{0:X}", id) + ")");
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Resolves the module's address from register 2 (bit 0x100 is the init flag), the low byte
        /// of register 3, and register 1005. With the init flag set, the EEPROM byte is kept and
        /// marked yellow. Otherwise a non-zero register 1005 supplies the address, and the field
        /// turns red when the result differs from the station address in use. Example: register 3 =
        /// 0x0D05 and register 1005 = 0 give 5, red while realadresamodulu560 is 1.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            // This local hides the attributes field, so the quality of these reads is not kept for
            // later code.
            RuntimeValueAttributes attributes;
            long hwaddress = m100Variables[0].GetInt64(ValueSelection.MaintainedValue, out attributes);
            long eepaddress = m100Variables[1].GetInt64(ValueSelection.MaintainedValue, out attributes);
            // Only the low byte is the address; the high byte of register 3 is the baud-rate code
            // that readbaudrate decodes.
            readadresamodulu560 = Convert.ToInt32(eepaddress & 0xFFL);
            // Re-registering replaces m100Variables, so hwaddress and eepaddress must be read out
            // before this call.
            CreateAndRegisterVariables100(1005, 1);
            mDriver.UpdateItem(mStatusItem);
            long swaddress = m100Variables[0].GetInt64(ValueSelection.MaintainedValue, out attributes);
            // Same 0x100 bit the timer tick tests to show the Init label.
            if ((hwaddress & 0x100L) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu560) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                if (swaddress == 0)
                {
                    TbAddress.Text = Convert.ToString(readadresamodulu560) + " (SW)";
                    TbAddress.BackColor = SystemColors.Control;
                    readadresamodulu560 = Convert.ToInt32(eepaddress & 0xFFL);
                }
                else
                {
                    TbAddress.Text = Convert.ToString(readadresamodulu560) + " (HW)";
                    TbAddress.BackColor = SystemColors.Control;
                    readadresamodulu560 = Convert.ToInt32(swaddress & 0xFFL);
                }
                // Checked only outside the init case, since in init mode the EEPROM byte is shown
                // as it is.
                if (readadresamodulu560 != realadresamodulu560)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Offers the resolved address as the starting value for a new address.
            CbNewAddress.Text = Convert.ToString(readadresamodulu560);
        }

        /// <summary>
        /// Decodes the high byte of register 3 into CbBaudrate text. Codes 10 to 17 map to 1200
        /// through 115200. Example: 0x0D05 gives (0x0D00 &gt;&gt; 8) = 13, shown as 9600. Any other
        /// code leaves the previous text and paints the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // The colour is reset first, so red only reflects the current read.
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.MaintainedValue, out attributes);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            else if (br == 11)
            {
                CbBaudrate.Text = "2400";
            }
            else if (br == 12)
            {
                CbBaudrate.Text = "4800";
            }
            else if (br == 13)
            {
                CbBaudrate.Text = "9600";
            }
            else if (br == 14)
            {
                CbBaudrate.Text = "19200";
            }
            else if (br == 15)
            {
                CbBaudrate.Text = "38400";
            }
            else if (br == 16)
            {
                CbBaudrate.Text = "57600";
            }
            else if (br == 17)
            {
                CbBaudrate.Text = "115200";
            }
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Sets window size and visible parts by FormMain.programuser. "lite" shows a compact view
        /// with the inputs group disabled. "service" shows everything, including initialization and
        /// the range box for all inputs. "user" shows settings without initialization. Any other
        /// value keeps the layout from InitializeComponent.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 300);
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbAnalogInputs.Enabled = false;
                GbSettings.Visible = false;
                CbAll.Visible = false;
                Lball.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(640, 455);
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
                CbAll.Visible = true;
                Lball.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(470, 300);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
                CbAll.Visible = false;
                Lball.Visible = false;
            }
        }

        /// <summary>
        /// Settings read shared by readsettings and the refresh menu; at present it reads only the
        /// input ranges.
        /// </summary>
        private void readnastaveni()
        {
            ReadAIRange();
        }

        /// <summary>
        /// Registers 4 and 5 each hold four 4-bit range codes, lowest nibble first: register 4 for
        /// AI1 to AI4, register 5 for AI5 to AI8. Code minus 1 is the combobox index: 1
        /// Pt1000/3850, 2 0-10 V, 3 0-1600 Ohm, 4 0-20 mA, 5 0-5000 Ohm. Example: 0x2213 sets AI1
        /// to 0-1600 Ohm, AI2 to Pt1000/3850, and AI3 and AI4 to 0-10 V. Code 0 clears the
        /// selection; a code above 5 makes SelectedIndex throw ArgumentOutOfRangeException.
        /// </summary>
        private void ReadAIRange()
        {
            // The CbRangeAI handlers would otherwise write each index straight back to registers 4
            // and 5. The flag is set to true on return, whatever it was before.
            allowwrite = false;
            CreateAndRegisterVariables100(4, 2);
            mDriver.UpdateItem(mStatusItem);
            long rangevalue = m100Variables[0].GetInt64(ValueSelection.MaintainedValue, out attributes);
            CbRangeAI1.SelectedIndex = Convert.ToInt16(rangevalue & 0x0F) - 1;
            CbRangeAI2.SelectedIndex = Convert.ToInt16((rangevalue & 0x00F0) >> 4) - 1;
            CbRangeAI3.SelectedIndex = Convert.ToInt16((rangevalue & 0x0F00) >> 8) - 1;
            CbRangeAI4.SelectedIndex = Convert.ToInt16((rangevalue & 0xF000) >> 12) - 1;
            // m100Variables[1] holds register 5, since the call above registered two consecutive
            // registers from 4.
            rangevalue = m100Variables[1].GetInt64(ValueSelection.MaintainedValue, out attributes);
            CbRangeAI5.SelectedIndex = Convert.ToInt16(rangevalue & 0x0F) - 1;
            CbRangeAI6.SelectedIndex = Convert.ToInt16((rangevalue & 0x00F0) >> 4) - 1;
            CbRangeAI7.SelectedIndex = Convert.ToInt16((rangevalue & 0x0F00) >> 8) - 1;
            CbRangeAI8.SelectedIndex = Convert.ToInt16((rangevalue & 0xF000) >> 12) - 1;
            allowwrite = true;
        }

        /// <summary>
        /// Sets bit 0 of register 2, then rewrites register 3 with its current value (mask 0,
        /// setvalue 0), with the timer stopped meanwhile. If either read fails, SetMaskValue shows
        /// its own error and skips that write, and the completion message still appears.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1L, 1L, 2);
            SetMaskValue(0L, 0L, 3);
            string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(text, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// realadresamodulu560 has to be set before readsettings, because every register variable
        /// uses it as station number. createresumedata comes after readsettings since it keys the
        /// summary entry with the address readaddress resolved.
        /// </summary>
        private void Form560_Load(object sender, EventArgs e)
        {
            // Recorded here but not used by ChangeFormSize, which relies on FormMain.BorderWidth.
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamodulu560 = FormTransferChannel.adress;
            readsettings();

            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Stops the timer before removing the data it reads. frmTransfer drops the block for the
        /// station address in use. The summary entry is removed under readadresamodulu560, the same
        /// key createresumedata used.
        /// </summary>
        private void Form560_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu560);
            Popis popis = new Popis();
            popis.Remove(channel, readadresamodulu560);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form while a child
        /// control has focus. F5 rereads settings, F8 writes to EEPROM and F1 opens help topic 400
        /// of modcomtool.chm in the program folder.
        /// </summary>
        private void Form560_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Validates the text as an address from 1 to 255 and writes it into the low byte of
        /// register 3 under mask 255, leaving the baud-rate byte. Out-of-range text, or text
        /// Convert.ToInt16 cannot parse (FormatException) or fit (OverflowException), restores
        /// lastvalue. Example: "300" is rejected; "17" writes 0x11. allowwrite is not checked here.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    // The value is already limited to 1..255 here, so it fits the low byte and
                    // leaves the high byte alone.
                    UInt16 newvalue = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255L, newvalue, 3); //eeprom address
                    lastvalue = this.CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the text on entry, so a rejected edit goes back to the value seen when the box
        /// was entered.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbNewAddress.Text;
        }

        /// <summary>
        /// Same check and write as the selection handler, triggered by Return. Leaving the box
        /// afterwards repeats the write through the Leave handler.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Keys.Return == e.KeyCode))
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 newvalue = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(255L, newvalue, 3); //eeprom address
                        lastvalue = this.CbNewAddress.Text;
                    }
                }
                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Runs on every exit from the box, so the current valid text is written even if it was not
        /// changed.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 newvalue = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255L, newvalue, 3); //eeprom address
                    lastvalue = this.CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Builds this module's summary entry. Row 0 holds channel, resolved address, window title
        /// and the input count 8. Row 1 names the inputs. Row 2 starts empty and is filled per
        /// input by Popis.Update on each tick. Columns 4 to 7 of row 0 stay null.
        /// </summary>
        private void createresumedata()
        {
            // Three rows of eight columns, one column per analog input.
            String[,] data = new String[3, 8];

            data[0, 0] = channel.ToString();
            data[0, 1] = readadresamodulu560.ToString();
            data[0, 2] = this.Text;
            data[0, 3] = "8"; //AI1-AI8

            data[1, 0] = "AI1";
            data[1, 1] = "AI2";
            data[1, 2] = "AI3";
            data[1, 3] = "AI4";
            data[1, 4] = "AI5";
            data[1, 5] = "AI6";
            data[1, 6] = "AI7";
            data[1, 7] = "AI8";

            // Popis finds this entry later by comparing row 0 columns 0 and 1 as text.
            FormMain.FormResume.Add(data);

        }

        /// <summary>
        /// Calibrates with a calibrator on one of the ports in ports. Each port is opened at 9600
        /// baud and asked "*IDN?", and the reply line selects the command set. Any exception on a
        /// port is swallowed and the next port is tried; this includes the TimeoutException after
        /// readtimeout with no reply. Each checked range sets codes in registers 4 and 5,
        /// calibrates at zero and full scale, then checks one mid-scale reading from register 6.
        /// The timer is enabled on exit but not stopped here.
        /// </summary>
        private void kalibrujnew()
        {
            // Wait times in milliseconds between calibrator commands and module writes.
            // readtimeout limits each ReadLine on a port.
            int cekani1000 = 2000;
            int cekani2000 = 3000;
            int cekani3000 = 2000;
            int cekani4000 = 5000;
            int readtimeout = 2000;

            kalibrator = new Calib();
            try
            {
                double vypocet;
                double mvolt;
                // The connect prompt appears once if any range is checked; with none checked, only
                // the final reset of the inputs runs.
                if (this.ChBInitializationRange0_1600Ohm.Checked || this.ChBInitializationRange0_5000Ohm.Checked || this.ChBInitializationRange0_10V.Checked || this.ChBInitializationRange0_20mA.Checked)
                {
                    string message = "Connect calibrator on clips AI1 - AGND";
                    string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    TbInfo.AppendText("Calibrating...\r\n");
                }

                if (this.ChBInitializationRange0_1600Ohm.Checked == true)
                {
                    bool calibratorfound = false;
                    // Tries ports in order and stops at the first reply containing one of the two
                    // identifiers. A reply with neither leaves calibratorfound false and the loop
                    // goes on, with that port closed at the start of the next attempt.
                    foreach (string prt in ports)
                    {
                        try
                        {
                            // SerialPort refuses a PortName change while open, so the previous
                            // port is closed and given a second first.
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = prt;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            // Set before ReadLine, so a port with no device fails after 2000 ms
                            // instead of blocking forever.
                            CalibratorSerialPort.ReadTimeout = readtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string rd = CalibratorSerialPort.ReadLine();
                            // Matched by substring, so surrounding text in the reply does not
                            // prevent a match.
                            if (rd.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                // 13107 is 0x3333: range code 3, 0-1600 Ohm, in all four nibbles
                                // of register 4; the next line does the same for register 5.
                                SetMaskValue(65535L, 13107L, 4);//potvrd autocalib mask address. nastavit range
                                SetMaskValue(65535L, 13107L, 5);//potvrd autocalib mask address. nastavit range
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                Thread.Sleep(cekani2000);
                                // Calibration step at 0 Ohm. Bit 7 of register 2 is set, then mask
                                // 240 (0xF0) replaces bits 4 to 7 with 0x20, which also clears bit
                                // 7 again. The full-scale step below uses 0x40 instead.
                                SetMaskValue(128L, 128L, 2); //init
                                Thread.Sleep(200);
                                SetMaskValue(240L, 32L, 2);  //01 interní doèasná hodnota
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(128L, 128L, 2); //init
                                Thread.Sleep(200);
                                SetMaskValue(240L, 64L, 2);  //10 interní konstanta
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                                Thread.Sleep(cekani2000);
                                Thread.Sleep(cekani4000);
                                // Mid-scale check. 800 Ohm is shown as 800.0 after the tick's
                                // divide by 10, so register 6 should read 8000. The Int16 cast
                                // reads the register as signed, so 0xFFFF gives -1. Under 10
                                // counts (1.0 Ohm) is OK; e.g. 8012 gives 12 counts, +1.2 Ohm,
                                // BAD.
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                                vypocet = Math.Abs(longvalue - 8000);
                                mvolt = longvalue - 8000;
                                mvolt /= 10;
                                string num = String.Format("{0:F1}", mvolt);
                                if (vypocet < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|BAD|" + "\r\n");
                                }
                                // Leaves the calibrator at 0 on its V5 range and sends LOC before
                                // the loop ends.
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }
                            else if (rd.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO\n");
                                SetMaskValue(65535L, 13107L, 4);//potvrd autocalib mask address. nastavit range
                                SetMaskValue(65535L, 13107L, 5);//potvrd autocalib mask address. nastavit range
                                CalibratorSerialPort.Write("FS\n");
                                Thread.Sleep(cekani1000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 32L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("F0\n");
                                CalibratorSerialPort.Write("A1600.0\n");
                                Thread.Sleep(cekani1000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 64L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("A800.0\n");
                                Thread.Sleep(cekani1000);
                                Thread.Sleep(cekani4000);
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                                vypocet = Math.Abs(longvalue - 8000);
                                mvolt = longvalue - 8000;
                                mvolt = mvolt / 10;
                                string num = String.Format("{0:F1}", mvolt);
                                if (vypocet < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("FO\n");
                                calibratorfound = true;
                                break;
                            }

                        }
                        catch
                        {
                        }
                    }
                    // Logged when no port answered with a known identifier; the inputs are still
                    // reset after all branches.
                    if (!calibratorfound)
                    {
                        TbInfo.AppendText("None connected calibrator!\r\n");
                    }
                }

                // Same sequence for 0-5000 Ohm. 21845 is 0x5555, code 5 in every nibble. Mid-scale
                // 2500 Ohm is expected as 25000 counts, which still fits the signed 16-bit cast.
                if (this.ChBInitializationRange0_5000Ohm.Checked == true)
                {
                    bool calibratorfound = false;
                    foreach (string prt in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = prt;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = readtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string rd = CalibratorSerialPort.ReadLine();
                            if (rd.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(65535L, 21845L, 4);//potvrd autocalib mask address. nastavit range
                                SetMaskValue(65535L, 21845L, 5);//potvrd autocalib mask address. nastavit range
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 32L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 64L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                                Thread.Sleep(cekani2000);
                                Thread.Sleep(cekani4000);
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                                // Example: 24995 gives 5 counts, -0.5 Ohm, and OK.
                                vypocet = Math.Abs(longvalue - 25000);
                                mvolt = longvalue - 25000;
                                mvolt = mvolt / 10;
                                string num = String.Format("{0:F1}", mvolt);
                                if (vypocet < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }
                            else if (rd.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO\n");
                                SetMaskValue(65535L, 21845L, 4);//potvrd autocalib mask address. nastavit range
                                SetMaskValue(65535L, 21845L, 5);//potvrd autocalib mask address. nastavit range
                                CalibratorSerialPort.Write("FS\n");
                                Thread.Sleep(cekani1000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 32L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("F0\n");
                                CalibratorSerialPort.Write("A5000.0\n");
                                Thread.Sleep(cekani1000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 64L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("A2500.0\n");
                                Thread.Sleep(cekani1000);
                                Thread.Sleep(cekani4000);
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                                vypocet = Math.Abs(longvalue - 25000);
                                mvolt = longvalue - 25000;
                                mvolt = mvolt / 10;
                                string num = String.Format("{0:F1}", mvolt);
                                if (vypocet < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("FO\n");
                                calibratorfound = true;
                                break;
                            }

                        }
                        catch
                        {
                        }
                    }
                    if (!calibratorfound)
                    {
                        TbInfo.AppendText("None connected calibrator!\r\n");
                    }
                }

                // For 0-10 V (8738 = 0x2222, code 2) there are two passes. The first looks for one
                // identifier; the second, skipped once calibratorfound is set, looks for another
                // that takes a different command syntax.
                if (this.ChBInitializationRange0_10V.Checked == true)
                {
                    bool calibratorfound = false;
                    foreach (string prt in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = prt;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = readtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string rd = CalibratorSerialPort.ReadLine();
                            if (rd.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(65535L, 8738L, 4);//potvrd autocalib mask address. nastavit range
                                SetMaskValue(65535L, 8738L, 5);//potvrd autocalib mask address. nastavit range
                                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 32L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 64L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                                Thread.Sleep(cekani2000);
                                Thread.Sleep(cekani4000);
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                                // The tick divides volts by 1000, so 5 V should read 5000 counts,
                                // and 10 counts is 0.010 V. Example: 4993 gives 7 counts, -0.007
                                // V, OK.
                                vypocet = Math.Abs(longvalue - 5000);
                                mvolt = longvalue - 5000;
                                mvolt = mvolt / 1000;
                                string num = String.Format("{0:F3}", mvolt);
                                if (vypocet < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " V\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " V\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Second pass over the same ports; its first attempt closes the port the first
                    // pass left open.
                    foreach (string prt in ports)
                    {
                        if (calibratorfound)
                            break;
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = prt;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = readtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string rd = CalibratorSerialPort.ReadLine();
                            if (rd.Contains("Calys 75"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(65535L, 8738L, 4);//potvrd autocalib mask address. nastavit range
                                SetMaskValue(65535L, 8738L, 5);//potvrd autocalib mask address. nastavit range
                                CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                                CalibratorSerialPort.Write("SOUR:VOLT 0.0V\n");
                                Thread.Sleep(cekani3000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 32L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("SOUR:VOLT 10.0V\n");
                                Thread.Sleep(cekani3000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 64L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("SOUR:VOLT 5.0V\n");
                                Thread.Sleep(cekani3000);
                                Thread.Sleep(cekani4000);
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                                vypocet = Math.Abs(longvalue - 5000);
                                mvolt = longvalue - 5000;
                                mvolt = mvolt / 1000;
                                string num = String.Format("{0:F3}", mvolt);
                                if (vypocet < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " V\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " V\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (!calibratorfound)
                    {
                        TbInfo.AppendText("None connected calibrator!\r\n");
                    }
                }

                // 0-20 mA uses 17476 = 0x4444, code 4, and expects the 10 mA mid-scale as 10000
                // counts. With both identifiers, the operator is asked to plug the current range
                // before the run and to unplug it after.
                if (this.ChBInitializationRange0_20mA.Checked == true)
                {
                    bool calibratorfound = false;
                    foreach (string prt in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = prt;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = readtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string rd = CalibratorSerialPort.ReadLine();
                            if (rd.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                string message = "Plug current range!";
                                string caption = "Plug current range!";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result = MessageBox.Show(message, caption, buttons);
                                SetMaskValue(65535L, 17476L, 4);//potvrd autocalib mask address. nastavit range
                                SetMaskValue(65535L, 17476L, 5);//potvrd autocalib mask address. nastavit range
                                CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 32L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("OUT +2.0000e+0001\n");
                                Thread.Sleep(cekani2000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 64L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                Thread.Sleep(cekani2000);
                                Thread.Sleep(cekani4000);
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                                // Example: 10004 gives 4 counts, 0.004 mA, OK.
                                vypocet = Math.Abs(longvalue - 10000);
                                mvolt = longvalue - 10000;
                                mvolt = mvolt / 1000;
                                string num = String.Format("{0:F3}", mvolt);
                                if (vypocet < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " mA\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " mA\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                message = "Unplug current range!";
                                caption = "Unplug current range!";
                                result = MessageBox.Show(message, caption, buttons);
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Second pass for the other identifier, skipped once the first pass found a
                    // calibrator.
                    foreach (string prt in ports)
                    {
                        if (calibratorfound)
                            break;
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = prt;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = readtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string rd = CalibratorSerialPort.ReadLine();
                            if (rd.Contains("Calys 75"))
                            {
                                string message = "Plug current range!";
                                string caption = "Plug current range!";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result = MessageBox.Show(message, caption, buttons);
                                CalibratorSerialPort.Write("REM\n");
                                SetMaskValue(65535L, 17476L, 4);//potvrd autocalib mask address. nastavit range
                                SetMaskValue(65535L, 17476L, 5);//potvrd autocalib mask address. nastavit range
                                CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");
                                Thread.Sleep(cekani3000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 32L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("SOUR:CURR 20.0 mA\n");
                                Thread.Sleep(cekani3000);
                                SetMaskValue(128L, 128L, 2); //init
                                SetMaskValue(240L, 64L, 2);
                                Thread.Sleep(cekani4000);
                                CalibratorSerialPort.Write("SOUR:CURR 10.0 mA\n");
                                Thread.Sleep(cekani3000);
                                Thread.Sleep(cekani4000);
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                                vypocet = Math.Abs(longvalue - 10000);
                                mvolt = longvalue - 10000;
                                mvolt = mvolt / 1000;
                                string num = String.Format("{0:F3}", mvolt);
                                if (vypocet < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " mA\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " mA\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                message = "Unplug current range!";
                                caption = "Unplug current range!";
                                result = MessageBox.Show(message, caption, buttons);
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (!calibratorfound)
                    {
                        TbInfo.AppendText("None connected calibrator!\r\n");
                    }
                }
                // Closes whichever port the last branch left open.
                if (CalibratorSerialPort.IsOpen == true)
                {
                    CalibratorSerialPort.Close();
                    Thread.Sleep(1000);
                }

                // All inputs go back to code 2 (0x2222, 0-10 V), and after a second the comboboxes
                // are refilled from the module with allowwrite held false.
                SetMaskValue(65535L, 8738L, 4);
                SetMaskValue(65535L, 8738L, 5);
                Thread.Sleep(1000);
                allowwrite = false;
                try { ReadAIRange(); } finally { allowwrite = true; }
            }
            catch
            {

            }
            // Reached after the catch as well, so the timer runs again even when an exception cut
            // the sequence short.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Calibration through the Calib helper rather than the serial port, using the same
        /// register steps as kalibrujnew. A failed check clears the checkboxes of later ranges so
        /// they are skipped. A failure anywhere ends the sequence, logs the error and sets all
        /// inputs back to 0-10 V.
        /// </summary>
        private void autokalib()
        {
            // The outer try covers every step, so the first exception skips all remaining ranges
            // and goes to the reset in the catch.
            try
            {
                // SET calls on this instance drive the calibrator in every branch below.
                kalibrator = new Calib();
                double vypocet;
                double nrange;
                double mvolt;
                // The connect prompt appears once if any range is checked.
                if (this.ChBInitializationRange0_1600Ohm.Checked || this.ChBInitializationRange0_5000Ohm.Checked || this.ChBInitializationRange0_10V.Checked || this.ChBInitializationRange0_20mA.Checked)
                {
                    string message = "Connect calibrator on clips AI1 - AGND";
                    string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    TbInfo.AppendText("Calibrating...\r\n");
                }

                if (this.ChBInitializationRange0_1600Ohm.Checked == true)
                {
                    // Code 3 (0x3333) on all inputs, then zero, full-scale 1600 and mid-scale 800
                    // through Calib. The fixed waits in this branch add up to
                    // 3000+500+4000+2000+500+4000+3000 = 17000 ms, plus Modbus time.
                    SetMaskValue(65535L, 13107L, 4);
                    SetMaskValue(65535L, 13107L, 5);
                    kalibrator.SET("R", 0.0);
                    Thread.Sleep(3000);
                    SetMaskValue(128L, 128L, 2); //init
                    Thread.Sleep(500);
                    SetMaskValue(240L, 32L, 2);  //01 interní doèasná hodnota
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 1600.0);
                    Thread.Sleep(2000);
                    SetMaskValue(128L, 128L, 2); //init
                    Thread.Sleep(500);
                    SetMaskValue(240L, 64L, 2);  //10 interní konstanta
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 800.0);
                    Thread.Sleep(3000);
                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    // Same target as kalibrujnew: 8000 counts for 800 Ohm, with a limit of 10
                    // counts, 1.0 Ohm.
                    doublevalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                    vypocet = Math.Abs(doublevalue - 8000);
                    mvolt = doublevalue - 8000;
                    mvolt = mvolt / 10;
                    string num = String.Format("{0:F1}", mvolt);
                    if (vypocet < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|BAD|" + "\r\n");
                        this.ChBInitializationRange0_5000Ohm.Checked = false;
                        this.ChBInitializationRange0_10V.Checked = false;
                        this.ChBInitializationRange0_10V.Checked = false;
                        this.ChBInitializationRange0_20mA.Checked = false;
                    }
                    // OPEN is sent twice when no 0-5000 Ohm run follows, and once when one does.
                    if(!this.ChBInitializationRange0_5000Ohm.Checked)
                        kalibrator.SET("OPEN", 0.0);
                    kalibrator.SET("OPEN", 0.0);
                }

                // Code 5 (0x5555) on all inputs, with 2500 Ohm expected as 25000 counts. The waits
                // again total 17000 ms.
                if (this.ChBInitializationRange0_5000Ohm.Checked == true)
                {
                    SetMaskValue(65535L, 21845L, 4);
                    SetMaskValue(65535L, 21845L, 5);
                    kalibrator.SET("R", 0.0);
                    Thread.Sleep(2000);
                    SetMaskValue(128L, 128L, 2);
                    Thread.Sleep(500);
                    SetMaskValue(240L, 32L, 2);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 5000.0);
                    Thread.Sleep(3000);
                    SetMaskValue(128L, 128L, 2);
                    Thread.Sleep(500);
                    SetMaskValue(240L, 64L, 2);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 2500.0);
                    Thread.Sleep(3000);
                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                    vypocet = Math.Abs(doublevalue - 25000);
                    mvolt = doublevalue - 25000;
                    mvolt = mvolt / 10;
                    string num = String.Format("{0:F1}", mvolt);
                    if (vypocet < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " Ohm\t" + "|BAD|" + "\r\n");
                        this.ChBInitializationRange0_10V.Checked = false;
                        this.ChBInitializationRange0_10V.Checked = false;
                        this.ChBInitializationRange0_20mA.Checked = false;
                    }
                    kalibrator.SET("OPEN", 0.0);
                }

                // For volts, U and R are both set: R is 0 during the zero step and 100 from the
                // full-scale step on. Code 2 (0x2222) selects 0-10 V.
                if (this.ChBInitializationRange0_10V.Checked == true)
                {
                    SetMaskValue(65535L, 8738L, 4);
                    SetMaskValue(65535L, 8738L, 5);
                    kalibrator.SET("U", 0.0);
                    kalibrator.SET("R", 0.0);
                    Thread.Sleep(2000);
                    SetMaskValue(128L, 128L, 2);
                    Thread.Sleep(1000);
                    SetMaskValue(240L, 32L, 2);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 100.0);
                    kalibrator.SET("U", 10.0);
                    Thread.Sleep(3000);
                    SetMaskValue(128L, 128L, 2);
                    Thread.Sleep(1000);
                    SetMaskValue(240L, 64L, 2);
                    Thread.Sleep(4000);
                    kalibrator.SET("U", 5.0);
                    Thread.Sleep(3000);
                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                    // nrange is the limit in counts; nrangemax, 10 / 1000 = 0.010, is the same
                    // limit in volts for the log.
                    nrange = 10.0; //range 10V
                    vypocet = Math.Abs(doublevalue - 5000);
                    mvolt = doublevalue - 5000;
                    mvolt = mvolt / 1000;
                    double nrangemax = nrange / 1000;
                    string num = String.Format("{0:F3}", mvolt);
                    string numnr = String.Format("{0:F3}", nrangemax);
                    // Example: 5008 gives 8 counts, 0.008 V against the 0.01 V maximum, OK.
                    if (vypocet < nrange)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " V" + "\t(max " + nrangemax.ToString() + "V)" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " V" + "\t(max " + nrangemax.ToString() + "V)" + "\t|BAD|" + "\r\n");
                        this.ChBInitializationRange0_10V.Checked = false;
                        this.ChBInitializationRange0_10V.Checked = false;
                        this.ChBInitializationRange0_20mA.Checked = false;
                    }
                    kalibrator.SET("OPEN", 0.0);
                    kalibrator.SET("R", 0.0);
                    kalibrator.SET("OPEN", 0.0);
                }


                // Code 4 (0x4444) on all inputs. The check expects 10000 counts, 10.000 mA, after
                // Calib is set to U 1.25 with R 100.
                if (this.ChBInitializationRange0_20mA.Checked == true)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    SetMaskValue(65535L, 17476L, 4);
                    SetMaskValue(65535L, 17476L, 5);
                    kalibrator.SET("U", 0.0);
                    kalibrator.SET("R", 0.0);
                    Thread.Sleep(2000);
                    SetMaskValue(128L, 128L, 2);
                    Thread.Sleep(500);
                    SetMaskValue(240L, 32L, 2);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 100.0);
                    kalibrator.SET("U", 2.5);
                    Thread.Sleep(4000);
                    SetMaskValue(128L, 128L, 2);
                    Thread.Sleep(500);
                    SetMaskValue(240L, 64L, 2);
                    Thread.Sleep(4000);
                    kalibrator.SET("U", 1.25);
                    Thread.Sleep(4000);
                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (Int16)mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
                    vypocet = Math.Abs(doublevalue - 10000);
                    mvolt = doublevalue - 10000;
                    mvolt = mvolt / 1000;
                    string num = String.Format("{0:F3}", mvolt);
                    // Example: 9989 gives 11 counts, -0.011 mA, BAD.
                    if (vypocet < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " mA" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \t" + "Dev. pieces: " + vypocet.ToString() + "\tDevi. range: " + num + " mA" + "\t|BAD|" + "\r\n");
                    }
                    kalibrator.SET("OPEN", 0.0);
                    kalibrator.SET("R", 0.0);
                    kalibrator.SET("OPEN", 0.0);
                    message = "Unplug current range!";
                    caption = "Unplug current range!";
                    result = MessageBox.Show(message, caption, buttons);
                }

                // Shown even when no range was checked; the reset of all inputs to code 2 follows
                // in every successful run.
                string message2 = "Disconnect calibrator!";
                string caption2 = "Disconnect calibrator";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                DialogResult result2 = MessageBox.Show(message2, caption2, buttons2);
                // Repaints the form so the log is visible before the following waits.
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");

                Thread.Sleep(1000);
                SetMaskValue(65535L, 8738L, 4);
                SetMaskValue(65535L, 8738L, 5);
                Thread.Sleep(1000);
                allowwrite = false;
                try { ReadAIRange(); } finally { allowwrite = true; }
            }
            catch (Exception ex)
            {
                // The reset here has its own catch, so a second failure is logged instead of
                // escaping the method.
                TbInfo.AppendText("Calibration error: " + ex.Message + "\r\n");
                try
                {
                    SetMaskValue(65535L, 8738L, 4);
                    SetMaskValue(65535L, 8738L, 5);
                    ReadAIRange();
                }
                catch (Exception ex2)
                {
                    TbInfo.AppendText("Inputs not reset: " + ex2.Message + "\r\n");
                }
                // Set back because ReadAIRange may have thrown after clearing it.
                allowwrite = true;
            }
        }

        /// <summary>
        /// Writes 0x10 as the whole value of register 2, not through a mask, so all other bits are
        /// written as 0. Each attempt calls WriteItem twice and only the second result counts. Up
        /// to three attempts, six writes, are made, and each failure is logged to TbInfo.
        /// </summary>
        private void iniceprom()
        {
            CreateAndRegisterVariables(2);
            // No UpdateItem precedes this, so the call only supplies attributes for SetInt64Value;
            // the value is replaced on the next line.
            long value = mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes);
            value = 0x10;   //init request
            mStatus.SetInt64Value(ValueSelection.FirstForcedValues, value, attributes);
            mDriver.WriteItem(mStatusItem);
            bool bok = mDriver.WriteItem(mStatusItem);
            if (!bok)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                bok = mDriver.WriteItem(mStatusItem);
            }
            if (!bok)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                bok = mDriver.WriteItem(mStatusItem);
            }
            if (!bok)
            {
                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");
            }
        }

        /// <summary>
        /// Reads register 2 back after iniceprom, up to three times, re-registering the variable
        /// before each retry. The value is kept as text in vysledek for BtInitialization_Click. A
        /// read counts as failed when bit 2 of the quality flags is set.
        /// </summary>
        private void readiniceprom()
        {
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes, ValueTransformation.FromRawValueToNormalizedValue).ToString();
            bool bok = (((((int)attributes.Quality) & 2) != 2));
            if (!bok)
            {
                TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes, ValueTransformation.FromRawValueToNormalizedValue).ToString();
                bok = (((((int)attributes.Quality) & 2) != 2));
            }
            if (!bok)
            {
                TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes, ValueTransformation.FromRawValueToNormalizedValue).ToString();
                mDriver.UpdateItem(mStatusItem);
                bok = (((((int)attributes.Quality) & 2) != 2));
            }
            if (!bok)
            {
                TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");
            }
        }

        /// <summary>
        /// Reads register 6, the register the calibration checks use for their mid-scale reading,
        /// with up to three tries, and keeps the value as text in vysledek.
        /// </summary>
        private void hodnotachannelu()
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes, ValueTransformation.FromRawValueToNormalizedValue).ToString();
            bool bok = (((((int)attributes.Quality) & 2) != 2));
            if (!bok)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes, ValueTransformation.FromRawValueToNormalizedValue).ToString();
                bok = (((((int)attributes.Quality) & 2) != 2));
            }
            if (!bok)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.MaintainedValue, out attributes, ValueTransformation.FromRawValueToNormalizedValue).ToString();
                bok = (((((int)attributes.Quality) & 2) != 2));
            }
            if (!bok)
            {
                TbInfo.AppendText("Com error 3... read once more!(read half value)\r\n");
            }
        }

        /// <summary>
        /// Timer handler that refreshes the live view from the shared block cache. It never queries
        /// the module directly, so the values are only as fresh as whatever fills FormMain.Blocks.
        /// Register 3 gives the link error flag, register 2 the init bit 0x100, and registers
        /// 7 to 14 hold AI1 to AI8.
        /// </summary>
        private void tm_Tick_Tick(object sender, EventArgs e)
        {
            // register starts on register 3 for the error flag and is then moved by Update to each
            // input; init stays on register 2.
            Register register = new Register(channel, readadresamodulu560, 3);
            Register init = new Register(channel, readadresamodulu560, 2);
            Popis popis = new Popis();
            if (register.ErrorValue == 1)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }
            //Test for Init request
            if ((init.LongValue & 0x100) == 0)
            {
                this.toolStripStatusINIT.Visible = false;
            }
            else
            {
                this.toolStripStatusINIT.Visible = true;
            }
            // Holds a lock on the form while the eight inputs, uptime and write counter are read
            // from the cache and shown.
            System.Threading.Monitor.Enter(this);
            // AI1 lives in register 7; AI2 to AI8 follow in registers 8 to 14 with the same
            // conversion.
            register.Update(channel, readadresamodulu560, 7);
            vyctena = Convert.ToDouble(register.LongValue);
            double mvolt;
            // The range text selects the scaling. Pt1000 reads the register as signed and divides
            // by 100 for °C; volt and mA ranges divide the unsigned value by 1000; ohm ranges
            // divide by 10. Examples: 2500 gives 25.000 °C, 0xFF9C gives -100 and -1.000 °C, 5000
            // gives 5.000 V, 8000 gives 800.000 Ohm. With no range selected no branch runs, and
            // the labels keep their earlier text.
            if (this.CbRangeAI1.Text == "Pt1000/3850")
            {
                mvolt = (Int16)register.LongValue;
                mvolt = mvolt / 100;
                LbValueAI1.Text = String.Format("{0:F3}", mvolt);
                LbHexValueAI1.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI1.Text =  "°C" ;
            }
            else if (this.CbRangeAI1.Text == "0-10 V")
            {
                LbValueAI1.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI1.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI1.Text = "V";
            }
            else if (this.CbRangeAI1.Text == "0-1600 Ohm")
            {
                LbValueAI1.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI1.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI1.Text = "Ohm";
            }
            else if (this.CbRangeAI1.Text == "0-20 mA")
            {
                LbValueAI1.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI1.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI1.Text = "mA";
            }
            else if (this.CbRangeAI1.Text == "0-5000 Ohm")
            {
                LbValueAI1.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI1.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI1.Text = "Ohm";
            }
            // Copies the shown text into row 2, column 0, of the summary entry keyed by channel
            // and readadresamodulu560. Columns 0 to 7 follow AI1 to AI8.
            popis.Update(channel, readadresamodulu560, LbValueAI1.Text, 0);

            // If register 8 is in no block, Register.Update keeps the previous value, so AI2 would
            // show the value read for AI1.
            register.Update(channel, readadresamodulu560, 8);
            vyctena = Convert.ToDouble(register.LongValue);
            if (this.CbRangeAI2.Text == "Pt1000/3850")
            {
                mvolt = (short)register.LongValue;
                mvolt = mvolt / 100;
                LbValueAI2.Text = String.Format("{0:F3}", mvolt);
                LbHexValueAI2.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI2.Text = "°C";
            }
            else if (this.CbRangeAI2.Text == "0-10 V")
            {
                LbValueAI2.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI2.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI2.Text = "V";
            }
            else if (this.CbRangeAI2.Text == "0-1600 Ohm")
            {
                LbValueAI2.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI2.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI2.Text = "Ohm";
            }
            else if (this.CbRangeAI2.Text == "0-20 mA")
            {
                LbValueAI2.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI2.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI2.Text = "mA";
            }
            else if (this.CbRangeAI2.Text == "0-5000 Ohm")
            {
                LbValueAI2.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI2.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI2.Text = "Ohm";
            }
            popis.Update(channel, readadresamodulu560, LbValueAI2.Text, 1);

            register.Update(channel, readadresamodulu560, 9);
            vyctena = Convert.ToDouble(register.LongValue);
            if (this.CbRangeAI3.Text == "Pt1000/3850")
            {
                mvolt = (short)register.LongValue;
                mvolt = mvolt / 100;
                LbValueAI3.Text = String.Format("{0:F3}", mvolt);
                LbHexValueAI3.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI3.Text = "°C";
            }
            else if (this.CbRangeAI3.Text == "0-10 V")
            {
                LbValueAI3.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI3.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI3.Text = "V";
            }
            else if (this.CbRangeAI3.Text == "0-1600 Ohm")
            {
                LbValueAI3.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI3.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI3.Text = "Ohm";
            }
            else if (this.CbRangeAI3.Text == "0-20 mA")
            {
                LbValueAI3.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI3.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI3.Text = "mA";
            }
            else if (this.CbRangeAI3.Text == "0-5000 Ohm")
            {
                LbValueAI3.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI3.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI3.Text = "Ohm";
            }
            popis.Update(channel, readadresamodulu560, LbValueAI3.Text, 2);

            register.Update(channel, readadresamodulu560, 10);
            vyctena = Convert.ToDouble(register.LongValue);
            if (this.CbRangeAI4.Text == "Pt1000/3850")
            {
                mvolt = (short)register.LongValue;
                mvolt = mvolt / 100;
                LbValueAI4.Text = String.Format("{0:F3}", mvolt);
                LbHexValueAI4.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI4.Text = "°C";
            }
            else if (this.CbRangeAI4.Text == "0-10 V")
            {
                LbValueAI4.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI4.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI4.Text = "V";
            }
            else if (this.CbRangeAI4.Text == "0-1600 Ohm")
            {
                LbValueAI4.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI4.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI4.Text = "Ohm";
            }
            else if (this.CbRangeAI4.Text == "0-20 mA")
            {
                LbValueAI4.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI4.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI4.Text = "mA";
            }
            else if (this.CbRangeAI4.Text == "0-5000 Ohm")
            {
                LbValueAI4.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI4.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI4.Text = "Ohm";
            }
            popis.Update(channel, readadresamodulu560, LbValueAI4.Text, 3);

            register.Update(channel, readadresamodulu560, 11);
            vyctena = Convert.ToDouble(register.LongValue);
            if (this.CbRangeAI5.Text == "Pt1000/3850")
            {
                mvolt = (short)register.LongValue;
                mvolt = mvolt / 100;
                LbValueAI5.Text = String.Format("{0:F3}", mvolt);
                LbHexValueAI5.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI5.Text = "°C";
            }
            else if (this.CbRangeAI5.Text == "0-10 V")
            {
                LbValueAI5.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI5.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI5.Text = "V";
            }
            else if (this.CbRangeAI5.Text == "0-1600 Ohm")
            {
                LbValueAI5.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI5.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI5.Text = "Ohm";
            }
            else if (this.CbRangeAI5.Text == "0-20 mA")
            {
                LbValueAI5.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI5.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI5.Text = "mA";
            }
            else if (this.CbRangeAI5.Text == "0-5000 Ohm")
            {
                LbValueAI5.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI5.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI5.Text = "Ohm";
            }
            popis.Update(channel, readadresamodulu560, LbValueAI5.Text, 4);

            register.Update(channel, readadresamodulu560, 12);
            vyctena = Convert.ToDouble(register.LongValue);
            if (this.CbRangeAI6.Text == "Pt1000/3850")
            {
                mvolt = (short)register.LongValue;
                mvolt = mvolt / 100;
                LbValueAI6.Text = String.Format("{0:F3}", mvolt);
                LbHexValueAI6.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI6.Text = "°C";
            }
            else if (this.CbRangeAI6.Text == "0-10 V")
            {
                LbValueAI6.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI6.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI6.Text = "V";
            }
            else if (this.CbRangeAI6.Text == "0-1600 Ohm")
            {
                LbValueAI6.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI6.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI6.Text = "Ohm";
            }
            else if (this.CbRangeAI6.Text == "0-20 mA")
            {
                LbValueAI6.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI6.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI6.Text = "mA";
            }
            else if (this.CbRangeAI6.Text == "0-5000 Ohm")
            {
                LbValueAI6.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI6.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI6.Text = "Ohm";
            }
            popis.Update(channel, readadresamodulu560, LbValueAI6.Text, 5);

            register.Update(channel, readadresamodulu560, 13);
            vyctena = Convert.ToDouble(register.LongValue);
            if (this.CbRangeAI7.Text == "Pt1000/3850")
            {
                mvolt = (short)register.LongValue;
                mvolt = mvolt / 100;
                LbValueAI7.Text = String.Format("{0:F3}", mvolt);
                LbHexValueAI7.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI7.Text = "°C";
            }
            else if (this.CbRangeAI7.Text == "0-10 V")
            {
                LbValueAI7.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI7.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI7.Text = "V";
            }
            else if (this.CbRangeAI7.Text == "0-1600 Ohm")
            {
                LbValueAI7.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI7.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI7.Text = "Ohm";
            }
            else if (this.CbRangeAI7.Text == "0-20 mA")
            {
                LbValueAI7.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI7.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI7.Text = "mA";
            }
            else if (this.CbRangeAI7.Text == "0-5000 Ohm")
            {
                LbValueAI7.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI7.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI7.Text = "Ohm";
            }
            popis.Update(channel, readadresamodulu560, LbValueAI7.Text, 6);

            register.Update(channel, readadresamodulu560, 14);
            vyctena = Convert.ToDouble(register.LongValue);
            if (this.CbRangeAI8.Text == "Pt1000/3850")
            {
                mvolt = (short)register.LongValue;
                mvolt = mvolt / 100;
                LbValueAI8.Text = String.Format("{0:F3}", mvolt);
                LbHexValueAI8.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI8.Text = "°C";
            }
            else if (this.CbRangeAI8.Text == "0-10 V")
            {
                LbValueAI8.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI8.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI8.Text = "V";
            }
            else if (this.CbRangeAI8.Text == "0-1600 Ohm")
            {
                LbValueAI8.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI8.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI8.Text = "Ohm";
            }
            else if (this.CbRangeAI8.Text == "0-20 mA")
            {
                LbValueAI8.Text = String.Format("{0:F3}", (vyctena / 1000));
                LbHexValueAI8.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI8.Text = "mA";
            }
            else if (this.CbRangeAI8.Text == "0-5000 Ohm")
            {
                LbValueAI8.Text = String.Format("{0:F3}", (vyctena / 10));
                LbHexValueAI8.Text = String.Format("{0:X}", register.LongValue);
                LbUnitAI8.Text = "Ohm";
            }
            popis.Update(channel, readadresamodulu560, LbValueAI8.Text, 7);

            // The counters are looked up with realadresamodulu560, while the inputs above use
            // readadresamodulu560. The two differ when readaddress resolved another address.
            register.Update(channel, realadresamodulu560, 16);
            uptime = Convert.ToInt64(register.LongValue);
            register.Update(channel, realadresamodulu560, 17);
            // Uptime is two 16-bit halves: register 16 plus register 17 shifted left by 16.
            // Example: 5 and 1 give 5 + 65536 = 65541.
            this.toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(register.LongValue << 16));

            register.Update(channel, realadresamodulu560, 18);
            writes = Convert.ToInt64(register.LongValue);
            register.Update(channel, realadresamodulu560, 19);
            // Shown as register 18, a slash, then register 19.
            this.toolStripStatusEEPROMWRITE.Text = Convert.ToString(writes.ToString() + "/" + register.LongValue.ToString());

            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Writes shown values into this module's FormMain.FormResume entry, or removes the entry.
        /// The entry is found by comparing row 0 columns 0 and 1 with the channel and address as
        /// text. Only the first matching entry is touched, and with no match nothing changes.
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;

            private string statusvalue;
            private int statusindex;

            /// <summary>
            /// Example: channel 1, address 5, index 2 sets item[2, 2], the AI3 column, of the entry
            /// whose row 0 starts with "1" and "5".
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString() && item[0, 1] == adress.ToString())
                    {
                       item[2, statusindex] = statusvalue;
                       break;
                    }
                }
            }

            /// <summary>
            /// The break right after Remove ends the loop, so enumeration does not go on over the
            /// changed collection.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString() && item[0, 1] == adress.ToString())
                    {
                        FormMain.FormResume.Remove(item);
                        break;
                    }
                }
            }

            /// <summary>
            /// Returns the text last passed to Update on this instance.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return this.statusvalue;
                }
            }
        }

        /// <summary>
        /// Read-only snapshot of one register from the shared block cache in FormMain.Blocks; it
        /// never talks to the module itself. A block matches when its row [0,0] equals the station
        /// address and the register lies in [0,1] to [0,1]+[0,2] - 1; values come from row 1,
        /// strings from row 2 and the error flag from [0,3]. If no block matches, the fields keep
        /// their previous values, which for a new instance are 0, null and 0.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Example: a block whose row 0 is {5, 0, 20, 0} serves address 5 for registers 0 to
            /// 19. Register 7 then reads listitem[1, 7], and ErrorValue is 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] listitem in FormMain.Blocks[this.channel])
                {
                    if (listitem[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive, so for a block starting at 0 with length
                        // 20, register 20 is not accepted; the last column read is 19.
                        if (listitem[0, 1] <= register && register < (listitem[0, 2] + listitem[0, 1]))
                        {
                            longvalue = listitem[1, register - listitem[0, 1]];
                            stringvalue = Convert.ToString(listitem[2, register - listitem[0, 1]]);
                            errorvalue = Convert.ToInt32(listitem[0, 3]);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup for another address and register. The channel
            /// argument picks the block list but is not stored, and ErrorValue follows the block
            /// matched last.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] listitem in FormMain.Blocks[channel])
                {
                    if (listitem[0, 0] == Convert.ToInt64(adress))
                    {
                        if (listitem[0, 1] <= register && register < (listitem[0, 2] + listitem[0, 1]))
                        {
                            longvalue = listitem[1, register - listitem[0, 1]];
                            stringvalue = Convert.ToString(listitem[2, register - listitem[0, 1]]);
                            errorvalue = Convert.ToInt32(listitem[0, 3]);
                            break;
                        }
                    }
                }
            }

            public long LongValue
            {
                get
                {
                    return this.longvalue;
                }
            }

            public string StringValue
            {
                get
                {
                    return this.stringvalue;
                }
            }

            /// <summary>
            /// A value of 1 from column 3 of the block's row 0 is what tm_Tick shows as
            /// disconnected.
            /// </summary>
            public int ErrorValue
            {
                get
                {
                    return this.errorvalue;
                }
            }
        }

        /// <summary>
        /// Opens a new chart window on every click; no module data is passed to it here.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmgraph = new graph_demo.FormGraph();
            frmgraph.Show();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same action as F8 and the EEPROM button.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Opens the register list for this channel and station address. The final argument is
        /// false here and true in the handler below, the only difference between the two menu
        /// entries.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu560, channel, false);
            frmregisterlist.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu560, channel, true);
            frmregisterlist.Show();
        }

        /// <summary>
        /// Rereads module id, firmware, baud rate and ranges. Unlike readsettings, it skips
        /// readaddress and readusermode and does not clear allowwrite first; ReadAIRange still
        /// clears it around its own combobox updates.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readmodule();
            readfirmware();
            readbaudrate();
            readnastaveni();
        }

        /// <summary>
        /// Switches to the compact 310-wide view. Both resize pictures sit at the same spot, so
        /// swapping their visibility shows only the one that undoes this.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// The 470-wide view is set first; for "service" it is replaced by the full 640 x 455 view
        /// with initialization shown.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(470, 300);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(640, 455);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Stops the timer, hides the button and sets a 200 ms telegram limit. It then writes the
        /// init request and reads register 2 back. Only with bit 0x400 set does it reread settings
        /// and run autokalib; otherwise it logs that init mode is needed. Afterwards the limit is
        /// set to a fixed 100 ms, independent of the FormTransferChannel.timeout applied in
        /// CreateAndOpenChannelAndDriver.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            TbInfo.Text = "";
            ModbusDriverParameters ModbusPar = (ModbusDriverParameters)mDriver.DriverParameters;
            ModbusPar.MaxTelegramDuration = TimeSpan.FromMilliseconds((double)200);

            iniceprom();
            readiniceprom();
            // Example: register 2 reading 0x0410 has 0x400 set and calibration goes on; 0x0010
            // does not.
            if ((Convert.ToInt32(vysledek) & 0x400) > 0)
            {
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");
                autokalib();
            }
            else
            {
                TbInfo.AppendText("Must set init mode!\r\n");
                TbInfo.AppendText("Calibration break!\r\n");
            }

            TbInfo.AppendText("Finish!\r\n");
            BtInitialization.Visible = true;

            ModbusPar.MaxTelegramDuration = TimeSpan.FromMilliseconds((double)100);
            ReadingTimer.Enabled = true;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Maps the selected text back to code 10 to 17 and writes it into the high byte of
        /// register 3 under mask 0xFF00, leaving the address byte. Example: 19200 gives 14 &lt;&lt;
        /// 8 = 0x0E00. Text matching no rate leaves br at its previous value, and that value is
        /// written.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 10;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 11;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 12;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 13;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 14;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 15;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 16;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                // SetMaskValue does not shift, so the code is shifted here; 17 << 8 = 0x1100 still
                // fits UInt16.
                UInt16 newvalue = (UInt16)(br << 8);
                SetMaskValue(0xFF00, newvalue, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Fixes the window size by making minimum and maximum equal. Only the width gets
        /// FormMain.BorderWidth added; the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// AI1 uses bits 0 to 3 of register 4, and the code written is index + 1. Example: 0-5000
        /// Ohm, index 4, writes 5 under mask 0x0F. Index 3 is 0-20 mA and also brings up the plug
        /// prompt.
        /// </summary>
        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = CbRangeAI1.SelectedIndex + 1;
                SetMaskValue(0x0F, value, 4);
                if (CbRangeAI1.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI2 uses bits 4 to 7 of register 4. Example: 0-10 V, index 1, writes 2 &lt;&lt; 4 = 0x20
        /// under mask 0xF0.
        /// </summary>
        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI2.SelectedIndex + 1) << 4;
                SetMaskValue(0xF0, value, 4);
                if (CbRangeAI2.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// Copies the chosen index to all eight range boxes. Each box's own handler then does its
        /// own read-modify-write, so registers 4 and 5 are each written up to four times. While
        /// allowwrite is false, nothing is written.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CbRangeAI1.SelectedIndex = CbAll.SelectedIndex;
            this.CbRangeAI2.SelectedIndex = CbAll.SelectedIndex;
            this.CbRangeAI3.SelectedIndex = CbAll.SelectedIndex;
            this.CbRangeAI4.SelectedIndex = CbAll.SelectedIndex;
            this.CbRangeAI5.SelectedIndex = CbAll.SelectedIndex;
            this.CbRangeAI6.SelectedIndex = CbAll.SelectedIndex;
            this.CbRangeAI7.SelectedIndex = CbAll.SelectedIndex;
            this.CbRangeAI8.SelectedIndex = CbAll.SelectedIndex;
        }

        /// <summary>
        /// AI3 uses bits 8 to 11 of register 4. Example: 0-1600 Ohm, index 2, writes 3 &lt;&lt; 8 =
        /// 0x300 under 0xF00.
        /// </summary>
        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI3.SelectedIndex + 1) << 8;
                SetMaskValue(0xF00, value, 4);
                if (CbRangeAI3.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI4 uses bits 12 to 15 of register 4. Example: Pt1000/3850, index 0, writes 1 &lt;&lt;
        /// 12 = 0x1000 under 0xF000.
        /// </summary>
        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI4.SelectedIndex + 1) << 12;
                SetMaskValue(0xF000, value, 4);
                if (CbRangeAI4.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI5 to AI8 repeat the AI1 to AI4 layout in register 5; AI5 takes bits 0 to 3.
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = CbRangeAI5.SelectedIndex + 1;
                SetMaskValue(0x0F, value, 5);
                if (CbRangeAI5.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI6 takes bits 4 to 7 of register 5.
        /// </summary>
        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI6.SelectedIndex + 1) << 4;
                SetMaskValue(0xF0, value, 5);
                if (CbRangeAI6.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI7 takes bits 8 to 11 of register 5.
        /// </summary>
        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI7.SelectedIndex + 1) << 8;
                SetMaskValue(0xF00, value, 5);
                if (CbRangeAI7.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI8 takes bits 12 to 15 of register 5. Example: 0-20 mA, index 3, writes 4 &lt;&lt; 12 =
        /// 0x4000 and shows the plug prompt.
        /// </summary>
        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI8.SelectedIndex + 1) << 12;
                SetMaskValue(0xF000, value, 5);
                if (CbRangeAI8.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// Disposing components also disposes the serial port, timer and tooltip, all created with
        /// that container in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers. The range comboboxes list their items in
        /// code order 1 to 5, which ReadAIRange and the range handlers depend on. The timer is
        /// enabled here with a 250 ms interval, and KeyPreview is on for the function keys. All
        /// four calibration checkboxes start checked, and CbNewAddress lists 1 to 9 but also
        /// accepts typed values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_id_F056_fw_0106));
            this.BtInitialization = new Button();
            this.CalibratorSerialPort = new SerialPort(this.components);
            this.GbAnalogInputs = new GroupBox();
            this.PbMinSize = new PictureBox();
            this.PbMaxSize = new PictureBox();
            this.label6 = new Label();
            this.LbAnalogInput4 = new Label();
            this.label5 = new Label();
            this.LbAnalogInput3 = new Label();
            this.label2 = new Label();
            this.LbAnalogInput2 = new Label();
            this.label1 = new Label();
            this.LbAnalogInput1 = new Label();
            this.LbValueAI1 = new Label();
            this.LbUnitAI8 = new Label();
            this.LbUnitAI7 = new Label();
            this.LbValueAI8 = new Label();
            this.LbValueAI7 = new Label();
            this.LbValueAI6 = new Label();
            this.LbUnitAI6 = new Label();
            this.LbUnitAI5 = new Label();
            this.LbUnitAI4 = new Label();
            this.LbValueAI5 = new Label();
            this.LbUnitAI3 = new Label();
            this.LbUnitAI2 = new Label();
            this.LbValueAI4 = new Label();
            this.LbUnitAI1 = new Label();
            this.LbValueAI3 = new Label();
            this.LbValueAI2 = new Label();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbInfo = new TextBox();
            this.GbInitialization = new GroupBox();
            this.ChBInitializationRange0_20mA = new CheckBox();
            this.ChBInitializationRange0_10V = new CheckBox();
            this.ChBInitializationRange0_5000Ohm = new CheckBox();
            this.ChBInitializationRange0_1600Ohm = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            this.CbBaudrate = new ComboBox();
            this.CbNewAddress = new ComboBox();
            this.GbSettings = new GroupBox();
            this.Lball = new Label();
            this.CbAll = new ComboBox();
            this.CbRangeAI1 = new ComboBox();
            this.CbRangeAI8 = new ComboBox();
            this.CbRangeAI2 = new ComboBox();
            this.CbRangeAI3 = new ComboBox();
            this.CbRangeAI4 = new ComboBox();
            this.CbRangeAI5 = new ComboBox();
            this.CbRangeAI6 = new ComboBox();
            this.CbRangeAI7 = new ComboBox();
            this.LbHexValueAI1 = new Label();
            this.LbHexValueAI2 = new Label();
            this.LbHexValueAI3 = new Label();
            this.LbHexValueAI4 = new Label();
            this.LbHexValueAI5 = new Label();
            this.LbHexValueAI6 = new Label();
            this.LbHexValueAI8 = new Label();
            this.LbHexValueAI7 = new Label();
            this.groupBox4 = new GroupBox();
            this.TbAddress = new Label();
            this.TbFirmwareHex = new Label();
            this.TbModulHexa = new Label();
            this.BtWriteAllToEeprom = new Button();
            this.LbModul = new Label();
            this.LbAddress = new Label();
            this.LbFirmware = new Label();
            this.LbBaudrate = new Label();
            this.LbNewAddress = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.menuStrip1 = new MenuStrip();
            this.mainToolStripMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new ToolStripMenuItem();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.graphToolStripMenuItem = new ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusSTATUS = new ToolStripStatusLabel();
            this.toolStripStatusEEPROMWRITE = new ToolStripStatusLabel();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStripStatusINIT = new ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new ToolStripStatusLabel();
            this.GbAnalogInputs.SuspendLayout();
            ((ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.GbInitialization.SuspendLayout();
            this.GbSettings.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new Point(507, 121);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new Size(115, 23);
            this.BtInitialization.TabIndex = 2;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new EventHandler(this.BtInitialization_Click);
            // 
            // CalibratorSerialPort
            // 
            this.CalibratorSerialPort.PortName = "COM3";
            // 
            // GbAnalogInputs
            // 
            this.GbAnalogInputs.Controls.Add(this.PbMinSize);
            this.GbAnalogInputs.Controls.Add(this.PbMaxSize);
            this.GbAnalogInputs.Controls.Add(this.label6);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput4);
            this.GbAnalogInputs.Controls.Add(this.label5);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput3);
            this.GbAnalogInputs.Controls.Add(this.label2);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput2);
            this.GbAnalogInputs.Controls.Add(this.label1);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput1);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI1);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI8);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI7);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI8);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI7);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI6);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI6);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI5);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI4);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI5);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI3);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI2);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI4);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI1);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI3);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI2);
            this.GbAnalogInputs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbAnalogInputs.Location = new Point(159, 27);
            this.GbAnalogInputs.Name = "GbAnalogInputs";
            this.GbAnalogInputs.Size = new Size(150, 210);
            this.GbAnalogInputs.TabIndex = 28;
            this.GbAnalogInputs.TabStop = false;
            this.GbAnalogInputs.Text = "Analog inputs";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new Point(127, 187);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new Size(21, 21);
            this.PbMinSize.TabIndex = 45;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMinSize, "Resize window");
            this.PbMinSize.Click += new EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new Point(127, 187);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new Size(21, 21);
            this.PbMaxSize.TabIndex = 44;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMaxSize, "Resize window");
            this.PbMaxSize.Click += new EventHandler(this.PbMaxSize_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new Point(12, 165);
            this.label6.Name = "label6";
            this.label6.Size = new Size(26, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "AI8:";
            // 
            // LbAnalogInput4
            // 
            this.LbAnalogInput4.AutoSize = true;
            this.LbAnalogInput4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput4.Location = new Point(12, 82);
            this.LbAnalogInput4.Name = "LbAnalogInput4";
            this.LbAnalogInput4.Size = new Size(26, 13);
            this.LbAnalogInput4.TabIndex = 40;
            this.LbAnalogInput4.Text = "AI4:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new Point(12, 144);
            this.label5.Name = "label5";
            this.label5.Size = new Size(26, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "AI7:";
            // 
            // LbAnalogInput3
            // 
            this.LbAnalogInput3.AutoSize = true;
            this.LbAnalogInput3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput3.Location = new Point(12, 61);
            this.LbAnalogInput3.Name = "LbAnalogInput3";
            this.LbAnalogInput3.Size = new Size(26, 13);
            this.LbAnalogInput3.TabIndex = 42;
            this.LbAnalogInput3.Text = "AI3:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new Point(12, 122);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "AI6:";
            // 
            // LbAnalogInput2
            // 
            this.LbAnalogInput2.AutoSize = true;
            this.LbAnalogInput2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput2.Location = new Point(12, 39);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new Size(26, 13);
            this.LbAnalogInput2.TabIndex = 36;
            this.LbAnalogInput2.Text = "AI2:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(12, 101);
            this.label1.Name = "label1";
            this.label1.Size = new Size(26, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "AI5:";
            // 
            // LbAnalogInput1
            // 
            this.LbAnalogInput1.AutoSize = true;
            this.LbAnalogInput1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput1.Location = new Point(12, 18);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new Size(26, 13);
            this.LbAnalogInput1.TabIndex = 38;
            this.LbAnalogInput1.Text = "AI1:";
            // 
            // LbValueAI1
            // 
            this.LbValueAI1.AutoSize = true;
            this.LbValueAI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI1.Location = new Point(66, 18);
            this.LbValueAI1.Name = "LbValueAI1";
            this.LbValueAI1.Size = new Size(34, 13);
            this.LbValueAI1.TabIndex = 8;
            this.LbValueAI1.Text = "0,000";
            // 
            // LbUnitAI8
            // 
            this.LbUnitAI8.AutoSize = true;
            this.LbUnitAI8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI8.Location = new Point(115, 165);
            this.LbUnitAI8.Name = "LbUnitAI8";
            this.LbUnitAI8.Size = new Size(29, 13);
            this.LbUnitAI8.TabIndex = 31;
            this.LbUnitAI8.Text = "Ohm";
            // 
            // LbUnitAI7
            // 
            this.LbUnitAI7.AutoSize = true;
            this.LbUnitAI7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI7.Location = new Point(115, 144);
            this.LbUnitAI7.Name = "LbUnitAI7";
            this.LbUnitAI7.Size = new Size(29, 13);
            this.LbUnitAI7.TabIndex = 30;
            this.LbUnitAI7.Text = "Ohm";
            // 
            // LbValueAI8
            // 
            this.LbValueAI8.AutoSize = true;
            this.LbValueAI8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI8.Location = new Point(66, 165);
            this.LbValueAI8.Name = "LbValueAI8";
            this.LbValueAI8.Size = new Size(34, 13);
            this.LbValueAI8.TabIndex = 15;
            this.LbValueAI8.Text = "0,000";
            // 
            // LbValueAI7
            // 
            this.LbValueAI7.AutoSize = true;
            this.LbValueAI7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI7.Location = new Point(66, 144);
            this.LbValueAI7.Name = "LbValueAI7";
            this.LbValueAI7.Size = new Size(34, 13);
            this.LbValueAI7.TabIndex = 14;
            this.LbValueAI7.Text = "0,000";
            // 
            // LbValueAI6
            // 
            this.LbValueAI6.AutoSize = true;
            this.LbValueAI6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI6.Location = new Point(66, 123);
            this.LbValueAI6.Name = "LbValueAI6";
            this.LbValueAI6.Size = new Size(34, 13);
            this.LbValueAI6.TabIndex = 13;
            this.LbValueAI6.Text = "0,000";
            // 
            // LbUnitAI6
            // 
            this.LbUnitAI6.AutoSize = true;
            this.LbUnitAI6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI6.Location = new Point(115, 123);
            this.LbUnitAI6.Name = "LbUnitAI6";
            this.LbUnitAI6.Size = new Size(29, 13);
            this.LbUnitAI6.TabIndex = 29;
            this.LbUnitAI6.Text = "Ohm";
            // 
            // LbUnitAI5
            // 
            this.LbUnitAI5.AutoSize = true;
            this.LbUnitAI5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI5.Location = new Point(115, 102);
            this.LbUnitAI5.Name = "LbUnitAI5";
            this.LbUnitAI5.Size = new Size(29, 13);
            this.LbUnitAI5.TabIndex = 28;
            this.LbUnitAI5.Text = "Ohm";
            // 
            // LbUnitAI4
            // 
            this.LbUnitAI4.AutoSize = true;
            this.LbUnitAI4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI4.Location = new Point(115, 81);
            this.LbUnitAI4.Name = "LbUnitAI4";
            this.LbUnitAI4.Size = new Size(29, 13);
            this.LbUnitAI4.TabIndex = 27;
            this.LbUnitAI4.Text = "Ohm";
            // 
            // LbValueAI5
            // 
            this.LbValueAI5.AutoSize = true;
            this.LbValueAI5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI5.Location = new Point(66, 102);
            this.LbValueAI5.Name = "LbValueAI5";
            this.LbValueAI5.Size = new Size(34, 13);
            this.LbValueAI5.TabIndex = 12;
            this.LbValueAI5.Text = "0,000";
            // 
            // LbUnitAI3
            // 
            this.LbUnitAI3.AutoSize = true;
            this.LbUnitAI3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI3.Location = new Point(115, 60);
            this.LbUnitAI3.Name = "LbUnitAI3";
            this.LbUnitAI3.Size = new Size(29, 13);
            this.LbUnitAI3.TabIndex = 26;
            this.LbUnitAI3.Text = "Ohm";
            // 
            // LbUnitAI2
            // 
            this.LbUnitAI2.AutoSize = true;
            this.LbUnitAI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI2.Location = new Point(115, 39);
            this.LbUnitAI2.Name = "LbUnitAI2";
            this.LbUnitAI2.Size = new Size(29, 13);
            this.LbUnitAI2.TabIndex = 25;
            this.LbUnitAI2.Text = "Ohm";
            // 
            // LbValueAI4
            // 
            this.LbValueAI4.AutoSize = true;
            this.LbValueAI4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI4.Location = new Point(66, 81);
            this.LbValueAI4.Name = "LbValueAI4";
            this.LbValueAI4.Size = new Size(34, 13);
            this.LbValueAI4.TabIndex = 11;
            this.LbValueAI4.Text = "0,000";
            // 
            // LbUnitAI1
            // 
            this.LbUnitAI1.AutoSize = true;
            this.LbUnitAI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI1.Location = new Point(115, 18);
            this.LbUnitAI1.Name = "LbUnitAI1";
            this.LbUnitAI1.Size = new Size(29, 13);
            this.LbUnitAI1.TabIndex = 24;
            this.LbUnitAI1.Text = "Ohm";
            // 
            // LbValueAI3
            // 
            this.LbValueAI3.AutoSize = true;
            this.LbValueAI3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI3.Location = new Point(66, 60);
            this.LbValueAI3.Name = "LbValueAI3";
            this.LbValueAI3.Size = new Size(34, 13);
            this.LbValueAI3.TabIndex = 10;
            this.LbValueAI3.Text = "0,000";
            // 
            // LbValueAI2
            // 
            this.LbValueAI2.AutoSize = true;
            this.LbValueAI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI2.Location = new Point(66, 39);
            this.LbValueAI2.Name = "LbValueAI2";
            this.LbValueAI2.Size = new Size(34, 13);
            this.LbValueAI2.TabIndex = 9;
            this.LbValueAI2.Text = "0,000";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Enabled = true;
            this.ReadingTimer.Interval = 250;
            this.ReadingTimer.Tick += new EventHandler(this.tm_Tick_Tick);
            // 
            // TbInfo
            // 
            this.TbInfo.BackColor = SystemColors.Window;
            this.TbInfo.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.TbInfo.Location = new Point(6, 19);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new Size(491, 125);
            this.TbInfo.TabIndex = 31;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_20mA);
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_10V);
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_5000Ohm);
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_1600Ohm);
            this.GbInitialization.Controls.Add(this.TbInfo);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new Point(3, 243);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new Size(630, 150);
            this.GbInitialization.TabIndex = 32;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // ChBInitializationRange0_20mA
            // 
            this.ChBInitializationRange0_20mA.AutoSize = true;
            this.ChBInitializationRange0_20mA.Checked = true;
            this.ChBInitializationRange0_20mA.CheckState = CheckState.Checked;
            this.ChBInitializationRange0_20mA.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_20mA.Location = new Point(507, 70);
            this.ChBInitializationRange0_20mA.Name = "ChBInitializationRange0_20mA";
            this.ChBInitializationRange0_20mA.Size = new Size(100, 17);
            this.ChBInitializationRange0_20mA.TabIndex = 32;
            this.ChBInitializationRange0_20mA.Text = "Range 0-20 mA";
            this.ChBInitializationRange0_20mA.UseVisualStyleBackColor = true;
            // 
            // ChBInitializationRange0_10V
            // 
            this.ChBInitializationRange0_10V.AutoSize = true;
            this.ChBInitializationRange0_10V.Checked = true;
            this.ChBInitializationRange0_10V.CheckState = CheckState.Checked;
            this.ChBInitializationRange0_10V.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_10V.Location = new Point(507, 53);
            this.ChBInitializationRange0_10V.Name = "ChBInitializationRange0_10V";
            this.ChBInitializationRange0_10V.Size = new Size(92, 17);
            this.ChBInitializationRange0_10V.TabIndex = 32;
            this.ChBInitializationRange0_10V.Text = "Range 0-10 V";
            this.ChBInitializationRange0_10V.UseVisualStyleBackColor = true;
            // 
            // ChBInitializationRange0_5000Ohm
            // 
            this.ChBInitializationRange0_5000Ohm.AutoSize = true;
            this.ChBInitializationRange0_5000Ohm.Checked = true;
            this.ChBInitializationRange0_5000Ohm.CheckState = CheckState.Checked;
            this.ChBInitializationRange0_5000Ohm.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_5000Ohm.Location = new Point(507, 36);
            this.ChBInitializationRange0_5000Ohm.Name = "ChBInitializationRange0_5000Ohm";
            this.ChBInitializationRange0_5000Ohm.Size = new Size(119, 17);
            this.ChBInitializationRange0_5000Ohm.TabIndex = 32;
            this.ChBInitializationRange0_5000Ohm.Text = "Range 0-5000 Ohm";
            this.ChBInitializationRange0_5000Ohm.UseVisualStyleBackColor = true;
            // 
            // ChBInitializationRange0_1600Ohm
            // 
            this.ChBInitializationRange0_1600Ohm.AutoSize = true;
            this.ChBInitializationRange0_1600Ohm.Checked = true;
            this.ChBInitializationRange0_1600Ohm.CheckState = CheckState.Checked;
            this.ChBInitializationRange0_1600Ohm.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_1600Ohm.Location = new Point(507, 19);
            this.ChBInitializationRange0_1600Ohm.Name = "ChBInitializationRange0_1600Ohm";
            this.ChBInitializationRange0_1600Ohm.Size = new Size(119, 17);
            this.ChBInitializationRange0_1600Ohm.TabIndex = 32;
            this.ChBInitializationRange0_1600Ohm.Text = "Range 0-1600 Ohm";
            this.ChBInitializationRange0_1600Ohm.UseVisualStyleBackColor = true;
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
            this.CbBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbBaudrate.FlatStyle = FlatStyle.Flat;
            this.CbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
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
            this.CbBaudrate.Location = new Point(75, 105);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new Size(69, 21);
            this.CbBaudrate.TabIndex = 45;
            this.toolTip1.SetToolTip(this.CbBaudrate, "Numbers (1200,2400,4800,9600,19200)");
            this.CbBaudrate.SelectedIndexChanged += new EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.FlatStyle = FlatStyle.Flat;
            this.CbNewAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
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
            this.CbNewAddress.Location = new Point(75, 82);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new Size(69, 21);
            this.CbNewAddress.TabIndex = 46;
            this.CbNewAddress.Text = "1";
            this.toolTip1.SetToolTip(this.CbNewAddress, "Number (1-255)");
            this.CbNewAddress.SelectedIndexChanged += new EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new EventHandler(this.CbNewAddress_Leave);
            // 
            // GbSettings
            // 
            this.GbSettings.Controls.Add(this.Lball);
            this.GbSettings.Controls.Add(this.CbAll);
            this.GbSettings.Controls.Add(this.CbRangeAI1);
            this.GbSettings.Controls.Add(this.CbRangeAI8);
            this.GbSettings.Controls.Add(this.CbRangeAI2);
            this.GbSettings.Controls.Add(this.CbRangeAI3);
            this.GbSettings.Controls.Add(this.CbRangeAI4);
            this.GbSettings.Controls.Add(this.CbRangeAI5);
            this.GbSettings.Controls.Add(this.CbRangeAI6);
            this.GbSettings.Controls.Add(this.CbRangeAI7);
            this.GbSettings.Controls.Add(this.LbHexValueAI1);
            this.GbSettings.Controls.Add(this.LbHexValueAI2);
            this.GbSettings.Controls.Add(this.LbHexValueAI3);
            this.GbSettings.Controls.Add(this.LbHexValueAI4);
            this.GbSettings.Controls.Add(this.LbHexValueAI5);
            this.GbSettings.Controls.Add(this.LbHexValueAI6);
            this.GbSettings.Controls.Add(this.LbHexValueAI8);
            this.GbSettings.Controls.Add(this.LbHexValueAI7);
            this.GbSettings.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbSettings.Location = new Point(315, 27);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new Size(150, 210);
            this.GbSettings.TabIndex = 42;
            this.GbSettings.TabStop = false;
            this.GbSettings.Text = "Settings";
            // 
            // Lball
            // 
            this.Lball.AutoSize = true;
            this.Lball.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Lball.Location = new Point(6, 187);
            this.Lball.Name = "Lball";
            this.Lball.Size = new Size(18, 13);
            this.Lball.TabIndex = 60;
            this.Lball.Text = "All";
            this.Lball.Visible = false;
            // 
            // CbAll
            // 
            this.CbAll.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbAll.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbAll.FormattingEnabled = true;
            this.CbAll.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbAll.Location = new Point(43, 184);
            this.CbAll.Name = "CbAll";
            this.CbAll.Size = new Size(89, 21);
            this.CbAll.TabIndex = 59;
            this.CbAll.Visible = false;
            this.CbAll.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // CbRangeAI1
            // 
            this.CbRangeAI1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI1.FormattingEnabled = true;
            this.CbRangeAI1.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI1.Location = new Point(43, 16);
            this.CbRangeAI1.Name = "CbRangeAI1";
            this.CbRangeAI1.Size = new Size(89, 21);
            this.CbRangeAI1.TabIndex = 51;
            this.CbRangeAI1.SelectedIndexChanged += new EventHandler(this.CbRangeAI1_SelectedIndexChanged);
            // 
            // CbRangeAI8
            // 
            this.CbRangeAI8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI8.FormattingEnabled = true;
            this.CbRangeAI8.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI8.Location = new Point(43, 163);
            this.CbRangeAI8.Name = "CbRangeAI8";
            this.CbRangeAI8.Size = new Size(89, 21);
            this.CbRangeAI8.TabIndex = 58;
            this.CbRangeAI8.SelectedIndexChanged += new EventHandler(this.CbRangeAI8_SelectedIndexChanged);
            // 
            // CbRangeAI2
            // 
            this.CbRangeAI2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI2.FormattingEnabled = true;
            this.CbRangeAI2.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI2.Location = new Point(43, 37);
            this.CbRangeAI2.Name = "CbRangeAI2";
            this.CbRangeAI2.Size = new Size(89, 21);
            this.CbRangeAI2.TabIndex = 52;
            this.CbRangeAI2.SelectedIndexChanged += new EventHandler(this.CbRangeAI2_SelectedIndexChanged);
            // 
            // CbRangeAI3
            // 
            this.CbRangeAI3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI3.FormattingEnabled = true;
            this.CbRangeAI3.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI3.Location = new Point(43, 58);
            this.CbRangeAI3.Name = "CbRangeAI3";
            this.CbRangeAI3.Size = new Size(89, 21);
            this.CbRangeAI3.TabIndex = 53;
            this.CbRangeAI3.SelectedIndexChanged += new EventHandler(this.CbRangeAI3_SelectedIndexChanged);
            // 
            // CbRangeAI4
            // 
            this.CbRangeAI4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI4.FormattingEnabled = true;
            this.CbRangeAI4.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI4.Location = new Point(43, 79);
            this.CbRangeAI4.Name = "CbRangeAI4";
            this.CbRangeAI4.Size = new Size(89, 21);
            this.CbRangeAI4.TabIndex = 54;
            this.CbRangeAI4.SelectedIndexChanged += new EventHandler(this.CbRangeAI4_SelectedIndexChanged);
            // 
            // CbRangeAI5
            // 
            this.CbRangeAI5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI5.FormattingEnabled = true;
            this.CbRangeAI5.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI5.Location = new Point(43, 100);
            this.CbRangeAI5.Name = "CbRangeAI5";
            this.CbRangeAI5.Size = new Size(89, 21);
            this.CbRangeAI5.TabIndex = 55;
            this.CbRangeAI5.SelectedIndexChanged += new EventHandler(this.CbRangeAI5_SelectedIndexChanged);
            // 
            // CbRangeAI6
            // 
            this.CbRangeAI6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI6.FormattingEnabled = true;
            this.CbRangeAI6.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI6.Location = new Point(43, 121);
            this.CbRangeAI6.Name = "CbRangeAI6";
            this.CbRangeAI6.Size = new Size(89, 21);
            this.CbRangeAI6.TabIndex = 56;
            this.CbRangeAI6.SelectedIndexChanged += new EventHandler(this.CbRangeAI6_SelectedIndexChanged);
            // 
            // CbRangeAI7
            // 
            this.CbRangeAI7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRangeAI7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI7.FormattingEnabled = true;
            this.CbRangeAI7.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI7.Location = new Point(43, 142);
            this.CbRangeAI7.Name = "CbRangeAI7";
            this.CbRangeAI7.Size = new Size(89, 21);
            this.CbRangeAI7.TabIndex = 57;
            this.CbRangeAI7.SelectedIndexChanged += new EventHandler(this.CbRangeAI7_SelectedIndexChanged);
            // 
            // LbHexValueAI1
            // 
            this.LbHexValueAI1.AutoSize = true;
            this.LbHexValueAI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI1.Location = new Point(6, 18);
            this.LbHexValueAI1.Name = "LbHexValueAI1";
            this.LbHexValueAI1.Size = new Size(31, 13);
            this.LbHexValueAI1.TabIndex = 43;
            this.LbHexValueAI1.Text = "FFFF";
            // 
            // LbHexValueAI2
            // 
            this.LbHexValueAI2.AutoSize = true;
            this.LbHexValueAI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI2.Location = new Point(6, 40);
            this.LbHexValueAI2.Name = "LbHexValueAI2";
            this.LbHexValueAI2.Size = new Size(31, 13);
            this.LbHexValueAI2.TabIndex = 44;
            this.LbHexValueAI2.Text = "FFFF";
            // 
            // LbHexValueAI3
            // 
            this.LbHexValueAI3.AutoSize = true;
            this.LbHexValueAI3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI3.Location = new Point(6, 61);
            this.LbHexValueAI3.Name = "LbHexValueAI3";
            this.LbHexValueAI3.Size = new Size(31, 13);
            this.LbHexValueAI3.TabIndex = 45;
            this.LbHexValueAI3.Text = "FFFF";
            // 
            // LbHexValueAI4
            // 
            this.LbHexValueAI4.AutoSize = true;
            this.LbHexValueAI4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI4.Location = new Point(6, 82);
            this.LbHexValueAI4.Name = "LbHexValueAI4";
            this.LbHexValueAI4.Size = new Size(31, 13);
            this.LbHexValueAI4.TabIndex = 46;
            this.LbHexValueAI4.Text = "FFFF";
            // 
            // LbHexValueAI5
            // 
            this.LbHexValueAI5.AutoSize = true;
            this.LbHexValueAI5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI5.Location = new Point(6, 103);
            this.LbHexValueAI5.Name = "LbHexValueAI5";
            this.LbHexValueAI5.Size = new Size(31, 13);
            this.LbHexValueAI5.TabIndex = 47;
            this.LbHexValueAI5.Text = "FFFF";
            // 
            // LbHexValueAI6
            // 
            this.LbHexValueAI6.AutoSize = true;
            this.LbHexValueAI6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI6.Location = new Point(6, 124);
            this.LbHexValueAI6.Name = "LbHexValueAI6";
            this.LbHexValueAI6.Size = new Size(31, 13);
            this.LbHexValueAI6.TabIndex = 48;
            this.LbHexValueAI6.Text = "FFFF";
            // 
            // LbHexValueAI8
            // 
            this.LbHexValueAI8.AutoSize = true;
            this.LbHexValueAI8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI8.Location = new Point(6, 166);
            this.LbHexValueAI8.Name = "LbHexValueAI8";
            this.LbHexValueAI8.Size = new Size(31, 13);
            this.LbHexValueAI8.TabIndex = 50;
            this.LbHexValueAI8.Text = "FFFF";
            // 
            // LbHexValueAI7
            // 
            this.LbHexValueAI7.AutoSize = true;
            this.LbHexValueAI7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI7.Location = new Point(6, 145);
            this.LbHexValueAI7.Name = "LbHexValueAI7";
            this.LbHexValueAI7.Size = new Size(31, 13);
            this.LbHexValueAI7.TabIndex = 49;
            this.LbHexValueAI7.Text = "FFFF";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.TbAddress);
            this.groupBox4.Controls.Add(this.TbFirmwareHex);
            this.groupBox4.Controls.Add(this.TbModulHexa);
            this.groupBox4.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox4.Controls.Add(this.CbBaudrate);
            this.groupBox4.Controls.Add(this.CbNewAddress);
            this.groupBox4.Controls.Add(this.LbModul);
            this.groupBox4.Controls.Add(this.LbAddress);
            this.groupBox4.Controls.Add(this.LbFirmware);
            this.groupBox4.Controls.Add(this.LbBaudrate);
            this.groupBox4.Controls.Add(this.LbNewAddress);
            this.groupBox4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox4.Location = new Point(3, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(150, 210);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = BorderStyle.Fixed3D;
            this.TbAddress.Location = new Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new Size(69, 21);
            this.TbAddress.TabIndex = 157;
            this.TbAddress.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new Size(69, 21);
            this.TbFirmwareHex.TabIndex = 156;
            this.TbFirmwareHex.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = BorderStyle.Fixed3D;
            this.TbModulHexa.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.TbModulHexa.Location = new Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new Size(69, 21);
            this.TbModulHexa.TabIndex = 155;
            this.TbModulHexa.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 48;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = SystemColors.ControlText;
            this.LbModul.Location = new Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new Size(45, 13);
            this.LbModul.TabIndex = 47;
            this.LbModul.Text = "Module:";
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = SystemColors.ControlText;
            this.LbAddress.Location = new Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new Size(48, 13);
            this.LbAddress.TabIndex = 52;
            this.LbAddress.Text = "Address:";
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = SystemColors.ControlText;
            this.LbFirmware.Location = new Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new Size(52, 13);
            this.LbFirmware.TabIndex = 49;
            this.LbFirmware.Text = "Firmware:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new Size(53, 13);
            this.LbBaudrate.TabIndex = 43;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new Size(72, 13);
            this.LbNewAddress.TabIndex = 44;
            this.LbNewAddress.Text = "New address:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(644, 25);
            this.menuStrip1.TabIndex = 144;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new Size(49, 21);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new Size(194, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new Size(194, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new Size(194, 26);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new Size(52, 21);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new Size(187, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new Size(187, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new Size(187, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new Point(0, 403);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(644, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 145;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusSTATUS.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new Size(42, 20);
            this.toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusEEPROMWRITE.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new Size(86, 20);
            this.toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
            this.toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 20;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusINIT.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new Size(25, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusUPTIME.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new Size(46, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            this.toolStripStatusUPTIME.ToolTipText = "Uptime";
            // 
            // Form_id_F056_fw_0106
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(644, 428);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbAnalogInputs);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new Size(320, 280);
            this.Name = "Form_id_F056_fw_0106";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "R560 (?)";
            this.FormClosed += new FormClosedEventHandler(this.Form560_FormClosed);
            this.Load += new EventHandler(this.Form560_Load);
            this.KeyDown += new KeyEventHandler(this.Form560_KeyDown);
            this.GbAnalogInputs.ResumeLayout(false);
            this.GbAnalogInputs.PerformLayout();
            ((ISupportInitialize)(this.PbMinSize)).EndInit();
            ((ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
