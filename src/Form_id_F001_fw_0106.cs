/*
 * Reads and writes the holding registers of one Modbus module over the communication channel
 * picked in FormTransferChannel, and shows the module's settings on the form. The constructor
 * takes the channel index, builds the controls, then creates a ModbusUpdateDriver bound to that
 * channel's serial or TCP channel object. Every read or write first registers a fresh variable at
 * the target register and station realadresamodulu, refreshing the shared fields mStatus,
 * m100Variables and mStatusItem, and then updates or writes that item through the driver. A
 * register's value therefore has to be read straight after its registration, before another call
 * replaces those fields. Readsettings runs the fixed sequence of reads that fills the settings
 * area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Threading;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class Form_id_F001_fw_0106 : Form
    {
        /// <summary>
        /// Register numbers are 1-based: CreateAndRegisterVariable(s) subtract 1 to get the Modbus
        /// starting address, so rfirmwareversion 1000 is requested at address 999.
        /// </summary>
        int rlatchedenable = 3;
        int rvalueofchannelAI1 = 4;
        int rvalueofchannelAO1 = 9;
        int rvalueofchannelAO2 = 10;
        int rfirmwareversion = 1000;
        int rmoduleid = 1001;
        int rstatus = 1002;
        int raddress = 1003;
        int rbaudrate = 1004;
        int rswreset = 1011;
        int rlatchstate = 1102;
        int rrangeforAIchannels1234 = 1103;
        int rrelaycom = 1105;
        int rrelaystate = 1106;

        

        /// <summary>
        /// Port names are taken once, when the form instance is created, so ports that appear later
        /// are not in this array.
        /// </summary>
        string[] ports = System.IO.Ports.SerialPort.GetPortNames();

        /// <summary>
        /// Every CreateAndRegisterVariable(s) call replaces mStatus and mStatusItem, so they always
        /// refer to the register registered most recently.
        /// </summary>
        Int64CommunicationVariable mStatus = null;
        /// <summary>
        /// After CreateAndRegisterVariables, entry i of m100Variables stands for register
        /// startadress + i of the last block.
        /// </summary>
        Int64CommunicationVariable[] m100Variables = null;
        UpdaterItem mStatusItem = null;
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        RuntimeValueAttributes attributes;
        /// <summary>
        /// Readsettings clears this before its reads and sets it again only after all of them have
        /// finished.
        /// </summary>
        bool allowwrite = false;

        /// <summary>
        /// Holds the low byte of the baud-rate register, the code that Readbaudrate translates into
        /// a rate.
        /// </summary>
        int br;
        int channel;
        /// <summary>
        /// realadresamodulu is the station number written into every ModbusHWAddress, so
        /// Convert.ToByte throws OverflowException if it is outside 0..255; readadresamodulu is the
        /// address the module itself reports.
        /// </summary>
        int realadresamodulu;
        int readadresamodulu;
        /// <summary>
        /// Scratch value that SetMaskValue, SetNegativeValue and Readbaudrate each overwrite in
        /// turn.
        /// </summary>
        long longvalue;
        long uptime;
        double doublevalue;
        string lastvalue;

        ModComTool.Calib kalibrator;

        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label LbAOvalueHexa4;
        private System.Windows.Forms.ComboBox CbAOChangeRange2;
        private System.Windows.Forms.ComboBox CbAOChangeRange1;
        private System.Windows.Forms.Label LbAOvalueHexa3;
        private System.Windows.Forms.Label LbAOvalueHexa2;
        private System.Windows.Forms.Label LbAOvalueHexa1;
        private System.Windows.Forms.Label LbAIRange4;
        private System.Windows.Forms.Label LbAIRange3;
        private System.Windows.Forms.Label LbAIRange2;
        private System.Windows.Forms.Label LbAIRange1;
        private System.Windows.Forms.Label LbAIValue4;
        private System.Windows.Forms.Label LbAIValue3;
        private System.Windows.Forms.Label LbAIValue2;
        private System.Windows.Forms.Label LbAIvalue1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button BtWritealleeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox CbLDIState1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CbLDIState2;
        private System.Windows.Forms.Button BtLDI4;
        private System.Windows.Forms.ComboBox CbLDIState3;
        private System.Windows.Forms.Button BtLDI3;
        private System.Windows.Forms.ComboBox CbStartActDO3;
        private System.Windows.Forms.Button BtLDI2;
        private System.Windows.Forms.Button BtZeroLDI4;
        private System.Windows.Forms.ComboBox CbLDIState4;
        private System.Windows.Forms.Button BtLDI1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button BtZeroLDI3;
        private System.Windows.Forms.ComboBox CbOffllineActDO4;
        private System.Windows.Forms.Button BtZeroLDI2;
        private System.Windows.Forms.Button BtZeroLDI1;
        private System.Windows.Forms.ComboBox CbOffllineActDO6;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.ComboBox CbStartActDO7;
        private System.Windows.Forms.ComboBox CbOffllineActDO2;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CbWaitTime;
        private System.Windows.Forms.ComboBox CbStartActDO2;
        private System.Windows.Forms.ComboBox CbOffllineActDO5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox CbOffllineActDO1;
        private System.Windows.Forms.ComboBox CbStartActDO6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CbOffllineActDO7;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox CbOffllineActDO3;
        private System.Windows.Forms.ComboBox CbStartActDO4;
        private System.Windows.Forms.ComboBox CbStartActDO1;
        private System.Windows.Forms.ComboBox CbStartActDO5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox CbAO1;
        private System.Windows.Forms.ComboBox CbAO2;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button BtDI4;
        private System.Windows.Forms.Button BtDI3;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtRelay7;
        private System.Windows.Forms.Button BtRelay6;
        private System.Windows.Forms.Button BtRelay5;
        private System.Windows.Forms.Button BtRelay4;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.ComboBox CbAOChangeRange4;
        private System.Windows.Forms.ComboBox CbAOChangeRange3;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.Button BtAbortInitialzitation;
        private System.Windows.Forms.CheckBox ChbSetAO;
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox Chb20mA;
        private System.Windows.Forms.CheckBox Chb10V;
        private System.Windows.Forms.CheckBox Chb5000Ohm;
        private System.Windows.Forms.CheckBox Chb1600Ohm;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.Button BtLDI6;
        private System.Windows.Forms.ComboBox CbLDIState5;
        private System.Windows.Forms.Button BtLDI5;
        private System.Windows.Forms.Button BtZeroLDI6;
        private System.Windows.Forms.ComboBox CbLDIState6;
        private System.Windows.Forms.Button BtZeroLDI5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button BtDI6;
        private System.Windows.Forms.Button BtDI5;
        private System.Windows.Forms.ToolStripMenuItem sWResetToolStripMenuItem;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The channel index is stored before CreateAndOpenChannelAndDriver runs, because that
        /// method uses it to index FormMain.COMCHANNEL and the channel arrays.
        /// </summary>
        public Form_id_F001_fw_0106(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Firmware register values that Readfirmware accepts as supported; any other value still
        /// gets displayed, but with a warning and a red background.
        /// </summary>
        List<Int32> fwlist = new List<Int32>() { 106 };

        /// <summary>
        /// Read-modify-write of one register: it reads the current value, clears the bits in mask,
        /// then ORs in setvalue. For example, a read of 0x1234 with mask 0x000F and setvalue 0x0005
        /// gives 0x1230 | 0x0005 = 0x1235. setvalue is ORed in without masking, so any of its bits
        /// outside mask also end up set. On a device error it shows a message and writes nothing.
        /// </summary>
        private void SetMaskValue(Int64 mask, UInt16 setvalue, int adress)
        {
            CreateAndRegisterVariable(adress);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            longvalue = mStatus.GetInt64(ValueSelection.InputRegister, out valueAttributes, ValueTransformation.Unsigned);
            // Only the NotAvailableDeviceError flag stops the write here; other quality flags let
            // the write go ahead with the value just read.
            if ((valueAttributes.Quality & RuntimeValueQualities.NotAvailableDeviceError) == RuntimeValueQualities.NotAvailableDeviceError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue = longvalue & ~mask;
                longvalue = longvalue | setvalue;
                mStatus.SetInt64Value(ValueSelection.WriteRegister, longvalue, valueAttributes, ValueTransformation.Unsigned);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles a group of bits in one register. If any bit of mask is set, it clears all of
        /// them; otherwise it sets all of them. For example, a mask of 0x0006 with a read value of
        /// 0x0002 gives 0x0002 &gt; 0, so the result is 0x0000. The same value with mask 0x0008
        /// gives 0x000A. The read, toggle and write all run inside a lock on the form instance.
        /// </summary>
        private void SetNegativeValue(Int64 mask, int register)
        {
            lock (this)
            {
                CreateAndRegisterVariable(register);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes valueAttributes;
                longvalue = mStatus.GetInt64(ValueSelection.InputRegister, out valueAttributes, ValueTransformation.Unsigned);
                if ((valueAttributes.Quality & RuntimeValueQualities.NotAvailableDeviceError) == RuntimeValueQualities.NotAvailableDeviceError)
                {
                    string message = "Set error!";
                    string caption = "Set error!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
                else
                {
                    // The register is read with the Unsigned transformation, so the masked value
                    // is never negative and any set bit gives a result greater than zero.
                    if ((longvalue & mask) > 0)
                    {
                        longvalue = longvalue & ~mask;
                    }
                    else
                    {
                        longvalue = longvalue | mask;
                    }
                    mStatus.SetInt64Value(ValueSelection.WriteRegister, longvalue, valueAttributes, ValueTransformation.Unsigned);
                    mDriver.WriteItem(mStatusItem);
                }
            }
        }

        /// <summary>
        /// Picks the channel object by the type string in FormMain.COMCHANNEL for this channel.
        /// "Serial" uses the serial channel array, while "TCPGate" and "TCP" both use the TCP
        /// channel array. Each branch builds and initialises a new driver the same way.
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
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a single-register variable that is read with Read Holding Registers and written
        /// with Write Multiple Registers, both at register - 1 on station realadresamodulu. For
        /// example, rrelaystate 1106 maps to address 1105. Each call hands the driver a new
        /// one-item list, and nothing in this method unregisters earlier items.
        /// </summary>
        private void CreateAndRegisterVariable(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, System.Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress locationMemory = new ModbusHWAddress();
            locationMemory.StationNumber = Convert.ToByte(realadresamodulu);
            locationMemory.AnalogType = AnalogType.Unsigned;
            locationMemory.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            // Read and write use the same address, so the value SetMaskValue or SetNegativeValue
            // writes back goes to the register it was read from.
            locationMemory.ReadStartingAddress = register - 1;
            locationMemory.ReadQuantityInputs = 1;
            locationMemory.WriteStartingAddress = register - 1;
            locationMemory.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = locationMemory;
            mStatusItem = new UpdaterItem(mStatus);
            list.Add(mStatusItem);
            mDriver.RegisterData(list);
        }

        /// <summary>
        /// Registers a block of length consecutive registers. Variable i starts at startadress + i
        /// - 1 and reads length - i registers, so variable 0 spans the whole block. For example,
        /// startadress 1002 with length 2 gives address 1001 with quantity 2, and address 1002 with
        /// quantity 1. mStatus gets the same address object as variable 0, and callers update
        /// mStatusItem and then read values from m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i <= length - 1; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("States", "", ValueAccess.ReadOnly, 0, System.Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0, System.Guid.Empty);
                ModbusHWAddress locationMemory = new ModbusHWAddress();
                locationMemory.StationNumber = Convert.ToByte(realadresamodulu);
                locationMemory.AnalogType = AnalogType.Unsigned;
                locationMemory.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                locationMemory.ReadStartingAddress = startadress + i - 1;
                // The quantity shrinks with i, so every variable's range ends at the last register
                // of the block.
                locationMemory.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = locationMemory;
                    mStatusItem = new UpdaterItem(mStatus);
                    list.Add(mStatusItem);
                }
                // No write address or write function code is set for block variables; they are
                // only used for reading.
                m100Variables[i].CommunicationParameters = locationMemory;
                UpdaterItem m100Item = new UpdaterItem(m100Variables[i]);
                list.Add(m100Item);
            }
            mDriver.RegisterData(list);
        }

        /// <summary>
        /// Reads firmware, module id, address and baud rate, then applies the user-mode layout and
        /// the remaining settings, in that order, with writes blocked through allowwrite until the
        /// end.
        /// </summary>
        private void Readsettings()
        {
            allowwrite = false;
            Readfirmware();
            Readmodule();
            Readaddress();
            Readbaudrate();
            Readusermode();
            Readnastaveni();

            // Only Enabled is changed here; visibility of the initialization group was set earlier
            // by Readusermode, and the group stays enabled for station 0 or 1.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Reads the firmware register on its own. On Bad quality it shows "Read error!", colours
        /// the label red and returns before the supported-version check. Otherwise it shows the
        /// value in decimal and hex, so 106 is shown as "106 (6A)".
        /// </summary>
        private void Readfirmware()
        {
            CreateAndRegisterVariables(rfirmwareversion, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.InputRegister, out attributes, ValueTransformation.Unsigned);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                this.toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                this.toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + String.Format("{0:X}", firmware) + ")";
        }

        /// <summary>
        /// Reads the module-id register and compares it with 61441, which is shown as "61441
        /// (F001)". A match gets the normal control colour and any other value gets red. This
        /// method does not check the read quality, so the value is displayed whatever the quality
        /// flags say.
        /// </summary>
        private void Readmodule()
        {
            CreateAndRegisterVariables(rmoduleid, 1);
            mDriver.UpdateItem(mStatusItem);
            long module = m100Variables[0].GetInt64(ValueSelection.InputRegister, out attributes, ValueTransformation.Unsigned);
            if (module == 61441)
            {
                string[] title = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")";
                this.toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")";
                this.toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Reads the status and address registers (1002 and 1003) together as one block of two. The
        /// module address is the low byte of the address register, so 0x1205 gives 5. Status bit
        /// 0x0100 marks INIT mode and gives a yellow label. Otherwise the label turns red when the
        /// reported address differs from the station number used for communication.
        /// </summary>
        private void Readaddress()
        {
            CreateAndRegisterVariables(rstatus, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long status = m100Variables[0].GetInt64(ValueSelection.InputRegister, out valueAttributes, ValueTransformation.Unsigned);
            long address = m100Variables[1].GetInt64(ValueSelection.InputRegister, out valueAttributes, ValueTransformation.Unsigned);
            readadresamodulu = Convert.ToInt32((address & 0x00ff));
            if ((status & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                if (!(readadresamodulu == realadresamodulu))
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // The new-address combo box is filled with the address the module reported, whether or
            // not it matches the station number used.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        /// <summary>
        /// Maps the low byte of the baud-rate register to a displayed rate: codes 10 to 17 give
        /// 1200, 2400, 4800, 9600, 19200, 38400, 57600 and 115200. For example, 0x000D gives 13,
        /// which is 9600. Any other code leaves the combo box text unchanged and colours it red.
        /// The background is reset to the window colour first, so a red mark from an earlier read
        /// does not stay.
        /// </summary>
        private void Readbaudrate()
        {
            CreateAndRegisterVariables(rbaudrate, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.InputRegister, out attributes, ValueTransformation.Unsigned);
            br = Convert.ToInt16(longvalue & 0x00ff);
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
        /// Sets the form size and control visibility from FormMain.programuser. "lite" gets 320x490
        /// and hides the baud rate, the initialization group and both resize pictures. "service"
        /// gets 630x620 and shows all of them. "user" gets 630x490 and shows everything except the
        /// initialization group. Any other value leaves the layout as it was.
        /// </summary>
        private void Readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(320, 490);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(630, 620);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(630, 490);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }
    }
}
