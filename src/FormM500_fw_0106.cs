/*
 * Shows and edits the settings of a Modbus module in a Windows Forms dialog by reading its holding
 * registers over a channel chosen from the main form's channel table. The constructor opens a
 * ModbusUpdateDriver on that channel. readsettings then reads the firmware, module id, address and
 * baud rate in turn. Each read builds a fresh variable list through CreateAndRegisterVariables100,
 * updates mStatusItem and decodes the values into labels and colors. SetMaskValue does a
 * read-modify-write of one register through CreateAndRegisterVariables. These calls share the
 * mDriver, mStatus, mStatusItem, attributes and longvalue fields, so each call overwrites what the
 * previous one left, and the driver must exist before any read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using Display_V2;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.IO.Ports;

namespace Caldelio
{
    public partial class FormM500_fw_0106 : Form
    {
        #region INITIALIZE

        //Variables - create-----------------------------------------------------------------------------------------------------------------------------
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        /// <summary>
        /// Variables of the most recent block set up by CreateAndRegisterVariables100. Entry i
        /// holds register startadress + i, and the whole array is replaced on every such call.
        /// </summary>
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Item for mStatus that is passed to UpdateItem and WriteItem. Both
        /// CreateAndRegisterVariables methods replace it, so it refers to the register set up most
        /// recently.
        /// </summary>
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        /// <summary>
        /// Stored from the constructor argument, while the channel arrays themselves are reached
        /// through FormTransferChannel's static members.
        /// </summary>
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Driver bound to the selected channel in CreateAndOpenChannelAndDriver; every read and
        /// write in this form goes through it.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Quality and other attributes of the last value read. Several reads fill it as an out
        /// argument, and SetMaskValue passes it back with its write.
        /// </summary>
        private RuntimeValueAttributes attributes = new RuntimeValueAttributes();
        private ModComTool.Calib kalibrator;
        private bool allowwrite = false;
        /// <summary>
        /// Index into FormMain.COMCHANNEL and the FormTransferChannel channel arrays, copied from
        /// FormTransferChannel.kanal in the constructor.
        /// </summary>
        private int channel = 0;
        /// <summary>
        /// Baud code taken from the high byte of register 3 by readbaudrate; the codes 10 to 17 are
        /// the ones it recognizes.
        /// </summary>
        private int br = 0;
        /// <summary>
        /// Modbus station number used for every request and compared with the address read from the
        /// device. A value above 1 disables initialization in readsettings.
        /// </summary>
        private int realadresamodulu500 = 0;
        /// <summary>
        /// Address taken from the low byte of register 3 by readaddress.
        /// </summary>
        private int readadresamodulu500 = 0;
        private int bordersize = 0;
        /// <summary>
        /// Scratch value for raw register contents, shared by SetMaskValue and readbaudrate.
        /// </summary>
        private long longvalue = 0;
        private long uptime = 0;
        private string lastvalue = "";
        private string vysledek = "";
        /// <summary>
        /// In this declaration form only the last field has an initializer, but all of them start
        /// at 0.0 because doubles default to zero.
        /// </summary>
        private double r1, r2, r3, r4, r5, r6, r7, r8 = 0.0;
        private double d1, d2, d3, d4, d5, d6, d7, d8 = 0.0;
        private double q1, q2, q3, q4, q5, q6, q7, q8 = 0.0;

        //Controls---------------------------------------------------------------------------------------------------------------------------------
        private GroupBox GbAnalogInputs;
        private ToolTip toolTip1;
        private Label AnalogInputsValue1;
        private Label AnalogInputsUnit8;
        private Label AnalogInputsUnit7;
        private Label AnalogInputsValue8;
        private Label AnalogInputsValue7;
        private Label AnalogInputsValue6;
        private Label AnalogInputsUnit6;
        private Label AnalogInputsUnit5;
        private Label AnalogInputsUnit4;
        private Label AnalogInputsValue5;
        private Label AnalogInputsUnit3;
        private Label AnalogInputsUnit2;
        private Label AnalogInputsValue4;
        private Label AnalogInputsUnit1;
        private Label AnalogInputsValue3;
        private Label AnalogInputsValue2;
        private GroupBox GbInitialization;
        private TextBox TbInfo;
        private Button BtInitialization;
        private GroupBox GbAnalogInputsHex;
        private ComboBox CbRangeAI1;
        private ComboBox CbRangeAI8;
        private ComboBox CbRangeAI2;
        private ComboBox CbRangeAI3;
        private ComboBox CbRangeAI4;
        private ComboBox CbRangeAI5;
        private ComboBox CbRangeAI6;
        private ComboBox CbRangeAI7;
        private Label LbAnalogInputsHexAI1;
        private Label LbAnalogInputsHexAI2;
        private Label LbAnalogInputsHexAI3;
        private Label LbAnalogInputsHexAI4;
        private Label LbAnalogInputsHexAI5;
        private Label LbAnalogInputsHexAI6;
        private Label LbAnalogInputsHexAI8;
        private Label LbAnalogInputsHexAI7;
        private SerialPort CalibratorSerialPort;
        private System.Windows.Forms.Timer ReadingTimer;
        private CheckBox ChBRange05_05V;
        private CheckBox ChBRange1_1V;
        private CheckBox ChBRange5_5V;
        private CheckBox ChBRange10_10V;
        private CheckBox ChBRange20_20mA;
        private CheckBox ChBRange015_015V;
        private GroupBox groupBox4;
        private Button BtWriteAllToEeprom;
        private Label LbModul;
        private Label LbAddress;
        private Label LbFirmware;
        private Label LbBaudrate;
        private Label LbNewAddress;
        private ComboBox CbBaudrate;
        private ComboBox CbNewAddress;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private Label LbAnalogInputsAI1;
        private Label LbAnalogInputsAI8;
        private Label LbAnalogInputsAI7;
        private Label LbAnalogInputsAI4;
        private Label LbAnalogInputsAI6;
        private Label LbAnalogInputsAI3;
        private Label LbAnalogInputsAI5;
        private Label LbAnalogInputsAI2;
        private GroupBox GbRange;
        private Label LbRangeAI8;
        private Label LbRangeAI7;
        private Label LbRangeAI4;
        private Label LbRangeAI6;
        private Label LbRangeAI3;
        private Label LbRangeAI5;
        private Label LbRangeAI2;
        private Label LbRangeAI1;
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
        private Label label6;
        private Label LbAnalogInput4;
        private Label label5;
        private Label LbAnalogInput3;
        private Label label2;
        private Label LbAnalogInput2;
        private Label label1;
        private Label LbAnalogInput1;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private ToolStripStatusLabel toolStripStatusUPTIME;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;

        //Variables - initialize-----------------------------------------------------------------------------------------------------------------------------
        string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Firmware values that readfirmware accepts without a warning. 262 is shown as "262 (106)"
        /// because the label prints the decimal value followed by its hexadecimal form.
        /// </summary>
        private List<int> fwlist = new List<int>() { 262 }; //supported M500 firmware 
        private System.ComponentModel.IContainer components = null;

        //Application------------------------------------------------------------------------------------------------------------------------------
        public FormM500_fw_0106(FormTransferChannel frmTransfer)
        {
            //Initialize variables------------------
            channel = FormTransferChannel.kanal;

            // The channel index must be set before CreateAndOpenChannelAndDriver, which looks it
            // up. The controls are created before the driver, so later reads can fill them.
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        //Reading INITIALIZ
        #region ReadingINITIALIZC

        //ALL MAIN STATUS BITS READ
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            //Registr stavu - Status register
            CreateAndRegisterVariables(adress);
            // Reads the current register contents first so that only the masked bits change. On a
            // bad quality, nothing is written and an error box is shown instead.
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.realvalue, out attributes, ValueTransformation.raw);
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clears the bits selected by mask, then ORs in setvalue, which is not masked
                // itself, so any of its bits outside the mask are set too. Example: value 0x1234
                // with mask 0x00FF and setvalue 0x0056 gives 0x1200, then 0x1256.
                longvalue = longvalue & ~mask;
                longvalue = longvalue | setvalue;
                // The new value goes into the forupdating slot. WriteItem then sends it with the
                // WriteMultipleRegisters function code set in CreateAndRegisterVariables.
                mStatus.SetInt64Value(ValueSelection.forupdating, longvalue, attributes, ValueTransformation.raw);
                mDriver.WriteItem(mStatusItem);
            }
        }
        //Create and open modbus channel and driver
        private void CreateAndOpenChannelAndDriver()
        {
            //Channel Serial
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                // The channel type string picks the channel. Serial uses mSerialChannel, while
                // TCPGate and TCP both use mTCPChannel at the same index. After the match, the
                // driver's MaxTelegramDuration is set from FormTransferChannel.timeout as
                // milliseconds, so every request of this form shares that limit.
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }

            //Channel TCP-GATE
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            //Channel TCP
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        //Create and register variables
        private void CreateAndRegisterVariables(int register)
        {
            // Builds a one-register list at the given address for station realadresamodulu500,
            // read with ReadHoldingRegister and written with WriteMultipleRegisters, then
            // registers it with mDriver. mStatus and mStatusItem are replaced, so SetMaskValue
            // then works on this register.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0);
            UpdaterItemsList aiItemsMod = new UpdaterItemsList();
            // Parameters for hw address
            ModbusHWAddress hwAdr = new ModbusHWAddress();
            hwAdr.StationNumber = Convert.ToByte(realadresamodulu500);
            hwAdr.AnalogType = AnalogType.HoldingRegister;
            hwAdr.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
            hwAdr.ReadStartingAddress = register;
            hwAdr.ReadQuantityInputs = 1;
            hwAdr.WriteStartingAddress = register;
            hwAdr.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

            mStatus.CommunicationParameters = hwAdr;
            mStatusItem = new UpdaterItem(mStatus);
            aiItemsMod.Add(mStatusItem);

            // Register list of variables
            mDriver.RegisterData(aiItemsMod);
        }

        //Create and register all variables
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Entry i reads from startadress + i with a quantity of length - i, so the first entry
            // spans the whole block. Example: startadress 2 and length 2 give address 2 with
            // quantity 2, and address 3 with quantity 1. mStatus shares the first entry's address
            // settings, and its item becomes mStatusItem, which the read methods pass to
            // UpdateItem. These variables carry no write address.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList aiItemsMod = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                //First variable for first adress
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M500 Stavy", "", ValueAccess.ReadWrite, 0);
                }
                //All variable for loop
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0);

                // Parameters for hw address
                ModbusHWAddress hwAdr = new ModbusHWAddress();
                hwAdr.StationNumber = Convert.ToByte(realadresamodulu500);
                hwAdr.AnalogType = AnalogType.HoldingRegister;
                hwAdr.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                hwAdr.ReadStartingAddress = startadress + i;
                hwAdr.ReadQuantityInputs = (length - i);

                //First variable for first adress
                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwAdr;
                    mStatusItem = new UpdaterItem(mStatus);
                    aiItemsMod.Add(mStatusItem);
                }
                //All variable for loop
                m100Variables[i].CommunicationParameters = hwAdr;
                UpdaterItem mStatusItem100 = new UpdaterItem(m100Variables[i]);
                aiItemsMod.Add(mStatusItem100);
            }
            // Register list of variables
            mDriver.RegisterData(aiItemsMod);
        }

        //Reading device settings
        private void readsettings()
        {
            // allowwrite stays false while the reads below fill the controls and becomes true only
            // after all of them return. Each read replaces the registered variables, so they must
            // run one after another. A read error in readfirmware ends only that method; the other
            // reads still run.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();

            //Pokud je adresa z konfgurace jiná než 1, není možné číst kalibracni hodnoty
            if (realadresamodulu500 > 1) {GbInitialization.Enabled = false;}

            allowwrite = true;
        }

        //Firmware read
        private void readfirmware()
        {
            // Register 1 holds the firmware value. A value missing from fwlist is still shown, but
            // with a red background, a warning tooltip and a message box.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // A bad-quality read is reported as a read error and no firmware value is shown.
            int verzefw = (int)m100Variables[0].GetInt64(ValueSelection.realvalue, out attributes, ValueTransformation.raw);
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(verzefw))
            {
                TbFirmwareHex.BackColor = SystemColors.Control;
                this.toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                //Message about firmware                    
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                
                //coloured
                TbFirmwareHex.BackColor = Color.Red;
                this.toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(verzefw) + " (" + string.Format("{0:X}", verzefw) + ")";
        }

        //Module read
        private void readmodule()
        {
            // Register 0 holds the module id. Only the value 80, shown as "80 (50)", gets the
            // normal background; any other value is shown in salmon.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes2;
            long module = m100Variables[0].GetInt64(ValueSelection.realvalue, out attributes2, ValueTransformation.raw);

            if (module == 80)
            {
                string[] tokensform = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + " (" + string.Format("{0:X}", module) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Salmon;
            }
        }

        //Address read
        private void readaddress()
        {
            // Reads registers 2 and 3 as one block. Bit 8 (value 256) of register 2 marks the INIT
            // state, and the low byte of register 3 is the address. Example: register 3 = 0x0D05
            // gives address 5, while its high byte 0x0D = 13 is the baud code that readbaudrate
            // decodes as 9600.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes2;
            long init = m100Variables[0].GetInt64(ValueSelection.realvalue, out attributes2, ValueTransformation.raw);
            long adr = m100Variables[1].GetInt64(ValueSelection.realvalue, out attributes2, ValueTransformation.raw);
           
            readadresamodulu500 = Convert.ToInt32(adr & 255);
            
            // In the INIT state the address is shown in yellow and is not compared with the
            // configured address. Otherwise, a mismatch turns it red.
            if ((init & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu500) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu500);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                //Pokud načtená adresa není stejná jako nastavena v konfiguraci
                if (readadresamodulu500 != realadresamodulu500) { TbAddress.BackColor = System.Drawing.Color.Red; }
            }
            // The address read becomes the starting value for the new-address choice.
            CbNewAddress.Text = Convert.ToString(readadresamodulu500);
        }

        //Baudrate read
        private void readbaudrate()
        {
            //Baudrate - Registr
            CreateAndRegisterVariables100(3, 1);
            // The background is reset first so that a red mark from an earlier read does not stay.
            // Codes 10 to 17 map to 1200 through 115200 baud; any other code leaves the text as it
            // was and turns the box red.
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.realvalue, out attributes, ValueTransformation.raw);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }

        //Světlý mód
        private void readusermode()
        {   //Velikosti v závislsti na uživateli
            // Picks the layout from FormMain.programuser. "lite" shows only the basic fields and
            // disables the analog input group, while "service" shows everything. "user" matches
            // service, except that initialization stays hidden and ChangeFormSize gets 300 instead
            // of 455 as its second argument. Any other value leaves the layout unchanged.
            FormM500_fw_0106 form = this;
            //user-light
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 300);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbAnalogInputs.Enabled = false;
                GbAnalogInputsHex.Visible = false;
                GbRange.Visible = false;
            }

            //servis
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(625, 455);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbAnalogInputsHex.Visible = true;
                GbRange.Visible = true;
            }

            //user
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(625, 300);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbAnalogInputsHex.Visible = true;
                GbRange.Visible = true;
                GbInitialization.Visible = false;
            }
        }
        #endregion

        #endregion
    }
}
