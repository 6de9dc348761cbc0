/*
 * A Windows Forms window that reads and writes Modbus holding registers on a single I/O module,
 * over the channel chosen in the transfer form. The constructor takes the channel index, builds
 * the controls and creates one ModbusUpdateDriver; every helper after that goes through mDriver.
 * Each read helper first re-registers a fresh set of variables for a register range, updates
 * mStatusItem, and then pulls values out of m100Variables. Writes use a read-modify-write cycle on
 * a single register in SetMaskValue and SetNegativeValue. mStatus, mStatusItem, m100Variables,
 * attributes and longvalue are shared scratch state that each of these calls overwrites.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormMMIO_fw_0004 : System.Windows.Forms.Form
    {
        // Deklarace proměnných
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Replaced on every call to CreateAndRegisterVariables100. Element i stands for holding
        /// register startadress + i of the latest range registered.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// The item that is passed to UpdateItem and WriteItem. Both registration methods rebuild
        /// it, so it always refers to the most recently registered register.
        /// </summary>
        private UpdaterItem mStatusItem;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out-parameter for the quality checks in the read methods. Each GetInt64 call
        /// overwrites it, so it only reflects the last value read.
        /// </summary>
        RuntimeValueAttributes attributes;

        /// <summary>
        /// readsettings holds this false while it fills the controls from the module, and sets it
        /// true once every read step has finished.
        /// </summary>
        private bool allowwrite = false;
        /// <summary>
        /// Baud-rate code taken from the high byte of register 3. Only the values 10 to 17 map to a
        /// rate.
        /// </summary>
        private int br;
        private int channel;
        /// <summary>
        /// Station number used in every ModbusHWAddress built by this form. Convert.ToByte throws
        /// OverflowException for values outside 0..255.
        /// </summary>
        private int realadresamoduluMiniIO;
        /// <summary>
        /// Address reported by the module in the low byte of register 3. It can differ from the
        /// station number actually used to talk to the module.
        /// </summary>
        private int readadresamoduluMiniIO;
        private int firmware;
        /// <summary>
        /// Scratch value shared by SetMaskValue, SetNegativeValue and readbaudrate. Each of them
        /// overwrites it.
        /// </summary>
        private long longvalue;
        private double doublevalue;
        private string lastvalue;

        /// <summary>
        /// Firmware values that readfirmware treats as supported. A read value outside this list
        /// triggers the unsupported-firmware warning.
        /// </summary>
        private List<int> fwlist = new List<int>() { 4 };
        private ModComTool.Calib kalibrator;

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

        private SerialPort CalibratorSerialPort;
        private Button BtInitialization;

        private System.ComponentModel.IContainer components = null;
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
        private OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox Chb20mA;
        private System.Windows.Forms.CheckBox Chb10V;
        private System.Windows.Forms.CheckBox Chb5000Ohm;
        private System.Windows.Forms.CheckBox Chb1600Ohm;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
       
        /// <summary>
        /// Field initializers run before the constructor body, so this is a snapshot of the serial
        /// port names taken when the form is created.
        /// </summary>
        string[] ports = System.IO.Ports.SerialPort.GetPortNames();
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private ToolTip toolTip1;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;
        #region construcotr
        public FormMMIO_fw_0004(FormTransferChannel frmTransfer)
        {
            // The channel index is taken from a static field of FormTransferChannel. It must be
            // set before CreateAndOpenChannelAndDriver uses it as an index into the channel
            // tables.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // Every read and write helper dereferences mDriver, so the driver has to exist before
            // any of them runs.
            CreateAndOpenChannelAndDriver();
        }
        #endregion
        #region functions
        /// <summary>
        /// Read-modify-write of a single holding register: it clears the bits in mask and then ORs
        /// in setvalue. Example: register 0x00F3, mask 0x000F, setvalue 0x0005 gives 0x00F0 and
        /// then 0x00F5. setvalue is not masked, so any bit it carries is set even if that bit lies
        /// outside mask.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            // Rebuilds mStatus and mStatusItem for this register address. This makes the update
            // and write below target adress and no earlier register.
            CreateAndRegisterVariables(adress);
            // The current value is read first so that bits outside mask keep their present state
            // in the value written back.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes statusAttributes;
            longvalue = mStatus.GetInt64(ValueSelection.CurrentCommunicationValue, out statusAttributes);
            // On a bad-quality read the user gets a message box and nothing is written to the
            // module.
            if ((statusAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // error reading value
            }
            else
            {
                //zjisti aktualni hodnotu M201 a je vynuluje na pozadovanych mistech
                longvalue &= ~mask;
                //zapis do aktualni hodnoty M201 hodnotu na bity ktere potrebujeme
                longvalue |= setvalue;
                // The modified value goes into the NewCommunicationValue slot. WriteItem then
                // sends it with Write_Multiple_Registers to the same register address.
                mStatus.SetInt64Value(ValueSelection.NewCommunicationValue, longvalue, statusAttributes);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the bits of mask in one register using the same read-modify-write cycle as
        /// SetMaskValue. Example: value 0x0006, mask 0x0004 becomes 0x0002, and calling it again
        /// restores 0x0006.
        /// </summary>
        private void SetNegativeValue(long mask, int register)
        {

            // The lock is taken on the form instance, so this cycle is serialized against any
            // other code that locks the same form.
            Monitor.Enter(this); // must be
            CreateAndRegisterVariables(register);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes statusAttributes;
            longvalue = mStatus.GetInt64(ValueSelection.CurrentCommunicationValue, out statusAttributes);
            if ((statusAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // error reading value
            }
            else
            {
                // If any bit of mask is set, all mask bits are cleared; otherwise all of them are
                // set. Example with mask 0x0003: a value of 0x0001 becomes 0x0000, and 0x0000
                // becomes 0x0003.
                if ((longvalue & mask) > 0)
                {
                    longvalue &= ~mask;
                }
                else
                {
                    longvalue |= mask;
                }
                mStatus.SetInt64Value(ValueSelection.NewCommunicationValue, longvalue, statusAttributes);
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this); // must be
        }

        /// <summary>
        /// The driver type is chosen from the string in FormMain.COMCHANNEL[channel, 0]. "Serial"
        /// uses the serial channel table, while "TCPGate" and "TCP" both use the TCP channel table.
        /// These three strings are the only cases that create a driver.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // Create a serial channel

            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            // Create TCP gate 
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            //Create TCP channel
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Registers a variable for one holding register. It reads with function code 3, quantity
        /// 1, and writes with function code 16 to the same address. mStatus and mStatusItem are
        /// replaced on every call.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            // Create variables
            mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0);
            // Create HW addresses and assign them to variables
            ModbusHWAddress statusAddress = new ModbusHWAddress();
            statusAddress.StationNumber = Convert.ToByte(realadresamoduluMiniIO);
            statusAddress.AnalogType = AnalogType.AdvantechNative;
            statusAddress.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
            statusAddress.ReadStartingAddress = registr;       // bity 0-8 16 clen pole zapisovaneho bitu stav relat
            statusAddress.ReadQuantityInputs = 1;
            statusAddress.WriteStartingAddress = registr;  // 16 clen pole zapisovaneho bitu stav relat
            statusAddress.WriteFunctionCode = FunctionCode.Write_Multiple_Registers;

            mStatus.CommunicationParameters = statusAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList updateList = new UpdaterItemsList();
            updateList.Add(mStatusItem);
            mDriver.RegisterData(updateList);
        }

        /// <summary>
        /// Registers length consecutive registers. Element i starts at startadress + i and asks for
        /// length - i registers, so the first item's read spans the whole range. Example
        /// startadress 2, length 2: item 0 reads registers 2 and 3, item 1 reads register 3.
        /// Callers update only mStatusItem and then read every m100Variables element.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Create variables
            m100Variables = new Int64CommunicationVariable[length];
            //  variables list
            UpdaterItemsList updateList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // mStatus is created only when i is 0. With length 0 the loop does not run:
                // mStatus and mStatusItem keep their old values, and an empty list is registered.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0);

                ModbusHWAddress m100Address = new ModbusHWAddress();
                m100Address.StationNumber = Convert.ToByte(realadresamoduluMiniIO);
                m100Address.AnalogType = AnalogType.AdvantechNative;
                m100Address.ReadFunctionCode = FunctionCode.Read_Holding_Registers;
                // driver vraci i registry za vybranym rozsahem - pokud se precte M1 vrati i M2-M10
                m100Address.ReadStartingAddress = startadress + i;
                m100Address.ReadQuantityInputs = length - i;
                // status musis priradit datovy prvek aby se mohly dale komunikovat a update item aby bylo mozne cist/zapisovat
                if (i == 0)
                {
                    // mStatus and m100Variables[0] share the same ModbusHWAddress object, so
                    // updating mStatusItem reads the same range as element 0.
                    mStatus.CommunicationParameters = m100Address;
                    mStatusItem = new UpdaterItem(mStatus);
                    updateList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = m100Address;
                UpdaterItem mItem = new UpdaterItem(m100Variables[i]);
                updateList.Add(mItem);
            }
            // register items to update
            mDriver.RegisterData(updateList);
        }

        #endregion
        #region settings

        /// <summary>
        /// Fills the form from the module in a fixed order: firmware, module id, address, baud
        /// rate, then user-mode layout and readnastaveni. allowwrite stays false for the whole
        /// sequence.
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
            // Example: a station number of 5 disables the initialization group. A station number
            // of 0 or 1 leaves it as it was.
            if (realadresamoduluMiniIO > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 as the firmware number. The 64-bit value is cast to int for the check
        /// against fwlist.
        /// </summary>
        private void readfirmware()
        {
            //Firmware
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // A bad-quality read is reported as a read error and no firmware value is shown.
            firmware = (int)m100Variables[0].GetInt64(0, out attributes);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            // Example: firmware 4 shows green with the tooltip "Firmware supported". Firmware 20
            // raises the warning box and shows red as "20 (14)".
            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shows the value in decimal followed by hex. For example, 26 is displayed as "26
            // (1A)".
            TbFirmwareHex.Text = Convert.ToString(firmware)+" ("+string.Format("{0:X}", firmware)+")";
            
        }
        /// <summary>
        /// Reads register 0 as the module id. Quality is not checked here, so whatever value the
        /// variable holds is shown, in red unless it equals 258.
        /// </summary>
        private void readmodule()
        {
            //Modul type
            // cteni miniIO maji primou komunikaci a identifikace modelu je Open expansion 0x0102 (258)
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long modul= m100Variables[0].GetInt64(0, out attributes);
            if(modul == 258)
            {
                string[] fwversion = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// gets adress of miniIO
        /// </summary>
        private void readaddress()
        {
            
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long adress2 = m100Variables[0].GetInt64(0, out attributes);
            long adress3 = m100Variables[1].GetInt64(0, out attributes);
            // The low byte of register 3 is the address. Example: register 3 = 0x0D05 gives
            // address 5, while readbaudrate takes 0x0D = 13 from the same register and shows 9600.
            readadresamoduluMiniIO = Convert.ToInt32(adress3 & 0xFF);
            // Bit 8 of register 2 marks the INIT state. When it is set the field turns yellow and
            // the comparison with the station number is skipped.
            if ((adress2 & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO)+" (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Turns the field red when the address the module reports differs from the station
                // number used to reach it.
                if (readadresamoduluMiniIO != realadresamoduluMiniIO)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // The new-address box is prefilled with the address just read, so it starts unchanged.
            CbNewAddress.Text = Convert.ToString(readadresamoduluMiniIO);
        }
        private void readbaudrate()
        {
           
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(0, out attributes);
            // Takes the high byte of register 3. Example: 0x0E00 shifts down to 14, which maps to
            // 19200.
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
            else 
                CbBaudrate.BackColor = System.Drawing.Color.Red;

        }
        /// <summary>
        /// Lays out the form according to the FormMain.programuser string. Any other string leaves
        /// size and visibility untouched.
        /// </summary>
        private void readusermode()
        {
            FormMMIO_fw_0004 mmf = this;
            if (FormMain.programuser == "lite")
            {
                // "lite" shrinks the form and hides the baud-rate controls, the initialization
                // group and both size pictures.
                this.ChangeFormSize(310, 490);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            else if (FormMain.programuser == "service")
            {
                // "service" is the only mode in which the initialization group is made visible.
                this.ChangeFormSize(630, 620);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            else if (FormMain.programuser == "user")
            {
                this.ChangeFormSize(630, 490);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;

            }
            else if (FormMain.programuser == "extra")
            {
                // "extra" does not touch the baud-rate controls, so they keep their previous
                // visibility. It is also the only branch that sets GbSettings visible.
                this.ChangeFormSize(630, 490);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = false;
                GbInitialization.Visible = false;
                GbSettings.Visible = true;
            }
        }
       

        #endregion
    }
}
