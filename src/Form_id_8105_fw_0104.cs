/*
 * Runs a dialog for one relay module on a Modbus channel, reading its registers once when it opens
 * and then polling on a timer. On load, readsettings reads identity, address, baud rate and the
 * per-relay offline and start actions through a ModbusUpdateDriver. Each edit writes back by
 * reading one register, changing only the masked bits and writing it again. The timer does not use
 * the driver: it reads FormMain.Blocks through the nested Register class and mirrors relay states
 * into FormMain.FormResume through Popis. The register variables are rebuilt on every read or
 * write, and allowwrite keeps control handlers from writing while readsettings fills the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
    /// <summary>
    /// One instance serves one module, identified by channel (taken at construction) and
    /// realadresamodulu (taken at load); both are used as keys in the shared FormMain tables.
    /// </summary>
    public class Form_id_8105_fw_0104 : Form
    {
        
        /// <summary>
        /// Firmware values readfirmware accepts as supported; any other value still lets the form
        /// run but paints the firmware label red and shows a warning box.
        /// </summary>
        List<int> fwlist = new List<int>() { 104};

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Scratch register variable that CreateAndRegisterVariables and
        /// CreateAndRegisterVariables100 replace on every call, so code must update the freshly
        /// created mStatusItem before reading it.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100; element i holds register startadress + i of the
        /// block just registered.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item wrapping mStatus; every read in this form calls mDriver.UpdateItem on it
        /// before calling GetInt64.
        /// </summary>
        private UpdaterItem mStatusItem;

        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;

        /// <summary>
        /// Shared out-parameter for quality flags; each GetInt64 call overwrites it, so a quality
        /// test is only meaningful directly after the read it belongs to.
        /// </summary>
        RuntimeValueAttributes attributes;

        /// <summary>
        /// Held false by readsettings while it fills the controls, so their SelectedIndexChanged
        /// handlers do not write the values they just read back to the module.
        /// </summary>
        public bool allowwrite;
        /// <summary>
        /// br is the baud code in the high byte of register 3. realadresamodulu is the station
        /// number every Modbus request is sent to. readadresamodulu is the address the module
        /// reports in the low byte of register 3.
        /// </summary>
        private int br, channel, realadresamodulu, readadresamodulu;
        /// <summary>
        /// longvalue is scratch for read-modify-write. uptime keeps the low word from register 9
        /// while the timer reads register 10.
        /// </summary>
        private Int64 longvalue, uptime;

        /// <summary>
        /// Text restored into CbNewAddress or TbOfflineActionRelayTime when input is rejected; both
        /// controls share it and set it in their Enter handlers.
        /// </summary>
        public string lastvalue;

        private GroupBox GbStartAction;
        private ComboBox TbStartActionRelay4;
        private ComboBox TbStartActionRelay3;
        private ComboBox TbStartActionRelay1;
        private ComboBox TbStartActionRelay2;
        private Label LbStartActionRelay4;
        private Label LbStartActionRelay1;
        private Label LbStartActionRelay3;
        private Label LbStartActionRelay2;
        private GroupBox GbSettings;
        private Button BtWriteAllToEeprom;
        private Label LbModul;
        private ComboBox CbBaudrate;
        private Label LbAddress;
        private Label LbBaudrate;
        private Label LbFirmware;
        private Label LbNewAddress;
        private ComboBox CbNewAddress;
        private GroupBox GbInitialization;
        private Button BtInitialization;
        private TextBox TbInitialization;
        private GroupBox GbOfflineAction;
        private ComboBox TbOfflineActionRelay4;
        private ComboBox TbOfflineActionRelay3;
        private ComboBox TbOfflineActionRelay1;
        private Label LbOfflineActionRelay4;
        private Label LbOfflineActionRelay3;
        private Label LbOfflineActionRelay2;
        private Label LbOfflineActionRealay1;
        private ComboBox TbOfflineActionRelay2;
        private GroupBox GbDigitalOutputs;
        private Button BtRelay2;
        private Button BtRelay1;
        private Button BtRelay3;
        private Button BtRelay4;
        private Button BtRelay6;
        private Button BtRelay5;
        private Button BtRelay7;
        private Button BtRelay8;
        private ComboBox TbStartActionRelay8;
        private ComboBox TbStartActionRelay7;
        private ComboBox TbStartActionRelay5;
        private ComboBox TbStartActionRelay6;
        private Label LbStartActionRelay8;
        private Label LbStartActionRelay5;
        private Label LbStartActionRelay7;
        private Label LbStartActionRelay6;
        private ComboBox TbOfflineActionRelay8;
        private ComboBox TbOfflineActionRelay7;
        private ComboBox TbOfflineActionRelay5;
        private Label LbOfflineActionRelay8;
        private Label LbOfflineActionRelay7;
        private Label LbOfflineActionRelay6;
        private Label LbOfflineActionRelay5;
        private ComboBox TbOfflineActionRelay6;
        private System.Windows.Forms.Timer ReadingTimer;
        private Label LbOfflineActionRelayTime;
        private ComboBox TbOfflineActionRelayTime;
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
        private ToolStripStatusLabel toolStripStatusINIT;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private Label LbRelay4;
        private Label LbRelay3;
        private Label LbRelay2;
        private Label LbRelay1;
        private Label LbRelay8;
        private Label LbRelay7;
        private Label LbRelay6;
        private Label LbRelay5;

        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private ToolStripStatusLabel toolStripStatusUPTIME;
        private ToolTip toolTip1;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;
        private ComboBox TbStartActionRelay12;
        private ComboBox TbStartActionRelay11;
        private ComboBox TbStartActionRelay9;
        private ComboBox TbStartActionRelay10;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private ComboBox TbOfflineActionRelay12;
        private ComboBox TbOfflineActionRelay11;
        private ComboBox TbOfflineActionRelay9;
        private ComboBox TbOfflineActionRelay10;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button BtRelay10;
        private Button BtRelay9;
        private Button BtRelay11;
        private Button BtRelay12;

        /// <summary>
        /// channel must be known before CreateAndOpenChannelAndDriver picks the channel object; the
        /// module address is only taken in the Load handler, so nothing is read from the module
        /// here.
        /// </summary>
        public Form_id_8105_fw_0104(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;

            this.frmTransfer = frmTransfer;

            InitializeComponent();

            CreateAndOpenChannelAndDriver();
        }
        /// <summary>
        /// Read-modify-write of one register: clears the bits in mask, then ORs in setvalue.
        /// setvalue is not masked, so callers pass values whose bits lie inside mask. Example:
        /// register 0x0D07, mask 0xFF, setvalue 5 gives 0x0D00 and then 0x0D05, so the high byte is
        /// kept.
        /// </summary>
        private void SetMaskValue(long mask, UInt16 setvalue, int adress)
        {
            // A fresh variable is built for register adress at station realadresamodulu, replacing
            // mStatus and mStatusItem.
            CreateAndRegisterVariables(adress);

            mDriver.UpdateItem(mStatusItem);

            // The raw register value is read here, and this read also refreshes attributes for the
            // quality test below.
            longvalue = mStatus.GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);

            // On a communication failure only a message box appears and nothing is written, so the
            // register keeps its old content.
            if ((attributes.Quality & ValueQuality.CommunicationFailure) == ValueQuality.CommunicationFailure)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clears the masked bits; with mask 0, as in writealltoeeprom, the value passes
                // through unchanged.
                longvalue = longvalue & ~mask;
                longvalue = longvalue | setvalue;

                // The write goes to the same register through WriteMultipleRegisters, set up in
                // CreateAndRegisterVariables.
                mStatus.SetInt64Value(ValueSelection.ScadaValue, longvalue, attributes, ValueTransformation.UseScalingIfAvailable);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the masked bits of register 4 under a lock on this form, the same lock
        /// readnastaveni takes. If any bit of mask is set, all of them are cleared; otherwise all
        /// are set. Example: register 0x0005 with mask 0x04 becomes 0x0001, and with mask 0x02
        /// becomes 0x0007.
        /// </summary>
        private void SetNegativeValue(long mask)
        {
            Monitor.Enter(this);

            CreateAndRegisterVariables(4);

            mDriver.UpdateItem(mStatusItem);

            // As in SetMaskValue, the quality of this read is checked before the write below.
            long temp = mStatus.GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);

            if ((temp & mask) > 0)
            {
                temp = temp & ~mask;
            }
            else
            {
                temp = temp | mask;
            }

            // Unlike SetMaskValue, a failed read skips the write silently, with no message box.
            if ((attributes.Quality & ValueQuality.CommunicationFailure) != ValueQuality.CommunicationFailure)
            {
                mStatus.SetInt64Value(ValueSelection.ScadaValue, temp, attributes, ValueTransformation.UseScalingIfAvailable);
                mDriver.WriteItem(mStatusItem);
            }

            Monitor.Exit(this);
        }

        /// <summary>
        /// Chooses the channel object by the string in FormMain.COMCHANNEL[channel, 0]. "TCPGate"
        /// and "TCP" both use mTCPChannel. The line after the branches dereferences mDriver, so the
        /// string must be one of these three values.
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
        /// Builds one signed variable that reads and writes the same register (quantity 1) at
        /// station realadresamodulu, and registers it with the driver in a new list. SetMaskValue,
        /// SetNegativeValue and BtInitialization_Click use it for their single-register round
        /// trips.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);

            UpdaterItemsList updaterItemsList = new UpdaterItemsList();

            ModbusHWAddress modbusHWAddress = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException when the address lies outside 0 to 255.
            modbusHWAddress.StationNumber = Convert.ToByte(realadresamodulu);
            modbusHWAddress.AnalogType = AnalogType.Signed;
            modbusHWAddress.ReadFunctionCode = FunctionCode.ReadMultipleRegisters;
            modbusHWAddress.ReadStartingAddress = register;
            modbusHWAddress.ReadQuantityInputs = 1;
            modbusHWAddress.WriteStartingAddress = register;
            modbusHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

            mStatus.CommunicationParameters = modbusHWAddress;

            mStatusItem = new UpdaterItem(mStatus);
            updaterItemsList.Add(mStatusItem);

            mDriver.RegisterData(updaterItemsList);
        }
        /// <summary>
        /// Registers registers startadress to startadress + length - 1 for reading only; no write
        /// address or write function is set here. Element i starts at startadress + i and asks for
        /// length - i registers, the run from itself to the block end. Example: (5, 5) gives i = 0
        /// at register 5 with quantity 5 and i = 4 at register 9 with quantity 1.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList updaterItemsList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // The first element gets a second variable, mStatus, with the same address object;
                // its item is added to the list before the data items, and readers update only
                // that item before reading m100Variables.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                ModbusHWAddress modbusHWAddress = new ModbusHWAddress();
                modbusHWAddress.StationNumber = Convert.ToByte(realadresamodulu);
                modbusHWAddress.AnalogType = AnalogType.Signed;
                modbusHWAddress.ReadFunctionCode = FunctionCode.ReadMultipleRegisters;
                modbusHWAddress.ReadStartingAddress = startadress + i;
                modbusHWAddress.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = modbusHWAddress;

                    mStatusItem = new UpdaterItem(mStatus);
                    updaterItemsList.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = modbusHWAddress;

                UpdaterItem mDataItem = new UpdaterItem(m100Variables[i]);

                updaterItemsList.Add(mDataItem);
            }

            mDriver.RegisterData(updaterItemsList);
        }
        /// <summary>
        /// Refreshes every displayed setting in a fixed order: firmware, module id, address, baud
        /// rate, user-mode layout, then relay actions. readfirmware returning early on a bad read
        /// does not stop the later steps.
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

            // The initialization group is disabled for any station above 1. Nothing else in this
            // form enables it again.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;

            }
            // Control handlers may write again only after every control holds the value read from
            // the module.
            allowwrite = true;
        }
        /// <summary>
        /// Reads register 1 as the firmware number and shows it in decimal with hex in parentheses.
        /// Example: 104 gives "104 (68)" on green, since 104 is in fwlist.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);

            mDriver.UpdateItem(mStatusItem);

            Int32 temp = (Int32)m100Variables[0].GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);
            // A bad-quality read shows "Read error!" on red and returns before the fwlist check.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(temp))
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
            TbFirmwareHex.Text = Convert.ToString(temp) + " (" + string.Format("{0:X}", temp) + ")";


        }
        /// <summary>
        /// Reads register 0 as the module id. Only 33029 keeps the neutral background and sets the
        /// "Module id:" caption; any other value is shown on red. The quality in tempattributes is
        /// not tested, so only the value decides the colour.
        /// </summary>
        private void readmodule()
        {

            CreateAndRegisterVariables100(0, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes tempattributes;
            Int64 temp = m100Variables[0].GetInt64(ValueSelection.NonConvertedValue, out tempattributes, ValueTransformation.UseScalingIfAvailable);

            if (temp == 33029)
            {
                string[] tempText = Text.Split('(');
                LbModul.Text = "Module id:";

                // Same decimal-then-hex format as the firmware label.
                TbModulHexa.Text = Convert.ToString(temp) + " (" + string.Format("{0:X}", temp) + ")";

                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(temp) + " (" + string.Format("{0:X}", temp) + ")";
                TbModulHexa.BackColor = Color.Red;
            }


        }
        /// <summary>
        /// Reads registers 2 and 3 together: bit 0x100 of register 2 flags INIT, and the low byte
        /// of register 3 is the stored address. Example: register 3 = 0x0D05 gives address 5, while
        /// its high byte 13 is the baud code that readbaudrate decodes.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes tempattributes;
            Int64 status = m100Variables[0].GetInt64(ValueSelection.NonConvertedValue, out tempattributes, ValueTransformation.UseScalingIfAvailable);
            Int64 address = m100Variables[1].GetInt64(ValueSelection.NonConvertedValue, out tempattributes, ValueTransformation.UseScalingIfAvailable);

            readadresamodulu = Convert.ToInt32(address & 0xFF);

            // In INIT state the address is shown on yellow and is not compared with the station
            // number in use.
            if ((status & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                // Red marks a module whose stored address differs from the one it answers on, for
                // example a new address written but not yet applied by a reboot.
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }

            // Runs while allowwrite is false, so a matching item raising SelectedIndexChanged
            // writes nothing.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }
        /// <summary>
        /// Decodes the high byte of register 3 into a baud rate. Example: 0x0D05 &amp; 0xFF00 =
        /// 0x0D00, shifted right by 8 gives 13, shown as "9600". A code outside 10 to 17 leaves the
        /// previous text and paints the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);

            mDriver.UpdateItem(mStatusItem);

            CbBaudrate.BackColor = SystemColors.Window;

            longvalue = m100Variables[0].GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);

            if (br == 10) CbBaudrate.Text = "1200";
            else if (br == 11) CbBaudrate.Text = "2400";
            else if (br == 12) CbBaudrate.Text = "4800";
            else if (br == 13) CbBaudrate.Text = "9600";
            else if (br == 14) CbBaudrate.Text = "19200";
            else if (br == 15) CbBaudrate.Text = "38400";
            else if (br == 16) CbBaudrate.Text = "57600";
            else if (br == 17) CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = Color.Red;

        }
        /// <summary>
        /// Sets the layout for FormMain.programuser. "lite" shows only settings and disabled
        /// outputs at 310 by 300; "service" shows everything, including initialization, at 625 by
        /// 515; "user" hides initialization at 625 by 300. Any other string leaves the designer
        /// layout, in which the action and initialization groups are hidden.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbDigitalOutputs.Enabled = false;
                GbOfflineAction.Visible = false;
                GbStartAction.Visible = false;
                ChangeFormSize(310, 300);

            }
            if (FormMain.programuser == "service")
            {
                PbMinSize.Visible = true;
                GbInitialization.Visible = true;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                GbInitialization.Visible = true;
                GbDigitalOutputs.Enabled = true;
                ChangeFormSize(625, 515);
            }
            if (FormMain.programuser == "user")
            {
                PbMinSize.Visible = true;
                GbInitialization.Visible = false;
                GbDigitalOutputs.Enabled = true;
                GbOfflineAction.Visible = true;
                GbStartAction.Visible = true;
                ChangeFormSize(625, 300);
            }
        }
        /// <summary>
        /// Reads registers 5 to 9 as m100Variables[0..4]: 5 offline enable, 6 offline state, 7
        /// offline time, 8 start enable, 9 start state. This matches the registers that the offline
        /// and start combobox handlers write.
        /// </summary>
        private void readnastaveni()
        {
            
            Monitor.Enter(this);

            CreateAndRegisterVariables100(5, 5);

            mDriver.UpdateItem(mStatusItem);

            // First pass: the state bit of each relay picks "Relay On" or "Relay Off"; bits 0 to
            // 11 map to relays 1 to 12.
            Int64 temp = m100Variables[1].GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);
            #region Zpozdeni offlinovych dat

            if ((temp & 0x01) > 0)
            {
                TbOfflineActionRelay1.Text = "Relay On";
            }
            if ((temp & 0x02) > 0)
            {
                TbOfflineActionRelay2.Text = "Relay On";
            }
            if ((temp & 0x04) > 0)
            {
                TbOfflineActionRelay3.Text = "Relay On";
            }
            if ((temp & 0x08) > 0)
            {
                TbOfflineActionRelay4.Text = "Relay On";
            }
            if ((temp & 0x10) > 0)
            {
                TbOfflineActionRelay5.Text = "Relay On";
            }
            if ((temp & 0x20) > 0)
            {
                TbOfflineActionRelay6.Text = "Relay On";
            }
            if ((temp & 0x40) > 0)
            {
                TbOfflineActionRelay7.Text = "Relay On";
            }
            if ((temp & 0x80) > 0)
            {
                TbOfflineActionRelay8.Text = "Relay On";
            }
            if ((temp & 0x100) > 0)
            {
                TbOfflineActionRelay9.Text = "Relay On";
            }
            if ((temp & 0x200) > 0)
            {
                TbOfflineActionRelay10.Text = "Relay On";
            }
            if ((temp & 0x400) > 0)
            {
                TbOfflineActionRelay11.Text = "Relay On";
            }
            if ((temp & 0x800) > 0)
            {
                TbOfflineActionRelay12.Text = "Relay On";
            }

            if ((temp & 0x01) == 0)
            {
                TbOfflineActionRelay1.Text = "Relay Off";
            }
            if ((temp & 0x02) == 0)
            {
                TbOfflineActionRelay2.Text = "Relay Off";
            }
            if ((temp & 0x04) == 0)
            {
                TbOfflineActionRelay3.Text = "Relay Off";
            }
            if ((temp & 0x08) == 0)
            {
                TbOfflineActionRelay4.Text = "Relay Off";
            }
            if ((temp & 0x10) == 0)
            {
                TbOfflineActionRelay5.Text = "Relay Off";
            }
            if ((temp & 0x20) == 0)
            {
                TbOfflineActionRelay6.Text = "Relay Off";
            }
            if ((temp & 0x40) == 0)
            {
                TbOfflineActionRelay7.Text = "Relay Off";
            }
            if ((temp & 0x80) == 0)
            {
                TbOfflineActionRelay8.Text = "Relay Off";
            }
            if ((temp & 0x100) == 0)
            {
                TbOfflineActionRelay9.Text = "Relay Off";
            }
            if ((temp & 0x200) == 0)
            {
                TbOfflineActionRelay10.Text = "Relay Off";
            }
            if ((temp & 0x400) == 0)
            {
                TbOfflineActionRelay11.Text = "Relay Off";
            }
            if ((temp & 0x800) == 0)
            {
                TbOfflineActionRelay12.Text = "Relay Off";
            }

            // Second pass overrides with "None" wherever the enable bit is clear. Example:
            // register 5 = 0x0003 and register 6 = 0x0001 give relay 1 On, relay 2 Off, and relays
            // 3 to 12 None.
            temp = m100Variables[0].GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);

            if ((temp & 0x01) == 0)
            {
                TbOfflineActionRelay1.Text = "None";
            }
            if ((temp & 0x02) == 0)
            {
                TbOfflineActionRelay2.Text = "None";
            }
            if ((temp & 0x04) == 0)
            {
                TbOfflineActionRelay3.Text = "None";
            }
            if ((temp & 0x08) == 0)
            {
                TbOfflineActionRelay4.Text = "None";
            }
            if ((temp & 0x10) == 0)
            {
                TbOfflineActionRelay5.Text = "None";
            }
            if ((temp & 0x20) == 0)
            {
                TbOfflineActionRelay6.Text = "None";
            }
            if ((temp & 0x40) == 0)
            {
                TbOfflineActionRelay7.Text = "None";
            }
            if ((temp & 0x80) == 0)
            {
                TbOfflineActionRelay8.Text = "None";
            }
            if ((temp & 0x100) == 0)
            {
                TbOfflineActionRelay9.Text = "None";
            }
            if ((temp & 0x200) == 0)
            {
                TbOfflineActionRelay10.Text = "None";
            }
            if ((temp & 0x400) == 0)
            {
                TbOfflineActionRelay11.Text = "None";
            }
            if ((temp & 0x800) == 0)
            {
                TbOfflineActionRelay12.Text = "None";
            }

            temp = m100Variables[2].GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);
            // Only the low byte of register 7 is shown, matching the 0xFF mask the time handlers
            // write with.
            TbOfflineActionRelayTime.Text = Convert.ToString(temp & 0xFF);
            #endregion
            #region Start action
            // Same two-pass rule for start actions, with the state in register 9 read first and
            // the enable bits in register 8 applied second.
            temp = m100Variables[4].GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);

            if ((temp & 0x01) > 0)
            {
                TbStartActionRelay1.Text = "Relay On";
            }
            if ((temp & 0x02) > 0)
            {
                TbStartActionRelay2.Text = "Relay On";
            }
            if ((temp & 0x04) > 0)
            {
                TbStartActionRelay3.Text = "Relay On";
            }
            if ((temp & 0x08) > 0)
            {
                TbStartActionRelay4.Text = "Relay On";
            }
            if ((temp & 0x10) > 0)
            {
                TbStartActionRelay5.Text = "Relay On";
            }
            if ((temp & 0x20) > 0)
            {
                TbStartActionRelay6.Text = "Relay On";
            }
            if ((temp & 0x40) > 0)
            {
                TbStartActionRelay7.Text = "Relay On";
            }
            if ((temp & 0x80) > 0)
            {
                TbStartActionRelay8.Text = "Relay On";
            }
            if ((temp & 0x100) > 0)
            {
                TbStartActionRelay9.Text = "Relay On";
            }
            if ((temp & 0x200) > 0)
            {
                TbStartActionRelay10.Text = "Relay On";
            }
            if ((temp & 0x400) > 0)
            {
                TbStartActionRelay11.Text = "Relay On";
            }
            if ((temp & 0x800) > 0)
            {
                TbStartActionRelay12.Text = "Relay On";
            }

            if ((temp & 0x01) == 0)
            {
                TbStartActionRelay1.Text = "Relay Off";
            }
            if ((temp & 0x02) == 0)
            {
                TbStartActionRelay2.Text = "Relay Off";
            }
            if ((temp & 0x04) == 0)
            {
                TbStartActionRelay3.Text = "Relay Off";
            }
            if ((temp & 0x08) == 0)
            {
                TbStartActionRelay4.Text = "Relay Off";
            }
            if ((temp & 0x10) == 0)
            {
                TbStartActionRelay5.Text = "Relay Off";
            }
            if ((temp & 0x20) == 0)
            {
                TbStartActionRelay6.Text = "Relay Off";
            }
            if ((temp & 0x40) == 0)
            {
                TbStartActionRelay7.Text = "Relay Off";
            }
            if ((temp & 0x80) == 0)
            {
                TbStartActionRelay8.Text = "Relay Off";
            }
            if ((temp & 0x100) == 0)
            {
                TbStartActionRelay9.Text = "Relay Off";
            }
            if ((temp & 0x200) == 0)
            {
                TbStartActionRelay10.Text = "Relay Off";
            }
            if ((temp & 0x400) == 0)
            {
                TbStartActionRelay11.Text = "Relay Off";
            }
            if ((temp & 0x800) == 0)
            {
                TbStartActionRelay12.Text = "Relay Off";
            }

            temp = m100Variables[3].GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);

            if ((temp & 0x01) == 0)
            {
                TbStartActionRelay1.Text = "None";
            }
            if ((temp & 0x02) == 0)
            {
                TbStartActionRelay2.Text = "None";
            }
            if ((temp & 0x04) == 0)
            {
                TbStartActionRelay3.Text = "None";
            }
            if ((temp & 0x08) == 0)
            {
                TbStartActionRelay4.Text = "None";
            }
            if ((temp & 0x10) == 0)
            {
                TbStartActionRelay5.Text = "None";
            }
            if ((temp & 0x20) == 0)
            {
                TbStartActionRelay6.Text = "None";
            }
            if ((temp & 0x40) == 0)
            {
                TbStartActionRelay7.Text = "None";
            }
            if ((temp & 0x80) == 0)
            {
                TbStartActionRelay8.Text = "None";
            }
            if ((temp & 0x100) == 0)
            {
                TbStartActionRelay9.Text = "None";
            }
            if ((temp & 0x200) == 0)
            {
                TbStartActionRelay10.Text = "None";
            }
            if ((temp & 0x400) == 0)
            {
                TbStartActionRelay11.Text = "None";
            }
            if ((temp & 0x800) == 0)
            {
                TbStartActionRelay12.Text = "None";
            }
            #endregion
            // The lock was taken without try/finally, so this Exit is reached only when every step
            // above completes.
            Monitor.Exit(this);
        }
        /// <summary>
        /// Pauses polling, sets bit 0 of register 2, then rewrites register 3. With mask 0 and
        /// value 0, SetMaskValue writes back exactly what it read. Polling resumes only after the
        /// modal box closes. SetMaskValue shows its own error box if either read fails, but this
        /// box appears either way.
        /// </summary>
        private void writealltoeeprom()
        {
            
            ReadingTimer.Enabled = false;
            SetMaskValue(0x01, 1, 2);
            SetMaskValue(0x00, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// realadresamodulu must be set before readsettings, because every register variable uses
        /// it as the station number. createresumedata must run before the timer starts, since each
        /// tick updates the entry it adds.
        /// </summary>
        private void Form210_Load(object sender, EventArgs e)
        {
            
            realadresamodulu = FormTransferChannel.adress;
            
            readsettings();

            createresumedata();

            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// The timer stops first so no tick runs during teardown. The module's block and its
        /// FormResume entry, added at load, are then removed.
        /// </summary>
        private void Form210_FormClosed(object sender, FormClosedEventArgs e)
        {

            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu);

            Popis removepopis = new Popis();

            removepopis.Remove(channel, realadresamodulu);
        }
        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form from any focused control. F5
        /// re-reads, F8 writes to EEPROM, and F1 opens help topic "400" in modcomtool.chm in the
        /// startup folder.
        /// </summary>
        private void Form210_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            else if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        #region Funkce mimo intializecomponent
        /// <summary>
        /// Adds a 3 by 12 string table to FormMain.FormResume. Row 0 holds channel, address, window
        /// title and the string "8"; row 1 holds relay names; row 2 stays null until each timer
        /// tick writes "0" or "1" through Popis.Update.
        /// </summary>
        private void createresumedata()
        {
            string[,] Data = new string[3, 12];

            // Popis finds this entry by comparing these ToString results, so channel and address
            // must keep the same formatting in both places.
            Data[0, 0] = channel.ToString();                            //channel
            Data[0, 1] = realadresamodulu.ToString();               //adress
            Data[0, 2] = Text;                                      //product name
            Data[0, 3] = Convert.ToString(8);                       //pocet statusu

            Data[1, 0] = "Relay1";                                  //Status
            Data[1, 1] = "Relay2";                                  //Status
            Data[1, 2] = "Relay3";                                  //Status
            Data[1, 3] = "Relay4";                                  //Status
            Data[1, 4] = "Relay5";                                  //Status
            Data[1, 5] = "Relay6";                                  //Status
            Data[1, 6] = "Relay7";                                  //Status
            Data[1, 7] = "Relay8";                                  //Status
            Data[1, 8] = "Relay9";                                  //Status
            Data[1, 9] = "Relay10";                                  //Status
            Data[1, 10] = "Relay11";                                  //Status
            Data[1, 11] = "Relay12";                                  //Status

            // Every load adds one entry, and Form210_FormClosed removes the first entry whose
            // channel and address match.
            FormMain.FormResume.Add(Data);
        }
        #endregion

        #region Obsluha buttonu
        //Obsluha buttonu
        #region Tlačítko Write To Eeprom


        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        #endregion
        #region Tlačítko Inicializace

        /// <summary>
        /// Writes 0x0010 as the whole of register 2, with no mask, then re-reads register 2 and
        /// treats bit 0x0400 as success. Example: a read of 0x0410 (1040) passes and triggers a
        /// full readsettings; 0x0010 fails. Polling is not paused here.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            long temp = 0x0010;
            CreateAndRegisterVariables(2);
            // This read only supplies attributes for SetInt64Value; its value is replaced by temp
            // on the next line.
            long value = mStatus.GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseScalingIfAvailable);
            value = temp;
            mStatus.SetInt64Value(ValueSelection.ScadaValue, value, attributes, ValueTransformation.UseScalingIfAvailable);

            mDriver.WriteItem(mStatusItem);

            // A new variable is registered before the re-read, so the check uses a fresh update of
            // register 2.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            // The display-formatted value is turned into text and parsed back with
            // Convert.ToInt32, which throws FormatException if the text is not a plain integer.
            string text = mStatus.GetInt64(ValueSelection.NonConvertedValue, out attributes, ValueTransformation.UseDisplayFormatIfAvailable).ToString();

            if ((Convert.ToInt32(text) & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }
        #endregion
        #endregion
        #region Timer obnovy dat

        //Timer obnovy dat

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {

            // Values come from the shared FormMain.Blocks cache, not from the module. The error
            // flag of the block holding register 3 drives the connection label, and bit 0x100 of
            // register 2 drives the INIT label, the same bit readaddress shows.
            Register status = new Register(channel, realadresamodulu, 3);
            Register init = new Register(channel, realadresamodulu, 2);

            if (status.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            if ((init.LongValue & 0x0100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // If no cached block covers register 5, Update keeps the values found for register 3.
            // The same holds for the later reads of registers 9, 10 and 11.
            status.Update(channel, realadresamodulu, 5);
            Popis savepopis = new Popis();
            // Bits 0 to 11 light buttons 1 to 12 green and store "1" or "0" in row 2 of this
            // module's FormResume table at index 0 to 11.
            if ((status.LongValue & 0x0001) > 0)
            {
                BtRelay1.BackColor = Color.LightGreen;
                
                savepopis.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                BtRelay1.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 0);
            }
            if ((status.LongValue & 0x0002) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 1);
            }
            if ((status.LongValue & 0x04) > 0)
            {
                BtRelay3.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                savepopis.Update(channel, realadresamodulu, "0", 2);
                BtRelay3.BackColor = Color.Empty;
            }
            if ((status.LongValue & 0x08) > 0)
            {
                BtRelay4.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                BtRelay4.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 3);
            }
            if ((status.LongValue & 0x10) > 0)
            {
                BtRelay5.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 4);
            }
            else
            {
                BtRelay5.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 4);
            }
            if ((status.LongValue & 0x20) > 0)
            {
                BtRelay6.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 5);
            }
            else
            {
                BtRelay6.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 5);
            }
            if ((status.LongValue & 0x40) > 0)
            {
                BtRelay7.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 6);
            }
            else
            {
                BtRelay7.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 6);
            }
            if ((status.LongValue & 0x80) > 0)
            {
                BtRelay8.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 7);
            }
            else
            {
                BtRelay8.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 7);
            }
            if ((status.LongValue & 0x100) > 0)
            {
                BtRelay9.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 8);
            }
            else
            {
                BtRelay9.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 8);
            }
            if ((status.LongValue & 0x200) > 0)
            {
                BtRelay10.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 9);
            }
            else
            {
                BtRelay10.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 9);
            }
            if ((status.LongValue & 0x400) > 0)
            {
                BtRelay11.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 10);
            }
            else
            {
                BtRelay11.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 10);
            }
            if ((status.LongValue & 0x800) > 0)
            {
                BtRelay12.BackColor = Color.LightGreen;

                savepopis.Update(channel, realadresamodulu, "1", 11);
            }
            else
            {
                BtRelay12.BackColor = Color.Empty;

                savepopis.Update(channel, realadresamodulu, "0", 11);
            }
            status.Update(channel, realadresamodulu, 9);
            // Uptime joins two 16-bit words: register 9 is the low word and register 10 the high
            // word. Example: 4660 and 2 give 4660 + (2 << 16) = 135732.
            uptime = Convert.ToInt64(status.LongValue);
            status.Update(channel, realadresamodulu, 10);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(status.LongValue << 16));
            status.Update(channel, realadresamodulu, 11);
            // Register 11 is shown as read, under the label whose tooltip reads "Eeprom writes".
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(status.LongValue);                   
        }
        #endregion
        #region Menustrip
        //Main Toolstripmenuitem

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which stops polling and removes the shared entries.
            Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The chart window is opened without any module or channel data from this form.
            graph_demo.FormGraph frm = new graph_demo.FormGraph();
            frm.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // LbModul.Text is "Module id:" only after readmodule saw the expected id; otherwise
            // the designer's "Module:" is passed.
            FormRegisterList frm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            frm.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same register-list window as the create entry, differing only in the final flag.
            FormRegisterList frm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            frm.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }
        #endregion
        #region RelayOnButtonClick
        /// <summary>
        /// Both picture boxes sit at the same location, and swapping their visibility makes one
        /// button that toggles between compact and full width. Service mode also brings back
        /// initialization at 515 high.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;

            ChangeFormSize(625, 300);

            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = true;
                ChangeFormSize(625, 515);                
            }
        }
        /// <summary>
        /// Sets the same compact size as ChangeFormSize(310, 300), pinning minimum, maximum and
        /// current size.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            MinimumSize = new Size(310 + FormMain.BorderWidth, 300);
            MaximumSize = new Size(310 + FormMain.BorderWidth, 300);
            Size = new Size(310 + FormMain.BorderWidth, 300);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            if (FormMain.programuser == "service")
            {
                GbInitialization.Visible = false;
            }

            
        }
        /// <summary>
        /// Each relay button toggles its own bit of register 4 (relay n is bit n - 1); the green
        /// colour follows only on the next timer tick, from cached register 5.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000001);
        }
        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000002);
        }
        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000004);
        }
        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000008);
        }
        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000010);
        }
        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000020);
        }
        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000040);
        }
        private void BtRelay8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000080);
        }

        #endregion
        #region Cbbox komboboxy
        //Obsluha comboboxu
        //poslatba změny do mudulu - komboboxy
        private void TbOfflineActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Offline action for relay 1, written as two round trips: enable bit in register 5 and
            // state bit in register 6. None clears both, Relay On sets both, Relay Off sets the
            // enable bit and clears the state bit. Handlers for relays 2 to 12 follow the same
            // rule, passing their own bit as both mask and value, for example relay 5 uses 0x10
            // and 16.
            if (allowwrite)
            {
                if (TbOfflineActionRelay1.Text == "None")
                {
                    // If the first round trip fails, SetMaskValue shows its box, and the second
                    // write is still attempted.
                    SetMaskValue(0x01, 0, 5);
                    SetMaskValue(0x01, 0, 6);
                }
                if (TbOfflineActionRelay1.Text == "Relay On")
                {
                    SetMaskValue(0x01, 1, 5);
                    SetMaskValue(0x01, 1, 6);
                }
                if (TbOfflineActionRelay1.Text == "Relay Off")
                {
                    SetMaskValue(0x01, 1, 5);
                    SetMaskValue(0x01, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay2.Text == "None")
                {
                    SetMaskValue(0x02, 0, 5);
                    SetMaskValue(0x02, 0, 6);
                }
                if (TbOfflineActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(0x02, 2, 5);
                    SetMaskValue(0x02, 2, 6);
                }
                if (TbOfflineActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(0x02, 2, 5);
                    SetMaskValue(0x02, 0, 6);
                }
            }
        }
        private void TbOfflineActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay3.Text == "None")
                {
                    SetMaskValue(0x04, 0, 5);
                    SetMaskValue(0x04, 0, 6);
                }
                if (TbOfflineActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(0x04, 4, 5);
                    SetMaskValue(0x04, 4, 6);
                }
                if (TbOfflineActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(0x04, 4, 5);
                    SetMaskValue(0x04, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay4.Text == "None")
                {
                    SetMaskValue(0x08, 0, 5);
                    SetMaskValue(0x08, 0, 6);
                }
                if (TbOfflineActionRelay4.Text == "Relay On")
                {
                    SetMaskValue(0x08, 8, 5);
                    SetMaskValue(0x08, 8, 6);
                }
                if (TbOfflineActionRelay4.Text == "Relay Off")
                {
                    SetMaskValue(0x08, 8, 5);
                    SetMaskValue(0x08, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay5.Text == "None")
                {
                    SetMaskValue(0x10, 0, 5);
                    SetMaskValue(0x10, 0, 6);
                }
                if (TbOfflineActionRelay5.Text == "Relay On")
                {
                    SetMaskValue(0x10, 16, 5);
                    SetMaskValue(0x10, 16, 6);
                }
                if (TbOfflineActionRelay5.Text == "Relay Off")
                {
                    SetMaskValue(0x10, 16, 5);
                    SetMaskValue(0x10, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay6.Text == "None")
                {
                    SetMaskValue(0x20, 0, 5);
                    SetMaskValue(0x20, 0, 6);
                }
                if (TbOfflineActionRelay6.Text == "Relay On")
                {
                    SetMaskValue(0x20, 32, 5);
                    SetMaskValue(0x20, 32, 6);
                }
                if (TbOfflineActionRelay6.Text == "Relay Off")
                {
                    SetMaskValue(0x20, 32, 5);
                    SetMaskValue(0x20, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay7.Text == "None")
                {
                    SetMaskValue(0x40, 0, 5);
                    SetMaskValue(0x40, 0, 6);
                }
                if (TbOfflineActionRelay7.Text == "Relay On")
                {
                    SetMaskValue(0x40, 64, 5);
                    SetMaskValue(0x40, 64, 6);
                }
                if (TbOfflineActionRelay7.Text == "Relay Off")
                {
                    SetMaskValue(0x40, 64, 5);
                    SetMaskValue(0x40, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay8.Text == "None")
                {
                    SetMaskValue(0x80, 0, 5);
                    SetMaskValue(0x80, 0, 6);
                }
                if (TbOfflineActionRelay8.Text == "Relay On")
                {
                    SetMaskValue(0x80, 128, 5);
                    SetMaskValue(0x80, 128, 6);
                }
                if (TbOfflineActionRelay8.Text == "Relay Off")
                {
                    SetMaskValue(0x80, 128, 5);
                    SetMaskValue(0x80, 0, 6);
                }
            }
        }
        private void TbStartActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Start action for relay 1: enable bit in register 8 and state bit in register 9. None
            // clears only the enable bit and leaves the state bit; readnastaveni shows None
            // whenever the enable bit is clear. Relays 2 to 12 repeat this with their own bit.
            if (allowwrite)
            {
                if (TbStartActionRelay1.Text == "None")
                {
                    SetMaskValue(0x01, 0, 8);
                }
                if (TbStartActionRelay1.Text == "Relay On")
                {
                    SetMaskValue(0x01, 1, 8);
                    SetMaskValue(0x01, 1, 9);
                }
                if (TbStartActionRelay1.Text == "Relay Off")
                {
                    SetMaskValue(0x01, 1, 8);
                    SetMaskValue(0x01, 0, 9);
                }
            }
        }
        private void TbStartActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay2.Text == "None")
                {
                    SetMaskValue(0x02, 0, 8);
                }
                if (TbStartActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(0x02, 2, 8);
                    SetMaskValue(0x02, 2, 9);
                }
                if (TbStartActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(0x02, 2, 8);
                    SetMaskValue(0x02, 0, 9);
                }
            }
        }
        private void TbStartActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay3.Text == "None")
                {
                    SetMaskValue(0x04, 0, 8);
                }
                if (TbStartActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(0x04, 4, 8);
                    SetMaskValue(0x04, 4, 9);
                }
                if (TbStartActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(0x04, 4, 8);
                    SetMaskValue(0x04, 0, 9);
                }
            }
        }
        private void TbStartActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay4.Text == "None")
                {
                    SetMaskValue(0x08, 0, 8);
                }
                if (TbStartActionRelay4.Text == "Relay On")
                {
                    SetMaskValue(0x08, 8, 8);
                    SetMaskValue(0x08, 8, 9);
                }
                if (TbStartActionRelay4.Text == "Relay Off")
                {
                    SetMaskValue(0x08, 8, 8);
                    SetMaskValue(0x08, 0, 9);
                }
            }
        }
        private void TbStartActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay5.Text == "None")
                {
                    SetMaskValue(0x10, 0, 8);
                }
                if (TbStartActionRelay5.Text == "Relay On")
                {
                    SetMaskValue(0x10, 16, 8);
                    SetMaskValue(0x10, 16, 9);
                }
                if (TbStartActionRelay5.Text == "Relay Off")
                {
                    SetMaskValue(0x10, 16, 8);
                    SetMaskValue(0x10, 0, 9);
                }
            }
        }
        private void TbStartActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay6.Text == "None")
                {
                    SetMaskValue(0x20, 0, 8);
                }
                if (TbStartActionRelay6.Text == "Relay On")
                {
                    SetMaskValue(0x20, 32, 8);
                    SetMaskValue(0x20, 32, 9);
                }
                if (TbStartActionRelay6.Text == "Relay Off")
                {
                    SetMaskValue(0x20, 32, 8);
                    SetMaskValue(0x20, 0, 9);
                }
            }
        }
        private void TbStartActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay7.Text == "None")
                {
                    SetMaskValue(0x40, 0, 8);
                }
                if (TbStartActionRelay7.Text == "Relay On")
                {
                    SetMaskValue(0x40, 64, 8);
                    SetMaskValue(0x40, 64, 9);
                }
                if (TbStartActionRelay7.Text == "Relay Off")
                {
                    SetMaskValue(0x40, 64, 8);
                    SetMaskValue(0x40, 0, 9);
                }
            }
        }
        private void TbStartActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay8.Text == "None")
                {
                    SetMaskValue(0x80, 0, 8);
                }
                if (TbStartActionRelay8.Text == "Relay On")
                {
                    SetMaskValue(0x80, 128, 8);
                    SetMaskValue(0x80, 128, 9);
                }
                if (TbStartActionRelay8.Text == "Relay Off")
                {
                    SetMaskValue(0x80, 128, 8);
                    SetMaskValue(0x80, 0, 9);
                }
            }
        }
        /// <summary>
        /// Accepts 1 to 255 and writes it into the low byte of register 3, keeping the baud code in
        /// the high byte. Example: "7" gives SetMaskValue(0xFF, 7, 3); "300" fails the range test
        /// and non-numeric text throws in Convert.ToInt16, and both restore lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 ||
                        Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        // The range test has already limited the value to 1 to 255, so the UInt16
                        // cast keeps it unchanged.
                        UInt16 temp = (UInt16)Convert.ToInt16(CbNewAddress.Text);

                        SetMaskValue(0xFF, temp, 3);

                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Saves the text on focus so a rejected edit can be undone.
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Return commits the typed address with the same rule as the selection handler, but
        /// without the allowwrite gate.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 ||
                        Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 temp = (UInt16)Convert.ToInt16(CbNewAddress.Text);

                        SetMaskValue(0xFF, temp, 3);

                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the box writes whenever the text is valid, including an unchanged address; this
        /// handler also ignores allowwrite.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ||
                    Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 temp = (UInt16)Convert.ToInt16(CbNewAddress.Text);

                    SetMaskValue(0xFF, temp, 3);

                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maps the chosen rate to codes 10 to 17 and places the code in the high byte of register
        /// 3. Example: "9600" gives 13, so 13 &lt;&lt; 8 = 0x0D00 is written with mask 0xFF00 and
        /// the address byte stays. The list only offers these eight texts; any other text would
        /// leave br at its previous value.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;

                UInt16 newbv = (UInt16)((br) << 8);

                SetMaskValue(0xFF00, newbv, 3);

                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        #endregion
        #region Funkce
        /// <summary>
        /// Pinning minimum, maximum and current size to one value stops the user from resizing;
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }
        #endregion

        private void TbOfflineActionRelayTime_Enter(object sender, EventArgs e)
        {
            // Saves the time text so a rejected entry can be restored.
            lastvalue = TbOfflineActionRelayTime.Text;
        }

        /// <summary>
        /// Return commits the offline time into the low byte of register 7. Values below 256 pass
        /// the first test. Example: "12" writes 12. "-1" passes the test, but Convert.ToUInt16
        /// throws on it, so the catch restores lastvalue; "300" is restored directly.
        /// </summary>
        private void TbOfflineActionRelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 0x0100)
                    {
                        SetMaskValue(0xFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 7);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Relay 9 toggles bit 0x100 of register 4; relays 10 to 12 continue with 0x200, 0x400 and
        /// 0x800.
        /// </summary>
        private void BtRelay9_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000100);
        }

        private void BtRelay10_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000200);
        }

        private void BtRelay11_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000400);
        }

        private void BtRelay12_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x00000800);
        }

        /// <summary>
        /// Relays 9 to 12 use the same offline rule with masks 0x100 to 0x800, matching the bits
        /// that readnastaveni decodes.
        /// </summary>
        private void TbOfflineActionRelay9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay9.Text == "None")
                {
                    SetMaskValue(0x0100, 0, 5);
                    SetMaskValue(0x0100, 0, 6);
                }
                if (TbOfflineActionRelay9.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 256, 5);
                    SetMaskValue(0x0100, 256, 6);
                }
                if (TbOfflineActionRelay9.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 256, 5);
                    SetMaskValue(0x0100, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay10.Text == "None")
                {
                    SetMaskValue(0x200, 0, 5);
                    SetMaskValue(0x200, 0, 6);
                }
                if (TbOfflineActionRelay10.Text == "Relay On")
                {
                    SetMaskValue(0x200, 512, 5);
                    SetMaskValue(0x200, 512, 6);
                }
                if (TbOfflineActionRelay10.Text == "Relay Off")
                {
                    SetMaskValue(0x200, 512, 5);
                    SetMaskValue(0x200, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay11.Text == "None")
                {
                    SetMaskValue(0x400, 0, 5);
                    SetMaskValue(0x400, 0, 6);
                }
                if (TbOfflineActionRelay11.Text == "Relay On")
                {
                    SetMaskValue(0x400, 1024, 5);
                    SetMaskValue(0x400, 1024, 6);
                }
                if (TbOfflineActionRelay11.Text == "Relay Off")
                {
                    SetMaskValue(0x400, 1024, 5);
                    SetMaskValue(0x400, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay12.Text == "None")
                {
                    SetMaskValue(0x800, 0, 5);
                    SetMaskValue(0x800, 0, 6);
                }
                if (TbOfflineActionRelay12.Text == "Relay On")
                {
                    SetMaskValue(0x800, 2048, 5);
                    SetMaskValue(0x800, 2048, 6);
                }
                if (TbOfflineActionRelay12.Text == "Relay Off")
                {
                    SetMaskValue(0x800, 2048, 5);
                    SetMaskValue(0x800, 0, 6);
                }
            }
        }

        /// <summary>
        /// Relays 9 to 12 use the same start-action rule with masks 0x100 to 0x800 in registers 8
        /// and 9.
        /// </summary>
        private void TbStartActionRelay9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay9.Text == "None")
                {
                    SetMaskValue(0x0100, 0x000, 8);
                }
                if (TbStartActionRelay9.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 0x0100, 8);
                    SetMaskValue(0x0100, 0x0100, 9);
                }
                if (TbStartActionRelay9.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 0x0100, 8);
                    SetMaskValue(0x0100, 0x0000, 9);
                }
            }
        }

        private void TbStartActionRelay10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay10.Text == "None")
                {
                    SetMaskValue(0x0200, 0, 8);
                }
                if (TbStartActionRelay10.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 512, 8);
                    SetMaskValue(0x0200, 512, 9);
                }
                if (TbStartActionRelay10.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 512, 8);
                    SetMaskValue(0x0200, 0, 9);
                }
            }
        }

        private void TbStartActionRelay11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay11.Text == "None")
                {
                    SetMaskValue(0x0400, 0, 8);
                }
                if (TbStartActionRelay11.Text == "Relay On")
                {
                    SetMaskValue(0x0400, 1024, 8);
                    SetMaskValue(0x0400, 1024, 9);
                }
                if (TbStartActionRelay11.Text == "Relay Off")
                {
                    SetMaskValue(0x0400, 1024, 8);
                    SetMaskValue(0x0400, 0, 9);
                }
            }
        }

        private void TbStartActionRelay12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay12.Text == "None")
                {
                    SetMaskValue(0x0800, 0, 8);
                }
                if (TbStartActionRelay12.Text == "Relay On")
                {
                    SetMaskValue(0x0800, 2048, 8);
                    SetMaskValue(0x0800, 2048, 9);
                }
                if (TbStartActionRelay12.Text == "Relay Off")
                {
                    SetMaskValue(0x0800, 2048, 8);
                    SetMaskValue(0x0800, 0, 9);
                }
            }
        }
        /// <summary>
        /// Leaving the time box writes with the same rule as Return, even when the value is
        /// unchanged, and ignores allowwrite.
        /// </summary>
        private void TbOfflineActionRelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 0x0100)
                {
                    SetMaskValue(0xFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 7);
                    lastvalue = TbOfflineActionRelayTime.Text;
                }
                else
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                TbOfflineActionRelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Picking a listed time writes it at once; readnastaveni setting the text while allowwrite
        /// is false writes nothing.
        /// </summary>
        private void TbOfflineActionRelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 0x0100)
                    {
                        SetMaskValue(0xFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 7);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }


        /// <summary>
        /// Reads one cached register from FormMain.Blocks[channel]. Each block is an Int64 table:
        /// row 0 holds address, first register, register count and error flag; row 1 holds the
        /// values, row 2 the entries shown as text. The first block matching both address and
        /// register range wins.
        /// </summary>
        private class Register
        {
            int channel;
            int adress;
            int register;
            Int64 longvalue;
            string stringvalue;
            int errorvalue;
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // With no matching block the fields keep their defaults, so LongValue is 0 and
                // ErrorValue is 0, which the timer shows as connected.
                foreach (Int64[,] Data in FormMain.Blocks[this.channel])
                {
                    if (Data[0, 0] == Convert.ToInt64(adress))
                    {
                        // Bounds exclude first + count, one more than a count-long block holds.
                        if ((Data[0, 1] <= register) && (register < (Data[0, 2] + Data[0, 1])))
                        {
                            // The register's position is its offset in the block. Example: a block
                            // starting at register 2 returns Data[1, 3] for register 5.
                            longvalue = Data[1, register - Data[0, 1]];
                            stringvalue = Convert.ToString(Data[2, register - Data[0, 1]]);
                            errorvalue = Convert.ToInt32(Data[0, 3]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Same lookup as the constructor, but it uses the channel argument without storing it.
            /// When nothing matches, the previous values are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {

                this.adress = adress;
                this.register = register;

                foreach (Int64[,] Data in FormMain.Blocks[channel])
                {
                    if (Data[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((Data[0, 1] <= register) && (register < (Data[0, 2] + Data[0, 1])))
                        {

                            longvalue = Data[1, register - Data[0, 1]];
                            stringvalue = Convert.ToString(Data[2, register - Data[0, 1]]);
                            errorvalue = Convert.ToInt32(Data[0, 3]);
                            return;
                        }
                    }
                }
            }
            public Int64 LongValue
            {
                get { return longvalue; }
            }
            public string StringValue
            {
                get { return stringvalue; }
            }
            public int ErrorValue
            {
                get { return errorvalue; }
            }
        }
        /// <summary>
        /// Writes to and removes from the shared FormMain.FormResume tables, matching an entry by
        /// the channel and address strings in its row 0.
        /// </summary>
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {

            }
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                // Only the first entry with matching channel and address is changed; row 2, column
                // statusindex, receives the text.
                foreach (string[,] Data in FormMain.FormResume)
                {
                    if (Data[0, 0] == channel.ToString())
                    {
                        if (Data[0, 1] == adress.ToString())
                        {
                            Data[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;

                this.channel = channel;

                foreach (string[,] Data in FormMain.FormResume)
                {
                    if (Data[0, 0] == channel.ToString())
                    {
                        if (Data[0, 1] == adress.ToString())
                        {

                            // The method returns right after removing, so the loop never moves on
                            // over the changed collection; only one matching entry is removed per
                            // call.
                            FormMain.FormResume.Remove(Data);

                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the text stored by the last Update call on this instance, or null if Update
            /// was never called.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }

        #region Designer
        /// <summary>
        /// components owns ReadingTimer and toolTip1, both created with this.components, so
        /// disposing it stops and frees them.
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
        /// Builds the layout and wires every handler above. The offline, start and initialization
        /// groups start hidden until readusermode shows them. ReadingTimer starts disabled with no
        /// Interval set, so it ticks at the WinForms default of 100 ms once Load enables it.
        /// KeyPreview is set for the function keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_8105_fw_0104));
            this.GbStartAction = new System.Windows.Forms.GroupBox();
            this.TbStartActionRelay12 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay11 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay9 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay10 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TbStartActionRelay8 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TbStartActionRelay4 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TbStartActionRelay7 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TbStartActionRelay3 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay5 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay1 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay6 = new System.Windows.Forms.ComboBox();
            this.TbStartActionRelay2 = new System.Windows.Forms.ComboBox();
            this.LbStartActionRelay8 = new System.Windows.Forms.Label();
            this.LbStartActionRelay4 = new System.Windows.Forms.Label();
            this.LbStartActionRelay5 = new System.Windows.Forms.Label();
            this.LbStartActionRelay7 = new System.Windows.Forms.Label();
            this.LbStartActionRelay1 = new System.Windows.Forms.Label();
            this.LbStartActionRelay6 = new System.Windows.Forms.Label();
            this.LbStartActionRelay3 = new System.Windows.Forms.Label();
            this.LbStartActionRelay2 = new System.Windows.Forms.Label();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.LbModul = new System.Windows.Forms.Label();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.GbOfflineAction = new System.Windows.Forms.GroupBox();
            this.TbOfflineActionRelay12 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay11 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay9 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay10 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelayTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelayTime = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelay8 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelay4 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay7 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay3 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay5 = new System.Windows.Forms.ComboBox();
            this.TbOfflineActionRelay1 = new System.Windows.Forms.ComboBox();
            this.LbOfflineActionRelay8 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay4 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay7 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay3 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay6 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay2 = new System.Windows.Forms.Label();
            this.LbOfflineActionRelay5 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelay6 = new System.Windows.Forms.ComboBox();
            this.LbOfflineActionRealay1 = new System.Windows.Forms.Label();
            this.TbOfflineActionRelay2 = new System.Windows.Forms.ComboBox();
            this.GbDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.BtRelay10 = new System.Windows.Forms.Button();
            this.BtRelay9 = new System.Windows.Forms.Button();
            this.BtRelay11 = new System.Windows.Forms.Button();
            this.BtRelay12 = new System.Windows.Forms.Button();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.LbRelay8 = new System.Windows.Forms.Label();
            this.LbRelay4 = new System.Windows.Forms.Label();
            this.LbRelay7 = new System.Windows.Forms.Label();
            this.LbRelay3 = new System.Windows.Forms.Label();
            this.LbRelay6 = new System.Windows.Forms.Label();
            this.LbRelay2 = new System.Windows.Forms.Label();
            this.LbRelay5 = new System.Windows.Forms.Label();
            this.LbRelay1 = new System.Windows.Forms.Label();
            this.BtRelay6 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay5 = new System.Windows.Forms.Button();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.BtRelay7 = new System.Windows.Forms.Button();
            this.BtRelay8 = new System.Windows.Forms.Button();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.BtRelay4 = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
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
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.GbStartAction.SuspendLayout();
            this.GbSettings.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.GbOfflineAction.SuspendLayout();
            this.GbDigitalOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbStartAction
            // 
            this.GbStartAction.Controls.Add(this.TbStartActionRelay12);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay11);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay9);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay10);
            this.GbStartAction.Controls.Add(this.label9);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay8);
            this.GbStartAction.Controls.Add(this.label10);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay4);
            this.GbStartAction.Controls.Add(this.label11);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay7);
            this.GbStartAction.Controls.Add(this.label12);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay3);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay5);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay1);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay6);
            this.GbStartAction.Controls.Add(this.TbStartActionRelay2);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay8);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay4);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay5);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay7);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay1);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay6);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay3);
            this.GbStartAction.Controls.Add(this.LbStartActionRelay2);
            this.GbStartAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbStartAction.Location = new System.Drawing.Point(471, 27);
            this.GbStartAction.Name = "GbStartAction";
            this.GbStartAction.Size = new System.Drawing.Size(150, 295);
            this.GbStartAction.TabIndex = 4;
            this.GbStartAction.TabStop = false;
            this.GbStartAction.Text = "Start action";
            this.GbStartAction.Visible = false;
            // 
            // TbStartActionRelay12
            // 
            this.TbStartActionRelay12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay12.FormattingEnabled = true;
            this.TbStartActionRelay12.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay12.Location = new System.Drawing.Point(74, 247);
            this.TbStartActionRelay12.Name = "TbStartActionRelay12";
            this.TbStartActionRelay12.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay12.TabIndex = 63;
            this.TbStartActionRelay12.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay12_SelectedIndexChanged);
            // 
            // TbStartActionRelay11
            // 
            this.TbStartActionRelay11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay11.FormattingEnabled = true;
            this.TbStartActionRelay11.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay11.Location = new System.Drawing.Point(74, 226);
            this.TbStartActionRelay11.Name = "TbStartActionRelay11";
            this.TbStartActionRelay11.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay11.TabIndex = 62;
            this.TbStartActionRelay11.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay11_SelectedIndexChanged);
            // 
            // TbStartActionRelay9
            // 
            this.TbStartActionRelay9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay9.FormattingEnabled = true;
            this.TbStartActionRelay9.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay9.Location = new System.Drawing.Point(74, 184);
            this.TbStartActionRelay9.Name = "TbStartActionRelay9";
            this.TbStartActionRelay9.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay9.TabIndex = 60;
            this.TbStartActionRelay9.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay9_SelectedIndexChanged);
            // 
            // TbStartActionRelay10
            // 
            this.TbStartActionRelay10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay10.FormattingEnabled = true;
            this.TbStartActionRelay10.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay10.Location = new System.Drawing.Point(74, 205);
            this.TbStartActionRelay10.Name = "TbStartActionRelay10";
            this.TbStartActionRelay10.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay10.TabIndex = 61;
            this.TbStartActionRelay10.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay10_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(6, 250);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 13);
            this.label9.TabIndex = 58;
            this.label9.Text = "Relay12";
            // 
            // TbStartActionRelay8
            // 
            this.TbStartActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay8.FormattingEnabled = true;
            this.TbStartActionRelay8.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay8.Location = new System.Drawing.Point(74, 163);
            this.TbStartActionRelay8.Name = "TbStartActionRelay8";
            this.TbStartActionRelay8.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay8.TabIndex = 46;
            this.TbStartActionRelay8.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay8_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(6, 229);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 13);
            this.label10.TabIndex = 59;
            this.label10.Text = "Relay11";
            // 
            // TbStartActionRelay4
            // 
            this.TbStartActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay4.FormattingEnabled = true;
            this.TbStartActionRelay4.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay4.Location = new System.Drawing.Point(74, 79);
            this.TbStartActionRelay4.Name = "TbStartActionRelay4";
            this.TbStartActionRelay4.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay4.TabIndex = 42;
            this.TbStartActionRelay4.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay4_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new System.Drawing.Point(6, 208);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 13);
            this.label11.TabIndex = 56;
            this.label11.Text = "Relay10";
            // 
            // TbStartActionRelay7
            // 
            this.TbStartActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay7.FormattingEnabled = true;
            this.TbStartActionRelay7.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay7.Location = new System.Drawing.Point(74, 142);
            this.TbStartActionRelay7.Name = "TbStartActionRelay7";
            this.TbStartActionRelay7.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay7.TabIndex = 45;
            this.TbStartActionRelay7.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay7_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(6, 187);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 13);
            this.label12.TabIndex = 57;
            this.label12.Text = "Relay9";
            // 
            // TbStartActionRelay3
            // 
            this.TbStartActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay3.FormattingEnabled = true;
            this.TbStartActionRelay3.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay3.Location = new System.Drawing.Point(74, 58);
            this.TbStartActionRelay3.Name = "TbStartActionRelay3";
            this.TbStartActionRelay3.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay3.TabIndex = 41;
            this.TbStartActionRelay3.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay3_SelectedIndexChanged);
            // 
            // TbStartActionRelay5
            // 
            this.TbStartActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay5.FormattingEnabled = true;
            this.TbStartActionRelay5.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay5.Location = new System.Drawing.Point(74, 100);
            this.TbStartActionRelay5.Name = "TbStartActionRelay5";
            this.TbStartActionRelay5.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay5.TabIndex = 43;
            this.TbStartActionRelay5.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay5_SelectedIndexChanged);
            // 
            // TbStartActionRelay1
            // 
            this.TbStartActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay1.FormattingEnabled = true;
            this.TbStartActionRelay1.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay1.Location = new System.Drawing.Point(74, 16);
            this.TbStartActionRelay1.Name = "TbStartActionRelay1";
            this.TbStartActionRelay1.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay1.TabIndex = 39;
            this.TbStartActionRelay1.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay1_SelectedIndexChanged);
            // 
            // TbStartActionRelay6
            // 
            this.TbStartActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay6.FormattingEnabled = true;
            this.TbStartActionRelay6.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay6.Location = new System.Drawing.Point(74, 121);
            this.TbStartActionRelay6.Name = "TbStartActionRelay6";
            this.TbStartActionRelay6.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay6.TabIndex = 44;
            this.TbStartActionRelay6.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay6_SelectedIndexChanged);
            // 
            // TbStartActionRelay2
            // 
            this.TbStartActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbStartActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbStartActionRelay2.FormattingEnabled = true;
            this.TbStartActionRelay2.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbStartActionRelay2.Location = new System.Drawing.Point(74, 37);
            this.TbStartActionRelay2.Name = "TbStartActionRelay2";
            this.TbStartActionRelay2.Size = new System.Drawing.Size(70, 21);
            this.TbStartActionRelay2.TabIndex = 40;
            this.TbStartActionRelay2.SelectedIndexChanged += new System.EventHandler(this.TbStartActionRelay2_SelectedIndexChanged);
            // 
            // LbStartActionRelay8
            // 
            this.LbStartActionRelay8.AutoSize = true;
            this.LbStartActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbStartActionRelay8.Name = "LbStartActionRelay8";
            this.LbStartActionRelay8.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay8.TabIndex = 0;
            this.LbStartActionRelay8.Text = "Relay 8";
            // 
            // LbStartActionRelay4
            // 
            this.LbStartActionRelay4.AutoSize = true;
            this.LbStartActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbStartActionRelay4.Name = "LbStartActionRelay4";
            this.LbStartActionRelay4.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay4.TabIndex = 0;
            this.LbStartActionRelay4.Text = "Relay 4";
            // 
            // LbStartActionRelay5
            // 
            this.LbStartActionRelay5.AutoSize = true;
            this.LbStartActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbStartActionRelay5.Name = "LbStartActionRelay5";
            this.LbStartActionRelay5.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay5.TabIndex = 0;
            this.LbStartActionRelay5.Text = "Relay 5";
            // 
            // LbStartActionRelay7
            // 
            this.LbStartActionRelay7.AutoSize = true;
            this.LbStartActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbStartActionRelay7.Name = "LbStartActionRelay7";
            this.LbStartActionRelay7.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay7.TabIndex = 0;
            this.LbStartActionRelay7.Text = "Relay 7";
            // 
            // LbStartActionRelay1
            // 
            this.LbStartActionRelay1.AutoSize = true;
            this.LbStartActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay1.Location = new System.Drawing.Point(6, 19);
            this.LbStartActionRelay1.Name = "LbStartActionRelay1";
            this.LbStartActionRelay1.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay1.TabIndex = 0;
            this.LbStartActionRelay1.Text = "Relay 1";
            // 
            // LbStartActionRelay6
            // 
            this.LbStartActionRelay6.AutoSize = true;
            this.LbStartActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbStartActionRelay6.Name = "LbStartActionRelay6";
            this.LbStartActionRelay6.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay6.TabIndex = 0;
            this.LbStartActionRelay6.Text = "Relay 6";
            // 
            // LbStartActionRelay3
            // 
            this.LbStartActionRelay3.AutoSize = true;
            this.LbStartActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbStartActionRelay3.Name = "LbStartActionRelay3";
            this.LbStartActionRelay3.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay3.TabIndex = 0;
            this.LbStartActionRelay3.Text = "Relay 3";
            // 
            // LbStartActionRelay2
            // 
            this.LbStartActionRelay2.AutoSize = true;
            this.LbStartActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbStartActionRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbStartActionRelay2.Name = "LbStartActionRelay2";
            this.LbStartActionRelay2.Size = new System.Drawing.Size(43, 13);
            this.LbStartActionRelay2.TabIndex = 0;
            this.LbStartActionRelay2.Text = "Relay 2";
            // 
            // GbSettings
            // 
            this.GbSettings.Controls.Add(this.TbAddress);
            this.GbSettings.Controls.Add(this.TbFirmwareHex);
            this.GbSettings.Controls.Add(this.TbModulHexa);
            this.GbSettings.Controls.Add(this.BtWriteAllToEeprom);
            this.GbSettings.Controls.Add(this.LbModul);
            this.GbSettings.Controls.Add(this.CbBaudrate);
            this.GbSettings.Controls.Add(this.LbAddress);
            this.GbSettings.Controls.Add(this.LbBaudrate);
            this.GbSettings.Controls.Add(this.LbFirmware);
            this.GbSettings.Controls.Add(this.CbNewAddress);
            this.GbSettings.Controls.Add(this.LbNewAddress);
            this.GbSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbSettings.Location = new System.Drawing.Point(3, 27);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(150, 210);
            this.GbSettings.TabIndex = 2;
            this.GbSettings.TabStop = false;
            this.GbSettings.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Location = new System.Drawing.Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(69, 21);
            this.TbAddress.TabIndex = 151;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
            this.TbFirmwareHex.TabIndex = 150;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
            this.TbModulHexa.TabIndex = 149;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 28;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbModul.Location = new System.Drawing.Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(45, 13);
            this.LbModul.TabIndex = 0;
            this.LbModul.Text = "Module:";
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
            this.CbBaudrate.TabIndex = 27;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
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
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(49, 13);
            this.LbFirmware.TabIndex = 0;
            this.LbFirmware.Text = "Firmware";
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
            this.CbNewAddress.Location = new System.Drawing.Point(75, 82);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(69, 21);
            this.CbNewAddress.TabIndex = 26;
            this.CbNewAddress.Text = "1";
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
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
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(3, 328);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(618, 115);
            this.GbInitialization.TabIndex = 5;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(468, 86);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(144, 23);
            this.BtInitialization.TabIndex = 53;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbInitialization.Location = new System.Drawing.Point(6, 19);
            this.TbInitialization.Multiline = true;
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(456, 90);
            this.TbInitialization.TabIndex = 0;
            // 
            // GbOfflineAction
            // 
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay12);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay11);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay9);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay10);
            this.GbOfflineAction.Controls.Add(this.label5);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelayTime);
            this.GbOfflineAction.Controls.Add(this.label6);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelayTime);
            this.GbOfflineAction.Controls.Add(this.label7);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay8);
            this.GbOfflineAction.Controls.Add(this.label8);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay4);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay7);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay3);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay5);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay1);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay8);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay4);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay7);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay3);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay6);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay2);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRelay5);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay6);
            this.GbOfflineAction.Controls.Add(this.LbOfflineActionRealay1);
            this.GbOfflineAction.Controls.Add(this.TbOfflineActionRelay2);
            this.GbOfflineAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbOfflineAction.Location = new System.Drawing.Point(315, 27);
            this.GbOfflineAction.Name = "GbOfflineAction";
            this.GbOfflineAction.Size = new System.Drawing.Size(150, 295);
            this.GbOfflineAction.TabIndex = 3;
            this.GbOfflineAction.TabStop = false;
            this.GbOfflineAction.Text = "Offline action";
            this.GbOfflineAction.Visible = false;
            // 
            // TbOfflineActionRelay12
            // 
            this.TbOfflineActionRelay12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay12.FormattingEnabled = true;
            this.TbOfflineActionRelay12.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay12.Location = new System.Drawing.Point(74, 247);
            this.TbOfflineActionRelay12.Name = "TbOfflineActionRelay12";
            this.TbOfflineActionRelay12.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay12.TabIndex = 55;
            this.TbOfflineActionRelay12.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay12_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay11
            // 
            this.TbOfflineActionRelay11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay11.FormattingEnabled = true;
            this.TbOfflineActionRelay11.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay11.Location = new System.Drawing.Point(74, 226);
            this.TbOfflineActionRelay11.Name = "TbOfflineActionRelay11";
            this.TbOfflineActionRelay11.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay11.TabIndex = 54;
            this.TbOfflineActionRelay11.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay11_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay9
            // 
            this.TbOfflineActionRelay9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay9.FormattingEnabled = true;
            this.TbOfflineActionRelay9.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay9.Location = new System.Drawing.Point(74, 184);
            this.TbOfflineActionRelay9.Name = "TbOfflineActionRelay9";
            this.TbOfflineActionRelay9.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay9.TabIndex = 52;
            this.TbOfflineActionRelay9.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay9_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay10
            // 
            this.TbOfflineActionRelay10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay10.FormattingEnabled = true;
            this.TbOfflineActionRelay10.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay10.Location = new System.Drawing.Point(74, 205);
            this.TbOfflineActionRelay10.Name = "TbOfflineActionRelay10";
            this.TbOfflineActionRelay10.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay10.TabIndex = 53;
            this.TbOfflineActionRelay10.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay10_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(6, 250);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "Relay12";
            // 
            // LbOfflineActionRelayTime
            // 
            this.LbOfflineActionRelayTime.AutoSize = true;
            this.LbOfflineActionRelayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelayTime.Location = new System.Drawing.Point(6, 272);
            this.LbOfflineActionRelayTime.Name = "LbOfflineActionRelayTime";
            this.LbOfflineActionRelayTime.Size = new System.Drawing.Size(30, 13);
            this.LbOfflineActionRelayTime.TabIndex = 0;
            this.LbOfflineActionRelayTime.Text = "Time";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(6, 229);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Relay11";
            // 
            // TbOfflineActionRelayTime
            // 
            this.TbOfflineActionRelayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelayTime.FormattingEnabled = true;
            this.TbOfflineActionRelayTime.Items.AddRange(new object[] {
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
            this.TbOfflineActionRelayTime.Location = new System.Drawing.Point(74, 269);
            this.TbOfflineActionRelayTime.Name = "TbOfflineActionRelayTime";
            this.TbOfflineActionRelayTime.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelayTime.TabIndex = 38;
            this.TbOfflineActionRelayTime.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelayTime_SelectedIndexChanged);
            this.TbOfflineActionRelayTime.Enter += new System.EventHandler(this.TbOfflineActionRelayTime_Enter);
            this.TbOfflineActionRelayTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOfflineActionRelayTime_KeyDown);
            this.TbOfflineActionRelayTime.Leave += new System.EventHandler(this.TbOfflineActionRelayTime_Leave);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(6, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 48;
            this.label7.Text = "Relay10";
            // 
            // TbOfflineActionRelay8
            // 
            this.TbOfflineActionRelay8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay8.FormattingEnabled = true;
            this.TbOfflineActionRelay8.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay8.Location = new System.Drawing.Point(74, 163);
            this.TbOfflineActionRelay8.Name = "TbOfflineActionRelay8";
            this.TbOfflineActionRelay8.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay8.TabIndex = 37;
            this.TbOfflineActionRelay8.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay8_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(6, 187);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 49;
            this.label8.Text = "Relay9";
            // 
            // TbOfflineActionRelay4
            // 
            this.TbOfflineActionRelay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay4.FormattingEnabled = true;
            this.TbOfflineActionRelay4.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay4.Location = new System.Drawing.Point(74, 79);
            this.TbOfflineActionRelay4.Name = "TbOfflineActionRelay4";
            this.TbOfflineActionRelay4.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay4.TabIndex = 33;
            this.TbOfflineActionRelay4.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay4_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay7
            // 
            this.TbOfflineActionRelay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay7.FormattingEnabled = true;
            this.TbOfflineActionRelay7.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay7.Location = new System.Drawing.Point(74, 142);
            this.TbOfflineActionRelay7.Name = "TbOfflineActionRelay7";
            this.TbOfflineActionRelay7.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay7.TabIndex = 36;
            this.TbOfflineActionRelay7.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay7_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay3
            // 
            this.TbOfflineActionRelay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay3.FormattingEnabled = true;
            this.TbOfflineActionRelay3.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay3.Location = new System.Drawing.Point(74, 58);
            this.TbOfflineActionRelay3.Name = "TbOfflineActionRelay3";
            this.TbOfflineActionRelay3.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay3.TabIndex = 32;
            this.TbOfflineActionRelay3.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay3_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay5
            // 
            this.TbOfflineActionRelay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay5.FormattingEnabled = true;
            this.TbOfflineActionRelay5.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay5.Location = new System.Drawing.Point(74, 100);
            this.TbOfflineActionRelay5.Name = "TbOfflineActionRelay5";
            this.TbOfflineActionRelay5.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay5.TabIndex = 34;
            this.TbOfflineActionRelay5.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay5_SelectedIndexChanged);
            // 
            // TbOfflineActionRelay1
            // 
            this.TbOfflineActionRelay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay1.FormattingEnabled = true;
            this.TbOfflineActionRelay1.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay1.Location = new System.Drawing.Point(74, 16);
            this.TbOfflineActionRelay1.Name = "TbOfflineActionRelay1";
            this.TbOfflineActionRelay1.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay1.TabIndex = 30;
            this.TbOfflineActionRelay1.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay1_SelectedIndexChanged);
            // 
            // LbOfflineActionRelay8
            // 
            this.LbOfflineActionRelay8.AutoSize = true;
            this.LbOfflineActionRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbOfflineActionRelay8.Name = "LbOfflineActionRelay8";
            this.LbOfflineActionRelay8.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay8.TabIndex = 0;
            this.LbOfflineActionRelay8.Text = "Relay 8";
            // 
            // LbOfflineActionRelay4
            // 
            this.LbOfflineActionRelay4.AutoSize = true;
            this.LbOfflineActionRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbOfflineActionRelay4.Name = "LbOfflineActionRelay4";
            this.LbOfflineActionRelay4.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay4.TabIndex = 0;
            this.LbOfflineActionRelay4.Text = "Relay 4";
            // 
            // LbOfflineActionRelay7
            // 
            this.LbOfflineActionRelay7.AutoSize = true;
            this.LbOfflineActionRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbOfflineActionRelay7.Name = "LbOfflineActionRelay7";
            this.LbOfflineActionRelay7.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay7.TabIndex = 0;
            this.LbOfflineActionRelay7.Text = "Relay 7";
            // 
            // LbOfflineActionRelay3
            // 
            this.LbOfflineActionRelay3.AutoSize = true;
            this.LbOfflineActionRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbOfflineActionRelay3.Name = "LbOfflineActionRelay3";
            this.LbOfflineActionRelay3.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay3.TabIndex = 0;
            this.LbOfflineActionRelay3.Text = "Relay 3";
            // 
            // LbOfflineActionRelay6
            // 
            this.LbOfflineActionRelay6.AutoSize = true;
            this.LbOfflineActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbOfflineActionRelay6.Name = "LbOfflineActionRelay6";
            this.LbOfflineActionRelay6.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay6.TabIndex = 0;
            this.LbOfflineActionRelay6.Text = "Relay 6";
            // 
            // LbOfflineActionRelay2
            // 
            this.LbOfflineActionRelay2.AutoSize = true;
            this.LbOfflineActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbOfflineActionRelay2.Name = "LbOfflineActionRelay2";
            this.LbOfflineActionRelay2.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay2.TabIndex = 0;
            this.LbOfflineActionRelay2.Text = "Relay 2";
            // 
            // LbOfflineActionRelay5
            // 
            this.LbOfflineActionRelay5.AutoSize = true;
            this.LbOfflineActionRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbOfflineActionRelay5.Name = "LbOfflineActionRelay5";
            this.LbOfflineActionRelay5.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRelay5.TabIndex = 0;
            this.LbOfflineActionRelay5.Text = "Relay 5";
            // 
            // TbOfflineActionRelay6
            // 
            this.TbOfflineActionRelay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay6.FormattingEnabled = true;
            this.TbOfflineActionRelay6.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay6.Location = new System.Drawing.Point(74, 121);
            this.TbOfflineActionRelay6.Name = "TbOfflineActionRelay6";
            this.TbOfflineActionRelay6.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay6.TabIndex = 35;
            this.TbOfflineActionRelay6.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay6_SelectedIndexChanged);
            // 
            // LbOfflineActionRealay1
            // 
            this.LbOfflineActionRealay1.AutoSize = true;
            this.LbOfflineActionRealay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOfflineActionRealay1.Location = new System.Drawing.Point(6, 19);
            this.LbOfflineActionRealay1.Name = "LbOfflineActionRealay1";
            this.LbOfflineActionRealay1.Size = new System.Drawing.Size(43, 13);
            this.LbOfflineActionRealay1.TabIndex = 0;
            this.LbOfflineActionRealay1.Text = "Relay 1";
            // 
            // TbOfflineActionRelay2
            // 
            this.TbOfflineActionRelay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbOfflineActionRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbOfflineActionRelay2.FormattingEnabled = true;
            this.TbOfflineActionRelay2.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.TbOfflineActionRelay2.Location = new System.Drawing.Point(74, 37);
            this.TbOfflineActionRelay2.Name = "TbOfflineActionRelay2";
            this.TbOfflineActionRelay2.Size = new System.Drawing.Size(70, 21);
            this.TbOfflineActionRelay2.TabIndex = 31;
            this.TbOfflineActionRelay2.SelectedIndexChanged += new System.EventHandler(this.TbOfflineActionRelay2_SelectedIndexChanged);
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.BackColor = System.Drawing.Color.Transparent;
            this.GbDigitalOutputs.Controls.Add(this.label1);
            this.GbDigitalOutputs.Controls.Add(this.label2);
            this.GbDigitalOutputs.Controls.Add(this.label3);
            this.GbDigitalOutputs.Controls.Add(this.label4);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay10);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay9);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay11);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay12);
            this.GbDigitalOutputs.Controls.Add(this.PbMinSize);
            this.GbDigitalOutputs.Controls.Add(this.PbMaxSize);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay8);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay4);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay7);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay3);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay6);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay2);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay5);
            this.GbDigitalOutputs.Controls.Add(this.LbRelay1);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay6);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay2);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay5);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay1);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay7);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay8);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay3);
            this.GbDigitalOutputs.Controls.Add(this.BtRelay4);
            this.GbDigitalOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbDigitalOutputs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GbDigitalOutputs.Location = new System.Drawing.Point(159, 27);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(150, 295);
            this.GbDigitalOutputs.TabIndex = 1;
            this.GbDigitalOutputs.TabStop = false;
            this.GbDigitalOutputs.Text = "Digital outputs";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(6, 250);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "Relay12";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(6, 229);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Relay11";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(6, 208);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "Relay10";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(6, 187);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 45;
            this.label4.Text = "Relay9";
            // 
            // BtRelay10
            // 
            this.BtRelay10.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay10.Location = new System.Drawing.Point(74, 204);
            this.BtRelay10.Name = "BtRelay10";
            this.BtRelay10.Size = new System.Drawing.Size(70, 21);
            this.BtRelay10.TabIndex = 41;
            this.BtRelay10.Text = "Relay 10";
            this.BtRelay10.UseVisualStyleBackColor = true;
            this.BtRelay10.Click += new System.EventHandler(this.BtRelay10_Click);
            // 
            // BtRelay9
            // 
            this.BtRelay9.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay9.Location = new System.Drawing.Point(74, 183);
            this.BtRelay9.Name = "BtRelay9";
            this.BtRelay9.Size = new System.Drawing.Size(70, 21);
            this.BtRelay9.TabIndex = 40;
            this.BtRelay9.Text = "Relay 9";
            this.BtRelay9.UseVisualStyleBackColor = true;
            this.BtRelay9.Click += new System.EventHandler(this.BtRelay9_Click);
            // 
            // BtRelay11
            // 
            this.BtRelay11.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay11.Location = new System.Drawing.Point(74, 225);
            this.BtRelay11.Name = "BtRelay11";
            this.BtRelay11.Size = new System.Drawing.Size(70, 21);
            this.BtRelay11.TabIndex = 42;
            this.BtRelay11.Text = "Relay 11";
            this.BtRelay11.UseVisualStyleBackColor = true;
            this.BtRelay11.Click += new System.EventHandler(this.BtRelay11_Click);
            // 
            // BtRelay12
            // 
            this.BtRelay12.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay12.Location = new System.Drawing.Point(74, 246);
            this.BtRelay12.Name = "BtRelay12";
            this.BtRelay12.Size = new System.Drawing.Size(70, 21);
            this.BtRelay12.TabIndex = 43;
            this.BtRelay12.Text = "Relay 12";
            this.BtRelay12.UseVisualStyleBackColor = true;
            this.BtRelay12.Click += new System.EventHandler(this.BtRelay12_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(127, 269);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 39;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(127, 269);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 38;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // LbRelay8
            // 
            this.LbRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay8.Location = new System.Drawing.Point(6, 166);
            this.LbRelay8.Name = "LbRelay8";
            this.LbRelay8.Size = new System.Drawing.Size(41, 13);
            this.LbRelay8.TabIndex = 20;
            this.LbRelay8.Text = "Relay8";
            // 
            // LbRelay4
            // 
            this.LbRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay4.Location = new System.Drawing.Point(6, 82);
            this.LbRelay4.Name = "LbRelay4";
            this.LbRelay4.Size = new System.Drawing.Size(41, 13);
            this.LbRelay4.TabIndex = 20;
            this.LbRelay4.Text = "Relay4";
            // 
            // LbRelay7
            // 
            this.LbRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay7.Location = new System.Drawing.Point(6, 145);
            this.LbRelay7.Name = "LbRelay7";
            this.LbRelay7.Size = new System.Drawing.Size(41, 13);
            this.LbRelay7.TabIndex = 21;
            this.LbRelay7.Text = "Relay7";
            // 
            // LbRelay3
            // 
            this.LbRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay3.Location = new System.Drawing.Point(6, 61);
            this.LbRelay3.Name = "LbRelay3";
            this.LbRelay3.Size = new System.Drawing.Size(41, 13);
            this.LbRelay3.TabIndex = 21;
            this.LbRelay3.Text = "Relay3";
            // 
            // LbRelay6
            // 
            this.LbRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay6.Location = new System.Drawing.Point(6, 124);
            this.LbRelay6.Name = "LbRelay6";
            this.LbRelay6.Size = new System.Drawing.Size(41, 13);
            this.LbRelay6.TabIndex = 18;
            this.LbRelay6.Text = "Relay6";
            // 
            // LbRelay2
            // 
            this.LbRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay2.Location = new System.Drawing.Point(6, 40);
            this.LbRelay2.Name = "LbRelay2";
            this.LbRelay2.Size = new System.Drawing.Size(41, 13);
            this.LbRelay2.TabIndex = 18;
            this.LbRelay2.Text = "Relay2";
            // 
            // LbRelay5
            // 
            this.LbRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay5.Location = new System.Drawing.Point(6, 103);
            this.LbRelay5.Name = "LbRelay5";
            this.LbRelay5.Size = new System.Drawing.Size(41, 13);
            this.LbRelay5.TabIndex = 19;
            this.LbRelay5.Text = "Relay5";
            // 
            // LbRelay1
            // 
            this.LbRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay1.Location = new System.Drawing.Point(6, 19);
            this.LbRelay1.Name = "LbRelay1";
            this.LbRelay1.Size = new System.Drawing.Size(41, 13);
            this.LbRelay1.TabIndex = 19;
            this.LbRelay1.Text = "Relay1";
            // 
            // BtRelay6
            // 
            this.BtRelay6.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay6.Location = new System.Drawing.Point(74, 120);
            this.BtRelay6.Name = "BtRelay6";
            this.BtRelay6.Size = new System.Drawing.Size(70, 21);
            this.BtRelay6.TabIndex = 15;
            this.BtRelay6.Text = "Relay 6";
            this.BtRelay6.UseVisualStyleBackColor = true;
            this.BtRelay6.Click += new System.EventHandler(this.BtRelay6_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay2.Location = new System.Drawing.Point(74, 36);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(70, 21);
            this.BtRelay2.TabIndex = 11;
            this.BtRelay2.Text = "Relay 2";
            this.BtRelay2.UseVisualStyleBackColor = true;
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay5
            // 
            this.BtRelay5.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay5.Location = new System.Drawing.Point(74, 99);
            this.BtRelay5.Name = "BtRelay5";
            this.BtRelay5.Size = new System.Drawing.Size(70, 21);
            this.BtRelay5.TabIndex = 14;
            this.BtRelay5.Text = "Relay 5";
            this.BtRelay5.UseVisualStyleBackColor = true;
            this.BtRelay5.Click += new System.EventHandler(this.BtRelay5_Click);
            // 
            // BtRelay1
            // 
            this.BtRelay1.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay1.Location = new System.Drawing.Point(74, 15);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(70, 21);
            this.BtRelay1.TabIndex = 10;
            this.BtRelay1.Text = "Relay 1";
            this.BtRelay1.UseVisualStyleBackColor = true;
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // BtRelay7
            // 
            this.BtRelay7.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay7.Location = new System.Drawing.Point(74, 141);
            this.BtRelay7.Name = "BtRelay7";
            this.BtRelay7.Size = new System.Drawing.Size(70, 21);
            this.BtRelay7.TabIndex = 16;
            this.BtRelay7.Text = "Relay 7";
            this.BtRelay7.UseVisualStyleBackColor = true;
            this.BtRelay7.Click += new System.EventHandler(this.BtRelay7_Click);
            // 
            // BtRelay8
            // 
            this.BtRelay8.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay8.Location = new System.Drawing.Point(74, 162);
            this.BtRelay8.Name = "BtRelay8";
            this.BtRelay8.Size = new System.Drawing.Size(70, 21);
            this.BtRelay8.TabIndex = 17;
            this.BtRelay8.Text = "Relay 8";
            this.BtRelay8.UseVisualStyleBackColor = true;
            this.BtRelay8.Click += new System.EventHandler(this.BtRelay8_Click);
            // 
            // BtRelay3
            // 
            this.BtRelay3.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay3.Location = new System.Drawing.Point(74, 57);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(70, 21);
            this.BtRelay3.TabIndex = 12;
            this.BtRelay3.Text = "Relay 3";
            this.BtRelay3.UseVisualStyleBackColor = true;
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay4
            // 
            this.BtRelay4.BackColor = System.Drawing.SystemColors.Control;
            this.BtRelay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtRelay4.Location = new System.Drawing.Point(74, 78);
            this.BtRelay4.Name = "BtRelay4";
            this.BtRelay4.Size = new System.Drawing.Size(70, 21);
            this.BtRelay4.TabIndex = 13;
            this.BtRelay4.Text = "Relay 4";
            this.BtRelay4.UseVisualStyleBackColor = true;
            this.BtRelay4.Click += new System.EventHandler(this.BtRelay4_Click);
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(624, 25);
            this.menuStrip1.TabIndex = 124;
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
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.closeToolStripMenuItem.Text = "Close";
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
            this.toolStripProgressBar1,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 459);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(624, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 125;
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
            this.toolStripProgressBar1.Maximum = 8;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusEEPROMWRITE.Image")));
            this.toolStripStatusEEPROMWRITE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(112, 20);
            this.toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
            this.toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
            this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(70, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            this.toolStripStatusUPTIME.ToolTipText = "Uptime";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // Form_id_8105_fw_0104
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 484);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbStartAction);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbOfflineAction);
            this.Controls.Add(this.GbDigitalOutputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(640, 520);
            this.MinimumSize = new System.Drawing.Size(320, 290);
            this.Name = "Form_id_8105_fw_0104";
            this.Text = "R220 (?)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form210_FormClosed);
            this.Load += new System.EventHandler(this.Form210_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form210_KeyDown);
            this.GbStartAction.ResumeLayout(false);
            this.GbStartAction.PerformLayout();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbOfflineAction.ResumeLayout(false);
            this.GbOfflineAction.PerformLayout();
            this.GbDigitalOutputs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
