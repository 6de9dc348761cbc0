/*
 * Shows and edits the settings of one Modbus station over a serial or TCP channel picked from
 * shared static tables. The constructor builds a ModbusUpdateDriver for that channel. Each
 * register access then creates fresh communication variables addressed to station
 * realadresamodulu312, registers them with the driver, and calls UpdateItem to read or WriteItem
 * to write. readsettings runs the read methods in a fixed order, fills labels and combo boxes from
 * holding registers 0 to 3, and adjusts the layout to the program user level while the static
 * allowwrite flag is false. SetMaskValue and SetNegativeValue read a single register, change only
 * the masked bits, and write it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form312 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced on every call to either CreateAndRegisterVariables method, so it always refers
        /// to the variable registered most recently.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Rebuilt by CreateAndRegisterVariables100. Entry f holds the register at startadress + f
        /// of the latest block read.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item that wraps mStatus. The read and write methods pass it to UpdateItem and
        /// WriteItem, so it must be recreated together with mStatus.
        /// </summary>
        UpdaterItem mStatusItem;
        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported. Any other value read from
        /// register 1 turns the firmware label red and shows a warning.
        /// </summary>
        List<int> fwlist = new List<int>() { 3 };
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Quality attributes from the last GetInt64 call. They are passed back unchanged when a
        /// command value is set.
        /// </summary>
        RuntimeValueAttributes attributes;
        int channel;
        int br;
        /// <summary>
        /// Station number put into every ModbusHWAddress. Convert.ToByte throws an
        /// OverflowException if it is outside 0 to 255.
        /// </summary>
        private int realadresamodulu312;
        /// <summary>
        /// Address the device reports in the low byte of register 3. It is compared with
        /// realadresamodulu312 to flag a mismatch.
        /// </summary>
        private int readadresamodulu312;
        /// <summary>
        /// Shared scratch value. SetMaskValue and readbaudrate both overwrite it.
        /// </summary>
        long longvalue;
        private string lastvalue;
        /// <summary>
        /// Static, so all Form312 instances share one flag. readsettings holds it false while it
        /// loads controls from the device and sets it true once they are filled.
        /// </summary>
        private static bool allowwrite;
        private Button BtSSR1;
        private Button BtSSR2;
        private Button BtSSR3;
        private Button BtSSR4;
        private GroupBox GbDigitalOutputs;
        private Button BtSSR8;
        private Button BtSSR5;
        private Button BtSSR7;
        private Button BtSSR6;
        private ComboBox CbStartSSR1;
        private ComboBox CbStartSSR2;
        private ComboBox CbStartSSR3;
        private ComboBox CbStartSSR4;
        private ComboBox CbStartSSR5;
        private ComboBox CbStartSSR6;
        private ComboBox CbStartSSR7;
        private ComboBox CbStartSSR8;
        private ComboBox CbOfflineSSR1;
        private ComboBox CbOfflineSSR2;
        private ComboBox CbOfflineSSR3;
        private ComboBox CbOfflineSSR4;
        private ComboBox CbOfflineSSR5;
        private ComboBox CbOfflineSSR6;
        private System.Windows.Forms.Timer ReadingTimer;
        private ComboBox CbOfflineSSR7;
        private ComboBox CbOfflineSSR8;
        private ComboBox CbOfflineTime;
        private Label label23;
        private GroupBox GbOfflineAction;
        private ToolTip toolTip1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private GroupBox GbInitialization;
        private TextBox TbInitialization;
        private Button BtInitialization;
        private GroupBox groupBox4;
        private Label LbAddress;
        private Label LbFirmware;
        private Label LbModul;
        private Label LbNewAddress;
        private ComboBox CbNewAddress;
        private ComboBox CbBaudrate;
        private Label LbBaudrate;
        private Button BtWriteAllToEeprom;
        private GroupBox GbStartAction;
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
        private System.ComponentModel.IContainer components = null;
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private Label label32;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label1;
        private Label label26;
        private Label label28;
        private Label label27;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label2;
        private Label label3;
        private Label label6;
        private Label label4;
        private Label label5;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private RadioButton RbPWMRelay1;
        private RadioButton RbSSRRelay1;
        private GroupBox GbOutputFunction;
        private GroupBox GbSSROnTime;
        private ComboBox CbSSROnTime1;
        private Label label50;
        private Label label49;
        private Label label42;
        private Label label38;
        private Label label41;
        private Label label36;
        private Label label40;
        private Label label37;
        private Label label48;
        private Label label39;
        private Label label35;
        private ComboBox CbSSROnTime8;
        private ComboBox CbSSROnTime4;
        private ComboBox CbSSROnTime6;
        private Label label47;
        private ComboBox CbSSROnTime2;
        private Label label46;
        private ComboBox CbSSROnTime7;
        private Label label45;
        private ComboBox CbSSROnTime3;
        private Label label44;
        private ComboBox CbSSROnTime5;
        private Label label43;
        private Label label58;
        private Label label57;
        private Panel panel1;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Panel panel8;
        private RadioButton RbSSRRelay8;
        private RadioButton RbPWMRelay8;
        private Panel panel4;
        private RadioButton RbSSRRelay4;
        private RadioButton RbPWMRelay4;
        private Panel panel7;
        private RadioButton RbSSRRelay6;
        private RadioButton RbPWMRelay6;
        private Panel panel2;
        private RadioButton RbSSRRelay2;
        private RadioButton RbPWMRelay2;
        private Panel panel6;
        private RadioButton RbSSRRelay7;
        private RadioButton RbPWMRelay7;
        private Panel panel3;
        private RadioButton RbSSRRelay3;
        private RadioButton RbPWMRelay3;
        private Panel panel5;
        private RadioButton RbSSRRelay5;
        private RadioButton RbPWMRelay5;
        private Label label60;
        private ComboBox CbPWMTime;
        private Label label59;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;

        /// <summary>
        /// The channel index comes from the static FormTransferChannel.kanal, not from the
        /// frmTransfer argument. The driver is created after InitializeComponent, so the controls
        /// exist before any device access.
        /// </summary>
        public Form312(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;         
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();          
        }

        /// <summary>
        /// Read-modify-write of one register. It clears the bits in mask, then ORs in setvalue. For
        /// example, register 0x00F3 with mask 0x000F and setvalue 0x0005 gives 0x00F5. Bits of
        /// setvalue outside mask are set as well. Nothing is written if the read reports
        /// ConfigurationError.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress) // ========SET DIRECT MASKA
        {     
            // Registers a new single-register variable for adress, which replaces mStatus and
            // mStatusItem, before the read.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.PrimaryValue, out attributes);
            if ((attributes.Quality & RuntimeValueQuality.ConfigurationError) == RuntimeValueQuality.ConfigurationError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clears the masked bits first so that the OR below cannot leave old bits of the
                // field set.
                longvalue &= ~mask;
                longvalue |= setvalue;         
                mStatus.SetInt64Value(ValueSelection.CommandValue, longvalue, attributes);                
                mDriver.WriteItem(mStatusItem);
            }
        }   

        /// <summary>
        /// Toggles the mask bits of register 4. If any masked bit is set, all masked bits are
        /// cleared; otherwise all are set. For example, with mask 0x0004, value 0x0005 becomes
        /// 0x0001 and value 0x0001 becomes 0x0005. The lock on the form serialises calls made
        /// through this method.
        /// </summary>
        private void SetNegativeValue(long mask) // ========SET NEGATIVE MASKA
        {
            lock (this)
            {                
                CreateAndRegisterVariables(4);                
                mDriver.UpdateItem(mStatusItem);
                // This local longvalue hides the field of the same name, so the field keeps its
                // previous value.
                long longvalue = mStatus.GetInt64(ValueSelection.PrimaryValue, out attributes);                
                if ((longvalue & mask) > 0) { longvalue &= ~mask; }
                else { longvalue |= mask; }
                // On ConfigurationError the computed value is dropped without any message, unlike
                // in SetMaskValue.
                if ((attributes.Quality & RuntimeValueQuality.ConfigurationError) != RuntimeValueQuality.ConfigurationError)
                {
                    mStatus.SetInt64Value(ValueSelection.CommandValue, longvalue, attributes);                
                    mDriver.WriteItem(mStatusItem); 
                }
            }
        }

        /// <summary>
        /// Picks the channel object by the text in FormMain.COMCHANNEL[channel, 0]. "Serial" uses
        /// mSerialChannel, and both "TCPGate" and "TCP" use mTCPChannel. mDriver is assigned only
        /// when the entry equals one of these three strings exactly.
        /// </summary>
        private void CreateAndOpenChannelAndDriver() // ========CREATE AND OPEN CHANNEL AND DRIVER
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
        /// Describes a single holding register at register on station realadresamodulu312. It reads
        /// with ReadHoldingRegisters, quantity 1, and writes with WriteMultipleRegisters at the
        /// same address. A new UpdaterItemsList is registered with the driver on every call.
        /// </summary>
        private void CreateAndRegisterVariables(int register) // ========CREATE AND REGISTER VARIABLES ONE REGISTR MODE
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, Guid.Empty);
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            ModbusHWAddress communicationAddress = new ModbusHWAddress();
            communicationAddress.StationNumber = Convert.ToByte(realadresamodulu312);
            communicationAddress.AnalogType = AnalogType.AnalogOutput;
            communicationAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            communicationAddress.ReadStartingAddress = register;
            communicationAddress.ReadQuantityInputs = 1;
            communicationAddress.WriteStartingAddress = register;
            communicationAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = communicationAddress;
            mStatusItem = new UpdaterItem(mStatus);
            updaterItems.Add(mStatusItem);
            mDriver.RegisterData(updaterItems);
        }

        /// <summary>
        /// Registers length consecutive holding registers starting at startadress. Entry f reads
        /// from startadress + f with quantity length - f. For example, startadress 2 and length 2
        /// give register 2 with quantity 2 and register 3 with quantity 1. No write address is set
        /// here.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length) // ========CREATE AND REGISTER VARIABLES x REGISTRS MODE
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            for (int f = 0; f < length; f++)
            {
                if (f == 0)
                {
                    // mStatus is created only for the first register and gets the same address
                    // object as m100Variables[0]. Callers update mStatusItem and then read the
                    // m100Variables entries.
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0, Guid.Empty);
                }
                m100Variables[f] = new Int64CommunicationVariable(f.ToString(), "", ValueAccess.Read, 0, Guid.Empty);
                ModbusHWAddress communicationAddress = new ModbusHWAddress();
                communicationAddress.StationNumber = Convert.ToByte(realadresamodulu312);
                communicationAddress.AnalogType = AnalogType.AnalogOutput;
                communicationAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                communicationAddress.ReadStartingAddress = startadress + f;
                communicationAddress.ReadQuantityInputs = length - f;
                if (f == 0)
                {
                    mStatus.CommunicationParameters = communicationAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    updaterItems.Add(mStatusItem);
                }
                m100Variables[f].CommunicationParameters = communicationAddress;
                UpdaterItem item = new UpdaterItem(m100Variables[f]);
                updaterItems.Add(item);
            }
            mDriver.RegisterData(updaterItems);
        }

        /// <summary>
        /// The order matters. readaddress fills readadresamodulu312 and the new-address box before
        /// readbaudrate reads the same register again. readusermode then sets visibility and form
        /// size before readnastaveni runs.
        /// </summary>
        private void readsettings()                 // ========READ SETTINGS
        {               
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();                   
            // Station addresses above 1 disable the initialization group, so it stays usable only
            // at address 0 or 1.
            if (realadresamodulu312 > 1) { GbInitialization.Enabled = false; }           
            allowwrite = true;            
        }

        private void readfirmware()                // ========READ FIRMWARE
        {
            // The firmware version is holding register 1.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.PrimaryValue, out attributes);                        
            // A configuration error shows a message, marks the label red and returns early. The
            // supported check and the normal display text are then skipped.
            if ((attributes.Quality & RuntimeValueQuality.ConfigurationError) == RuntimeValueQuality.ConfigurationError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(firmware))            {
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
            // Shows the value in decimal and hexadecimal. For example, 26 is shown as "26 (1A)".
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";
        }

        private void readmodule()                 // ========READ MODULE
        {
            // The module id is holding register 0. The quality attributes are not checked here, so
            // a failed read is shown as whatever value the variable holds.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes back1;
            long modul = m100Variables[0].GetInt64(ValueSelection.PrimaryValue, out back1);
            // 51 is the only id shown with the normal background. It appears as "51 (33)". Any
            // other id is shown the same way but in red.
            if (modul == 51)
            {
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = SystemColors.Control;              
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        private void readaddress()                  // ========READ ADRESS
        {
            // Reads registers 2 and 3 as one block. Register 2 holds start flags and the low byte
            // of register 3 holds the station address. For example, register 3 = 0x0D05 gives
            // address 5.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes back1;
            long startflags = m100Variables[0].GetInt64(ValueSelection.PrimaryValue, out back1);
            long adress = m100Variables[1].GetInt64(ValueSelection.PrimaryValue, out back1);
            readadresamodulu312 = Convert.ToInt32(adress & 255);
            // Bit 8 of register 2 (value 256) marks initialization mode. The address is then shown
            // in yellow with "(INIT)" and is not compared with the station address in use.
            if ((startflags & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu312) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu312);
                TbAddress.BackColor = SystemColors.Control;
                // Red means the device reports an address different from the station number this
                // form communicates with.
                if (readadresamodulu312 != realadresamodulu312) { TbAddress.BackColor = Color.Red; }            
            }
            // The new-address box starts at the address the device reports, whichever branch was
            // taken.
            CbNewAddress.Text = Convert.ToString(readadresamodulu312);
        }
      
        /// <summary>
        /// The baud rate code is the high byte of register 3, the same register whose low byte
        /// holds the address. Codes 10 to 17 map to 1200 to 115200. For example, register 0x0D05
        /// gives code 13 and shows "9600".
        /// </summary>
        private void readbaudrate()             // ========READ BAUDRATE
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // Resets the background first so that a red mark from an earlier unknown code is
            // cleared.
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.PrimaryValue, out attributes);
            // Masking with 65280 (0xFF00) and shifting by 8 keeps the result in 0 to 255, so the
            // Int16 conversion cannot overflow.
            br = Convert.ToInt16((longvalue & 65280) >> 8);
            if (br == 10){CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400";}
            else if (br == 12) {CbBaudrate.Text = "4800"; }
            else if (br == 13) {CbBaudrate.Text = "9600"; }
            else if (br == 14) {CbBaudrate.Text = "19200";}
            else if (br == 15) {CbBaudrate.Text = "38400";}
            else if (br == 16) {CbBaudrate.Text = "57600";}
            else if (br == 17) {CbBaudrate.Text = "115200";}
            else CbBaudrate.BackColor = Color.Red;           
        }

        /// <summary>
        /// Matches FormMain.programuser exactly against "lite", "service" and "user". Any other
        /// value leaves visibility and form size unchanged.
        /// </summary>
        private void readusermode()             // ========READ USER MODE
        {
            // Lite mode hides the baud rate and initialization controls, disables the output
            // groups, and shrinks the form. It does not change GbOfflineAction visibility.
            if (FormMain.programuser == "lite")
            {
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;                
                GbOutputFunction.Enabled = false;
                GbSSROnTime.Enabled = false;
                GbDigitalOutputs.Enabled = false;
                this.ChangeFormSize(310, 520);
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            // Service mode shows and enables every group, including initialization, and uses the
            // tallest layout. PbMaxSize visibility is not changed here.
            if (FormMain.programuser == "service")
            {
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;              
                GbOfflineAction.Visible = true;
                GbOutputFunction.Enabled = true;
                GbSSROnTime.Enabled = true;
                GbDigitalOutputs.Enabled = true;             
                this.ChangeFormSize(470, 650);
                PbMinSize.Visible = true;              
                GbInitialization.Visible = true;
            }
            // User mode matches service mode except that the initialization group stays hidden and
            // the form is shorter.
            if (FormMain.programuser == "user")
            {
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbOfflineAction.Visible = true;
                GbOutputFunction.Enabled = true;
                GbSSROnTime.Enabled = true;
                GbDigitalOutputs.Enabled = true;                
                this.ChangeFormSize(470, 520);
                PbMinSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }
    }
}
