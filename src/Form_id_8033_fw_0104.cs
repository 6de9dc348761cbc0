/*
 * Provides a Windows Forms dialog that reads the firmware, module id, address and baud-rate
 * registers of one Modbus slave over a serial or TCP channel and shows them, colour-marked, in its
 * controls. The constructor takes the channel index, and CreateAndOpenChannelAndDriver builds the
 * ModbusUpdateDriver that every register access goes through. Each access first builds and
 * registers fresh communication variables with CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, then calls UpdateItem on mStatusItem and reads the value, so
 * registration, update and read must follow one another. SetMaskValue and SetNegativeValue change
 * bits of a register by read-modify-write, and readsettings chains the read methods with the
 * user-mode layout. The variable fields, attributes and longvalue are scratch state shared by all
 * of these methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Collections.Generic;

namespace Caldelio
{
    public partial class Form_id_8033_fw_0104 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported; it holds only 104, so any other
        /// value read from register 1 turns the firmware label red.
        /// </summary>
        List<int> fwlist = new List<int>() { 104 };
        /// <summary>
        /// Scratch variable replaced on every CreateAndRegisterVariables or
        /// CreateAndRegisterVariables100 call; it and mStatusItem describe the register most
        /// recently registered, so a caller must update and read it before the next registration.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register of the last CreateAndRegisterVariables100 block, index 0 being
        /// the start address.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        /// <summary>
        /// Created in CreateAndOpenChannelAndDriver; every register method calls it, so it must
        /// exist before any of them runs.
        /// </summary>
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared quality output of the GetInt64 calls; SetMaskValue and SetNegativeValue also pass
        /// the attributes from their read back into their write.
        /// </summary>
        RuntimeValueAttributes attributes;
        /// <summary>
        /// Static, so the flag is shared by every instance of this form; readsettings clears it for
        /// the duration of its reads.
        /// </summary>
        static bool allowwrite;
        /// <summary>
        /// Index into FormMain.COMCHANNEL and into the channel arrays of FormTransferChannel, fixed
        /// at construction.
        /// </summary>
        int channel;
        /// <summary>
        /// Baud-rate code taken from the high byte of register 3 in readbaudrate.
        /// </summary>
        int br;
        /// <summary>
        /// Slave station number put into every ModbusHWAddress; System.Convert.ToByte throws
        /// OverflowException if it lies outside 0 to 255.
        /// </summary>
        int realadresamodulu312;
        /// <summary>
        /// Address the module reports in the low byte of register 3, compared with
        /// realadresamodulu312 in readaddress.
        /// </summary>
        int readadresamodulu312;
        /// <summary>
        /// Scratch value shared by SetMaskValue and readbaudrate.
        /// </summary>
        long longvalue;
        string lastvalue;

        private System.Windows.Forms.Button BtSSR1;
        private System.Windows.Forms.Button BtSSR2;
        private System.Windows.Forms.Button BtSSR3;
        private System.Windows.Forms.Button BtSSR4;
        private System.Windows.Forms.Button BtSSR5;
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        private System.Windows.Forms.Button BtSSR8;
        private System.Windows.Forms.Button BtSSR7;
        private System.Windows.Forms.Button BtSSR6;
        private System.Windows.Forms.ComboBox CbStartSSR1;
        private System.Windows.Forms.ComboBox CbStartSSR2;
        private System.Windows.Forms.ComboBox CbStartSSR3;
        private System.Windows.Forms.ComboBox CbStartSSR4;
        private System.Windows.Forms.ComboBox CbStartSSR5;
        private System.Windows.Forms.ComboBox CbStartSSR6;
        private System.Windows.Forms.ComboBox CbStartSSR7;
        private System.Windows.Forms.ComboBox CbStartSSR8;
        private System.Windows.Forms.ComboBox CbOfflineSSR1;
        private System.Windows.Forms.ComboBox CbOfflineSSR2;
        private System.Windows.Forms.ComboBox CbOfflineSSR3;
        private System.Windows.Forms.ComboBox CbOfflineSSR4;
        private System.Windows.Forms.ComboBox CbOfflineSSR5;
        private System.Windows.Forms.ComboBox CbOfflineSSR6;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.ComboBox CbOfflineSSR7;
        private System.Windows.Forms.ComboBox CbOfflineSSR8;

        private System.Windows.Forms.ComboBox CbOfflineTime;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox GbOfflineAction;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.GroupBox groupBox4;
      
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.GroupBox GbStartAction;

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
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;

        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton RbPWMRelay1;
        private System.Windows.Forms.RadioButton RbSSRRelay1;
        private System.Windows.Forms.GroupBox GbOutputFunction;
        private System.Windows.Forms.GroupBox GbSSROnTime;
        private System.Windows.Forms.ComboBox CbSSROnTime1;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox CbSSROnTime8;
        private System.Windows.Forms.ComboBox CbSSROnTime4;
        private System.Windows.Forms.ComboBox CbSSROnTime6;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox CbSSROnTime2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox CbSSROnTime7;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox CbSSROnTime3;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox CbSSROnTime5;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton RbSSRRelay8;
        private System.Windows.Forms.RadioButton RbPWMRelay8;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton RbSSRRelay4;
        private System.Windows.Forms.RadioButton RbPWMRelay4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton RbSSRRelay6;
        private System.Windows.Forms.RadioButton RbPWMRelay6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton RbSSRRelay2;
        private System.Windows.Forms.RadioButton RbPWMRelay2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton RbSSRRelay7;
        private System.Windows.Forms.RadioButton RbPWMRelay7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton RbSSRRelay3;
        private System.Windows.Forms.RadioButton RbPWMRelay3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton RbSSRRelay5;
        private System.Windows.Forms.RadioButton RbPWMRelay5;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.ComboBox CbPWMTime;
        private System.Windows.Forms.Label label59;














        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_id_8033_fw_0104(FormTransferChannel frmTransfer)
        {
            // The channel index has to be taken from the static FormTransferChannel.kanal before
            // CreateAndOpenChannelAndDriver, which indexes with it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // After this call mDriver is ready for the register methods below.
            CreateAndOpenChannelAndDriver();
        }

        // USable functions
        void SetMaskValue(Int64 mask, UInt16 setvalue, int adress)
        {
            // Read-modify-write of the one register at adress: it is registered and read, the bits
            // in mask are cleared, setvalue is ORed in and the result written back. Example: read
            // 0x00F3, mask 0x000F and setvalue 0x0005 give 0x00F0 | 0x0005 = 0x00F5. Bits of
            // setvalue outside mask are ORed in as well.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // On a timed-out read the user sees a message box and nothing is written, so the
            // register keeps its content.
            if ((attributes.Quality & ValueQuality.TimedOut) == ValueQuality.TimedOut)
            {
                string message = "Set error!";
                string title = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
            else
            {
                longvalue &= (~mask);
                longvalue |= setvalue;
                // The new value goes in through the New selection with the attributes from the
                // read, and WriteItem then sends it to the module.
                mStatus.SetInt64Value(ValueSelection.New, longvalue, attributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// Toggles the bits in mask in register 4 under a lock on the form, so two calls cannot
        /// interleave their read and write. If any bit of mask is set, all of them are cleared,
        /// otherwise all are set: with value 0x06 and mask 0x04, 0x06 &amp; 0x04 = 4 &gt; 0, so the
        /// result is 0x02; with value 0x02 it becomes 0x06.
        /// </summary>
        void SetNegativeValue(Int64 mask)
        {
            lock (this)
            {
                CreateAndRegisterVariables(4);
                // The register is updated before the read so the toggle works on its current
                // content.
                mDriver.UpdateItem(mStatusItem);
                Int64 value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
                if ((value & mask) > 0)
                {
                    value &= (~mask);
                }
                else
                {
                    value |= mask;
                }
                // Quality is checked only after the toggle is computed; on a timeout the write is
                // skipped without any message, unlike SetMaskValue.
                if ((attributes.Quality & ValueQuality.TimedOut) != ValueQuality.TimedOut)
                {
                    mStatus.SetInt64Value(ValueSelection.New, value, attributes, ValueTransformation.None);
                    mDriver.WriteItem(mStatusItem);
                }
            }
        }
        /// <summary>
        /// Builds a ModbusUpdateDriver bound to the channel object that matches the type string in
        /// column 0 of FormMain.COMCHANNEL for this channel. "Serial" takes the serial channel
        /// array, while "TCPGate" and "TCP" both take the TCP channel array with identical setup.
        /// Afterwards the telegram timeout is set from FormTransferChannel.timeout in milliseconds,
        /// so 500 gives a maximum telegram duration of half a second.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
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
        /// Replaces mStatus and mStatusItem with a single holding register at the given address,
        /// read with ReadHoldingRegisters and written with WritePresetMultipleRegisters at that
        /// same address, and registers it with the driver as a one-item list. Each call builds new
        /// objects, so nothing from an earlier call is carried over.
        /// </summary>
        void CreateAndRegisterVariables(int register)
        {
            // Create a new variable
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0);

            // Create a list of items for driver
            UpdaterItemsList driverConfig = new UpdaterItemsList();

            // Prepare HW Address
            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = System.Convert.ToByte(realadresamodulu312);               // slave address
            address.AnalogType = AnalogType.ModbusInputFloat;
            address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            address.ReadStartingAddress = register;             // Read start address
            address.ReadQuantityInputs = 1;                          // Read X registers at once (from StartingAddress)
            address.WriteStartingAddress = register;            // Write start address 
            address.WriteFunctionCode = FunctionCode.WritePresetMultipleRegisters;

            // Register data for driver
            mStatus.CommunicationParameters = address;
            mStatusItem = new UpdaterItem(mStatus);
            driverConfig.Add(mStatusItem);

            mDriver.RegisterData(driverConfig);
        }
        /// <summary>
        /// Registers length consecutive holding registers starting at startadress, one variable
        /// each in m100Variables. Example: startadress 2 and length 2 give variable 0 at register 2
        /// with quantity 2 and variable 1 at register 3 with quantity 1. No write address or write
        /// function is set here, unlike CreateAndRegisterVariables. With length 0 the array is
        /// empty, the loop never runs, mStatus and mStatusItem keep their earlier values and an
        /// empty list is registered.
        /// </summary>
        void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Create a new variable
            m100Variables = new Int64CommunicationVariable[length];

            // Create a list of items for driver
            UpdaterItemsList driverConfig = new UpdaterItemsList();

            // Register data for driver
            // Prepare HW Address
            for (int i = 0; i < length; i++)
            {
                // On the first pass mStatus is made again and later given the same address object
                // as m100Variables[0].
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0);

                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = System.Convert.ToByte(realadresamodulu312);               // slave address
                address.AnalogType = AnalogType.ModbusInputFloat;
                address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                address.ReadStartingAddress = startadress + i;           // Read start address
                address.ReadQuantityInputs = length - i;                          // Read X registers at once (from StartingAddress)

                // mStatusItem, which wraps mStatus, is added before the first array item and is
                // the item the read methods pass to UpdateItem.
                if (i == 0)
                {
                    mStatus.CommunicationParameters = address;
                    mStatusItem = new UpdaterItem(mStatus);
                    driverConfig.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(m100Variables[i]);
                driverConfig.Add(item);
            }
            mDriver.RegisterData(driverConfig);
        }
        /// <summary>
        /// Refreshes the display in a fixed order: firmware from register 1, module id from
        /// register 0, address from registers 2 and 3, baud rate from register 3, then the
        /// user-mode layout, then readnastaveni. allowwrite stays false during these steps and is
        /// set true only at the end, so if one of them throws it remains false.
        /// </summary>
        void readsettings()
        {
            allowwrite = false;
            readfirmware();                     // cte sw verzi
            readmodule();
            readaddress();                      // pte adresu
            readbaudrate();                     // pte rychlost
            readusermode();                     // ptee usermode
            readnastaveni();
            // The initialization group is disabled whenever the station number is above 1.
            if (realadresamodulu312>1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }
        /// <summary>
        /// Reads register 1 as the firmware number and checks it against fwlist. Example: 104 is in
        /// the list, so the label turns light green and shows "104 (68)", decimal then hex.
        /// </summary>
        void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // Convert.ToInt32 throws OverflowException if the 64-bit value falls outside the int
            // range.
            int fw = System.Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None));
            // On Bad quality the user is told, the label turns red and the method returns before
            // the list check, leaving the tooltip as it was.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string title = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = System.Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }
        /// <summary>
        /// Reads register 0 and shows it in decimal and hex; only 51 keeps the normal control
        /// colour and sets the caption, and any other value turns the label red. No quality check
        /// is made here, so a failed read is not flagged separately.
        /// </summary>
        void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            if (value == 51)
            {
                string[] splitter = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = System.Convert.ToString(value) + " (" + String.Format("{0:X}", value) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = System.Convert.ToString(value) + " (" + String.Format("{0:X}", value) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Reads registers 2 and 3 in one block. Bit 8 (value 256) of register 2 makes the label
        /// show "(INIT)" in yellow; the station address is the low byte of register 3, for example
        /// 0x0A05 &amp; 255 = 5. Without that bit, a read address that differs from
        /// realadresamodulu312 turns the label red. Either way the new-address combo box starts at
        /// the read address.
        /// </summary>
        void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 initcheck = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // The second read overwrites the local attributes, and neither quality is checked.
            Int64 address = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            readadresamodulu312 = System.Convert.ToInt32(address & 255);
            if ((initcheck & 256) > 0)
            {
                TbAddress.Text = System.Convert.ToString(readadresamodulu312)+" (INIT)";
                TbAddress.BackColor = Color.Yellow;
                
            }
            else
            {
                TbAddress.Text = System.Convert.ToString(readadresamodulu312);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamodulu312 != realadresamodulu312)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            CbNewAddress.Text = System.Convert.ToString(readadresamodulu312);
        }
        /// <summary>
        /// Reads register 3 again, this time its high byte, as a code from 10 to 17 mapped to 1200
        /// up to 115200 baud. Example: 0x0D05 gives 0x0D00 &gt;&gt; 8 = 13 and the box shows 9600.
        /// The colour is reset to Window first so an earlier red mark clears; any other code turns
        /// the box red and leaves its text unchanged.
        /// </summary>
        void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            br = System.Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10)
            {
                CbBaudrate.Text = ("1200");
            }
            else
                if (br == 11)
                {
                    CbBaudrate.Text = ("2400");
                }
                else
                    if (br == 12)
                    {
                        CbBaudrate.Text = ("4800");
                    }
                    else
                        if (br == 13)
                        {
                            CbBaudrate.Text = ("9600");
                        }
                        else
                            if (br == 14)
                            {
                                CbBaudrate.Text = ("19200");
                            }
                            else
                                if (br == 15)
                                {
                                    CbBaudrate.Text = ("38400");
                                }
                                else
                                    if (br == 16)
                                    {
                                        CbBaudrate.Text = ("57600");
                                    }
                                    else
                                        if (br == 17)
                                        {
                                            CbBaudrate.Text = ("115200");
                                        }
                                        else CbBaudrate.BackColor = System.Drawing.Color.Red;
        
        }
        /// <summary>
        /// Sets visibility, enabling and form size from FormMain.programuser. "lite" hides baud
        /// rate, initialization and the size pictures and disables the output groups at 310 by 520;
        /// "service" shows all of these at 470 by 650; "user" matches service but hides
        /// initialization and the max-size picture keeps its state, using 470 by 520. Any other
        /// string leaves the layout untouched, and "lite" leaves the offline-action group as it
        /// was.
        /// </summary>
        void readusermode()
        {

            if (FormMain.programuser == "lite")
            {
                LbBaudrate.Visible = false; // baudrata
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                GbOutputFunction.Enabled = false;
                GbSSROnTime.Enabled = false;
                GbDigitalOutputs.Enabled = false;
                ChangeFormSize(310, 520);
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }

            if (FormMain.programuser == "service")
            {
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                GbOfflineAction.Visible = true; 
                GbOutputFunction.Enabled = true;
                GbSSROnTime.Enabled = true;
                GbDigitalOutputs.Enabled = true;
                ChangeFormSize(470, 650);
                PbMinSize.Visible = true;
                GbInitialization.Visible = true;
            }

            if (FormMain.programuser == "user")
            {
                LbBaudrate.Visible = true; // baudrata
                CbBaudrate.Visible = true;
                GbOfflineAction.Visible = true;
                GbOutputFunction.Enabled = true;
                GbSSROnTime.Enabled = true;
                GbDigitalOutputs.Enabled = true;
                ChangeFormSize(470, 520);
                PbMinSize.Visible = true;
                GbInitialization.Visible = false; // gbinit
            }
        
        }
        #endregion
    }
}
