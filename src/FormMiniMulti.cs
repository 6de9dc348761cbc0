/*
 * Runs a settings and diagnostics form for one Modbus I/O module. The constructor picks a serial
 * or TCP channel by channel index and builds a ModbusUpdateDriver on it. Each register access then
 * builds a new communication variable, registers it with that driver, updates it, and reads or
 * writes its raw value. readsettings runs the read steps in a fixed order to fill the firmware,
 * module, address and baud rate boxes and to size the layout for the user mode. Bit edits read the
 * register first and write it back only when that read has no transmission error. mStatus,
 * mStatusItem and longvalue are shared state that each access replaces.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.Graphs.Implementation;
using System.Threading;
using System.IO.Ports;

namespace Caldelio
{
    public partial class FormMiniMulti : Form
    {
        /// <summary>
        /// Captured once at construction, so serial ports attached later are not in this array.
        /// </summary>
        string[] ports = System.IO.Ports.SerialPort.GetPortNames();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Replaced by every CreateAndRegisterVariables or CreateAndRegisterVariables100 call, so
        /// it only ever refers to the most recently set-up register.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per consecutive register, starting at the address given to
        /// CreateAndRegisterVariables100.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Wraps mStatus. It is the item passed to UpdateItem and WriteItem, so it must be rebuilt
        /// together with mStatus.
        /// </summary>
        private UpdaterItem mStatusItem;

        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;

        private bool allowwrite;

        /// <summary>
        /// Baud rate code taken from the high byte of register 3. Codes 10 to 17 map to a rate in
        /// readbaudrate.
        /// </summary>
        private int br;
        /// <summary>
        /// Index into FormMain.COMCHANNEL and the FormTransferChannel channel arrays, read once in
        /// the constructor.
        /// </summary>
        private int channel;
        /// <summary>
        /// Station number used for every request. Convert.ToByte throws OverflowException if it is
        /// outside 0 to 255.
        /// </summary>
        private int realadresamoduluMiniIO;
        /// <summary>
        /// Address the module reports in the low byte of register 3. readaddress compares it with
        /// realadresamoduluMiniIO.
        /// </summary>
        private int readadresamoduluMiniIO;
        private int firmware;

        /// <summary>
        /// Raw register value shared by SetMaskValue, SetNegativeValue and readbaudrate. Each of
        /// them overwrites it before use.
        /// </summary>
        private long longvalue;
        private double doublevalue;
        private string lastvalue;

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
        private Label label2;
        private Label LbBaudrate;
        private ComboBox CbBaudrate;
        private Label label48;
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
        private TextBox TbAddress;
        private TextBox TbFirmwareHex;
        private TextBox TbModulHex;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private Label label16;
        private Label label15;
        private Label label8;
        private Label label3;
        private Label label18;
        private Label label17;

        /// <summary>
        /// The channel index is set first because CreateAndOpenChannelAndDriver selects the channel
        /// with it.
        /// </summary>
        public FormMiniMulti(FormTransferChannel frmTransfer)
        {

            channel = FormTransferChannel.kanal;

            this.frmTransfer = frmTransfer;

            InitializeComponent();

            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one register: the bits in mask are cleared and setvalue is ORed in.
        /// Bits of setvalue outside mask are set too.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue,int adress)
        {
            CreateAndRegisterVariables(adress);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out valueAttributes, ValueTransformation.None);

            // A transmission flag means the read failed. Nothing is written, so the register is
            // never written back from a value that was not read.
            if ((valueAttributes.Quality & QualityFlags.Transmission) == QualityFlags.Transmission)//chyba zápisu
            {
                string mymessage = "Set error!";
                string mycaption = "Set error!";
                MessageBoxButtons mybuttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(mymessage, mycaption, mybuttons);
            }
            else
            {

                // Example: the register holds 0x1234, mask is 0x00FF and setvalue is 0x0005.
                // Clearing gives 0x1200 and the OR gives 0x1205.
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.Scaled,
                          longvalue,
                          valueAttributes,
                          ValueTransformation.None);

                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the mask bits of one register. The read, toggle and write run under a lock on
        /// the form instance.
        /// </summary>
        private void SetNegativeValue(long mask, int register)
        {
            lock (this)
            {
                CreateAndRegisterVariables(register);

                mDriver.UpdateItem(mStatusItem);

                RuntimeValueAttributes valueAttributes;
                longvalue = mStatus.GetInt64(ValueSelection.Raw, out valueAttributes, ValueTransformation.None);

                if ((valueAttributes.Quality & QualityFlags.Transmission) == QualityFlags.Transmission)//chyba zápisu
                {
                    string mymessage = "Set error!";
                    string mycaption = "Set error!";
                    MessageBoxButtons mybuttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(mymessage, mycaption, mybuttons);
                }//chyba zápisu
                else
                {
                    // If any masked bit is set, all masked bits are cleared; otherwise all are
                    // set. With mask 0x0004, 0x0006 becomes 0x0002 and 0x0002 becomes 0x0006. With
                    // mask 0x0003, 0x0001 becomes 0x0000.
                    if ((longvalue & mask) > 0)
                    {
                        longvalue &= ~mask;
                    }
                    else
                    {
                        longvalue |= mask;
                    }

                    mStatus.SetInt64Value(ValueSelection.Scaled,
                              longvalue,
                              valueAttributes,
                              ValueTransformation.None);

                    mDriver.WriteItem(mStatusItem);
                }
            }
        }

        /// <summary>
        /// Selects the channel by the type string stored for this channel index. "TCP Gate" and
        /// "TCP" both use mTCPChannel. The driver's maximum telegram duration is then set from
        /// FormTransferChannel.timeout in milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
           
            //pouze pro jedno zařízení !!!
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCP Gate")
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
        /// Builds a one-register variable for the module at realadresamoduluMiniIO and registers it
        /// with the driver. It replaces mStatus and mStatusItem, so callers must use them only
        /// after this call.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);

            ModbusHWAddress hwAddress = new ModbusHWAddress();

            hwAddress.StationNumber = Convert.ToByte(realadresamoduluMiniIO);// adresa
            hwAddress.AnalogType = AnalogType.Int16;
            hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            hwAddress.ReadStartingAddress = registr;
            hwAddress.ReadQuantityInputs = 1;

            hwAddress.WriteStartingAddress = registr;
            // Writes target the same register that is read, using the multiple-registers write
            // function with the single register described by this address.
            hwAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

            mStatus.CommunicationParameters = hwAddress;

            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList driverItems = new UpdaterItemsList();
            driverItems.Add(mStatusItem);
            mDriver.RegisterData(driverItems);

        }

        /// <summary>
        /// Registers length consecutive registers from startadress. Entry 0 also becomes mStatus
        /// and mStatusItem. readmodule, readaddress and readbaudrate update only mStatusItem and
        /// then read values from m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress,int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList driverItems = new UpdaterItemsList();

            for(int i=0; i<length; i++)
            {
                if(i==0)
                mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                ModbusHWAddress hwAddress = new ModbusHWAddress();


                hwAddress.StationNumber = Convert.ToByte(realadresamoduluMiniIO);// adresa
                hwAddress.AnalogType = AnalogType.Int16;

                hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                hwAddress.ReadStartingAddress = startadress + i;
                // Each entry starts one register later and asks for the remaining count. For
                // startadress 2 and length 2, entry 0 reads registers 2 to 3 (quantity 2) and
                // entry 1 reads register 3 (quantity 1).
                hwAddress.ReadQuantityInputs = length-i;

                if(i==0)
                {
                    // mStatus and m100Variables[0] share this same hwAddress object.
                    mStatus.CommunicationParameters = hwAddress;

                    mStatusItem = new UpdaterItem(mStatus);
                    driverItems.Add(mStatusItem);

                }

                m100Variables[i].CommunicationParameters = hwAddress;

                UpdaterItem readItem = new UpdaterItem(m100Variables[i]);
                driverItems.Add(readItem);
            }

            mDriver.RegisterData(driverItems);
        }

        /// <summary>
        /// allowwrite stays false through the whole read sequence, while the read methods set
        /// control values such as CbNewAddress.Text and CbBaudrate.Text. It becomes true only after
        /// the last read.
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
            // The initialization group stays enabled only when the configured station number is 0
            // or 1.
            if(realadresamoduluMiniIO > 1)
                GbInitialization.Enabled = false;

            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 as the firmware number. Convert.ToInt16 throws OverflowException if the
        /// raw value is outside the Int16 range.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables(1);

            mDriver.UpdateItem(mStatusItem);
            firmware = Convert.ToInt16(mStatus.GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.None));
            // On a failed read the box shows the error in red and the method returns before the
            // version check and the display.
            if ((attributes.Quality & QualityFlags.Transmission) == QualityFlags.Transmission)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // Firmware below 4 only triggers a warning and a red box. The value is still displayed
            // below.
            if(firmware<4)
            {
                string mymessage = "Old version of firmware! Some functions may not be available.";
                string mycaption = "Old version of firmware!";
                MessageBoxButtons mybuttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(mymessage, mycaption, mybuttons);
                TbFirmwareHex.BackColor = Color.Red;
            }
            LbFirmware.Text = "Firmware: ";
            // Decimal value followed by hex in parentheses, so firmware 18 shows as "18(12)".
            TbFirmwareHex.Text = Convert.ToString(firmware)+"("+ string.Format("{0:X}", firmware) +")";
        }
        private void readmodule()
        {
            // Reads register 0 as the module identifier. Unlike readfirmware, the read quality is
            // not checked here.
            CreateAndRegisterVariables100(0, 1);

            mDriver.UpdateItem(mStatusItem);
            long moduletype = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.None);
            // 0x0102 is the only identifier this form accepts. Any other value is shown in red and
            // leaves LbModul unchanged.
            if (moduletype == 0x0102)
            {
                // The module label takes the form title up to the first '('. A title without '('
                // is used whole.
                string[] splittext = this.Text.Split('(');
                LbModul.Text = splittext[0];
                TbModulHex.Text = Convert.ToString(moduletype)+" ("+ string.Format("{0:X}", moduletype) +")";
                TbModulHex.BackColor = Control.DefaultBackColor;
            }
            else
            {
                TbModulHex.Text = Convert.ToString(moduletype) + " (" + string.Format("{0:X}", moduletype) + ")";
                TbModulHex.BackColor = Color.Red;
            }
        }

        private void readaddress()
        {
            // Reads registers 2 and 3 in one registration. Register 2 carries the INIT flag and
            // register 3 carries the address in its low byte.
            CreateAndRegisterVariables100(2, 2);

            mDriver.UpdateItem(mStatusItem);
            long rs485 = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.None);
            long addressvalue = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.None);
            // Only the low byte is the address, so register value 0x0D05 gives address 5. The high
            // byte is the baud code that readbaudrate reads.
            readadresamoduluMiniIO = Convert.ToInt32(addressvalue & 0xff);
            
            // With bit 0x0100 of register 2 set, the module is marked INIT in yellow and no
            // mismatch check is done. Otherwise a red box means the reported address differs from
            // the station number in use.
            if ((rs485 & 0x0100) >0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO)+" (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO);
                TbAddress.BackColor = Control.DefaultBackColor;
                if (readadresamoduluMiniIO != realadresamoduluMiniIO) TbAddress.BackColor = Color.Red;
            }

            //nastavení CB na skutečnou hodnotu adresy
            CbNewAddress.Text = Convert.ToString(readadresamoduluMiniIO);
        }

        private void readbaudrate()
        {
            // Reads register 3 again, this time using its high byte.
            CreateAndRegisterVariables100(3, 1);

            mDriver.UpdateItem(mStatusItem);

            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ValueTransformation.None);
            // Register value 0x0D05 gives (0x0D05 & 0xFF00) >> 8 = 13, which selects "9600".
            br=Convert.ToInt16((longvalue & 0xff00) >> 8);

            // Codes 10 to 14 double from 1200 to 19200, then 15 is 38400, 16 is 57600 and 17 is
            // 115200. Any other code leaves the previous text and turns the box red.
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor = Color.Red;


        }
        /// <summary>
        /// Sizes the form and shows or hides groups by FormMain.programuser. "lite" hides baud
        /// rate, initialization and both pictures. "service" shows all. "user" hides only
        /// initialization. "extra" hides initialization and the max picture. Any other value leaves
        /// the layout unchanged.
        /// </summary>
        private void readusermode()
        {
            FormMiniMulti refresh = this;
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 490);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            else if (FormMain.programuser == "service")
            {
                ChangeFormSize(630, 620);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            else if (FormMain.programuser == "user")
            {
                ChangeFormSize(630, 490);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
            else if(FormMain.programuser == "extra")
            {
                ChangeFormSize(630, 490);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = false;
                GbInitialization.Visible = false;
                GbSettings.Visible = true;
            }
        }

    }
}
