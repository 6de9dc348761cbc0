/*
 * Drives one Modbus module with eight resistance inputs from a Windows form. The constructor
 * builds a ModbusUpdateDriver on the transport that FormMain.COMCHANNEL names for the channel.
 * Load then reads the module's identity and communication registers and starts a 250 ms timer that
 * shows the eight inputs. Every direct register access goes through the shared fields mStatus,
 * mStatusItem and attributes, and a CreateAndRegisterVariables call must rebuild them before each
 * UpdateItem or WriteItem aimed at a different register. The timer does not poll the module: it
 * reads values already cached in FormMain.Blocks through the nested Register class and publishes
 * display text into FormMain.FormResume through Popis. Calibration probes the serial ports for one
 * of two calibrator models by their identification reply, then drives the module's register 2 with
 * command words while the calibrator outputs fixed resistances.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using graph_demo;

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;

namespace Caldelio
{
    /// <summary>
    /// Form bound to one channel index, taken from FormTransferChannel.kanal in the constructor,
    /// and one station address, taken from FormTransferChannel.adress at Load; every driver
    /// variable it registers uses that station address.
    /// </summary>
    public class Form550 : Form
    {
        /// <summary>
        /// Port names are captured once when the form is constructed, and BtInitialization_Click
        /// probes only these names, so a port that appears later is not tried until the form is
        /// opened again.
        /// </summary>
        private string[] ports = System.IO.Ports.SerialPort.GetPortNames();

        /// <summary>
        /// Firmware numbers that readfirmware treats as supported; any other value read from
        /// register 1 paints the firmware field red and shows a warning, but reading of the other
        /// settings continues.
        /// </summary>
        private List<int> fwlist = new List<int>(){5};
        //-----------------------------variables------------------------------
        private Int64CommunicationVariable
            mStatus = null;
        /// <summary>
        /// Holds one variable per register from the last CreateAndRegisterVariables100 call; index
        /// 0 is the start register, so callers read m100Variables[0] for the first register of the
        /// span.
        /// </summary>
        private Int64CommunicationVariable[]
            m100Variables = null; //pole 100 promĚnných
        /// <summary>
        /// The updater item that every UpdateItem and WriteItem in this form acts on; each
        /// CreateAndRegisterVariables call replaces it, so it refers to the most recently
        /// registered register only.
        /// </summary>
        private UpdaterItem
            mStatusItem;
        /// <summary>
        /// Kept so that the close handler can release this module's block through BlockRemove and
        /// so that the register-list forms receive the same transfer channel.
        /// </summary>
        FormTransferChannel
            frmTransfer;
        /// <summary>
        /// Null until CreateAndOpenChannelAndDriver matches the channel type; all register reads
        /// and writes in this form go through this one driver.
        /// </summary>
        ModbusUpdateDriver
            mDriver = null;
        /// <summary>
        /// Filled by the most recent GetInt64; the read paths test its CommunicationError flag, and
        /// the write paths pass it back unchanged to SetInt64Value.
        /// </summary>
        RuntimeValueAttributes
            attributes;
        /// <summary>
        /// realadresamodulu550 is the station number that the driver addresses, and
        /// readadresamodulu550 is the address the module reports in the low byte of register 3; the
        /// cached-block lookups and the resume-table lookups are keyed by the reported address.
        /// </summary>
        private int
            readadresamodulu550,
            realadresamodulu550,
            bordersize,
            channel;
        /// <summary>
        /// Baud-rate code taken from the high byte of register 3: codes 10 to 17 stand for 1200 to
        /// 115200 baud in the steps listed in readbaudrate.
        /// </summary>
        int
            br;
        /// <summary>
        /// Scratch value shared by SetMaskValue and readbaudrate; it is overwritten on every call,
        /// so no value survives between calls.
        /// </summary>
        long
            longvalue;
        /// <summary>
        /// False while readsettings fills the controls, so that CbBaudrate_SelectedIndexChanged
        /// does not write the value it has just read back to the module.
        /// </summary>
        bool
            allowwrite;
        /// <summary>
        /// lastvalue is the address text restored when a CbNewAddress entry is rejected; vysledek
        /// is the last raw register value as decimal text, which the calibration steps parse after
        /// showinit, readiniceprom or hodnotachannelu.
        /// </summary>
        string
            lastvalue,
            vysledek;
        /// <summary>
        /// teplotacidla is the output of the vypocitej converters and doublevalue is their parsed
        /// input; vyctena and q1 to q8 carry each input's raw count and its value scaled to 0 to
        /// 1600 Ohm during a timer tick.
        /// </summary>
        double
            teplotacidla,
            doublevalue,
            vyctena, q1, q2, q3, q4, q5, q6, q7, q8;
        private System.Windows.Forms.Button BtInitialization;
        /// <summary>
        /// Reused for every probe and every calibration session; BtInitialization_Click sets
        /// PortName and BaudRate on it before a calibration routine opens it again.
        /// </summary>
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.GroupBox GbAnalogInputs;
        private System.Windows.Forms.Label LbValueAI7;
        private System.Windows.Forms.Label LbValueAI6;
        private System.Windows.Forms.Label LbValueAI5;
        private System.Windows.Forms.Label LbValueAI4;
        private System.Windows.Forms.Label LbValueAI3;
        private System.Windows.Forms.Label LbValueAI2;
        private System.Windows.Forms.Label LbValueAI1;
        private System.Windows.Forms.Label LbValueAI8;
        /// <summary>
        /// Ticks every 250 ms (set in InitializeComponent); it is switched off during the EEPROM
        /// write and during calibration, because MessageBox dialogs pump messages and a running
        /// timer would otherwise tick in the middle of those sequences.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.ComboBox CbRangeAI1;
        private System.Windows.Forms.ComboBox CbRangeAI8;
        private System.Windows.Forms.ComboBox CbRangeAI2;
        private System.Windows.Forms.ComboBox CbRangeAI3;
        private System.Windows.Forms.ComboBox CbRangeAI4;
        private System.Windows.Forms.ComboBox CbRangeAI5;
        private System.Windows.Forms.ComboBox CbRangeAI6;
        private System.Windows.Forms.ComboBox CbRangeAI7;
        private System.Windows.Forms.Label LbHexValueAI1;
        private System.Windows.Forms.Label LbHexValueAI2;
        private System.Windows.Forms.Label LbHexValueAI3;
        private System.Windows.Forms.Label LbHexValueAI4;
        private System.Windows.Forms.Label LbHexValueAI5;
        private System.Windows.Forms.Label LbHexValueAI6;
        private System.Windows.Forms.Label LbHexValueAI8;
        private System.Windows.Forms.Label LbHexValueAI7;
        /// <summary>
        /// When checked, which is the designer default, calibration runs the 0 to 1600 Ohm offset,
        /// span and check steps; when unchecked, only the init and EEPROM checks run.
        /// </summary>
        private System.Windows.Forms.CheckBox ChBInitializationRange0_1600;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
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
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LbAnalogInput4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LbAnalogInput3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LbAnalogInput2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LbAnalogInput1;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        /// <summary>
        /// Designer container that owns the serial port, the timer and the tooltip; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of these steps matters: channel must be set before
        /// CreateAndOpenChannelAndDriver indexes COMCHANNEL and the channel arrays with it; no
        /// module I/O happens here, only later in Load.
        /// </summary>
        public Form550(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
        // ZápĚt bitu (32bitovÜ)
        void SetMaskValue(long mask, long setvalue, int adress)
        {
            // Read-modify-write of one holding register: it registers the register, reads it,
            // clears the bits in mask and ORs in setvalue, so bits outside mask keep their current
            // state; for example, register 3 holding 0x0D05 with mask 0xFF and setvalue 0x07
            // becomes 0x0D07.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Linear);
            // CommunicationError is one flag within Quality, so it is tested with a mask rather
            // than with equality; on an error nothing is written and only a message box is shown.
            bool error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            if (error == true)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // maskovĚní
                longvalue &= ~(mask);
                // setvalue is ORed in without being masked, so a caller has to keep it inside mask
                // or it will also set bits outside the masked field.
                longvalue |= (setvalue);
                mStatus.SetInt64Value(ValueSelection.Source, longvalue, attributes, ValueTransformation.Linear);
                // WriteMultipleRegisters sends the whole register, including the bits that the
                // mask left unchanged.
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// Create channel and driver
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {
            // The string in COMCHANNEL[channel, 0] selects the transport: "Serial" takes the
            // channel from mSerialChannel, while "TCPGate" and "TCP" both take mTCPChannel at the
            // same index.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                //channelov⌐ driver m› p¯edat parametry
                mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                //------------------TCP redundantnφ---------------
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];

                //channelov⌐ driver m› p¯edat parametry
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                //------------------TCP-----------------------------
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];

                //channelov⌐ driver m› p¯edat parametry
                mDriver.InitDriver(null);
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Replaces mStatus and mStatusItem with a fresh one-register variable on station
        /// realadresamodulu550 and registers it with the driver; it reads with ReadHoldingRegisters
        /// and writes with WriteMultipleRegisters at the same address. The station number goes
        /// through Convert.ToByte, which throws for a value above 255.
        /// </summary>
        void CreateAndRegisterVariables(int register)
        {
            // Create variables & UpdaterItems
            mStatus = new Int64CommunicationVariable("", "",
                ValueAccess.ReadOnly, 0, Guid.Empty);

            // A new list is built on every call, so each call registers exactly one item, however
            // many items earlier calls registered.
            UpdaterItemsList myItems = new UpdaterItemsList();

            // Set variable's (e.g. mStatus) communication parameters
            ModbusHWAddress mbHWStatus = new ModbusHWAddress();

            // station number
            mbHWStatus.StationNumber = Convert.ToByte(realadresamodulu550);

            // define read function code, read start address, read amount
            mbHWStatus.AnalogType = AnalogType.Input;
            mbHWStatus.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            mbHWStatus.ReadStartingAddress = register;
            mbHWStatus.ReadQuantityInputs = 1;

            // define write function code, read start address
            mbHWStatus.WriteStartingAddress = register;
            mbHWStatus.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

            // The variable holds only the address descriptor; the UpdaterItem built next is the
            // handle that UpdateItem and WriteItem take.
            mStatus.CommunicationParameters = mbHWStatus;
            mStatusItem = new UpdaterItem(mStatus);
            myItems.Add(mStatusItem);
            // Register items in the driver
            mDriver.RegisterData(myItems);
        }

        /// <summary>
        /// Registers length consecutive registers from startadress, one variable for each register,
        /// for the read-only identity and settings reads; callers update mStatusItem and then take
        /// the values from m100Variables.
        /// </summary>
        void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            // Create variables & UpdaterItems
            UpdaterItemsList myItems = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // mStatus is rebuilt only in the first pass, so that it carries the same address
                // descriptor as element 0.
                if(i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M500 Stavy", "", ValueAccess.ReadOnly, 0, Guid.Empty);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "",
                    ValueAccess.ReadOnly, 0, Guid.Empty);

                // Set variable's (anotherVariable) communication parameters
                ModbusHWAddress mbHW = new ModbusHWAddress();

                // station number
                mbHW.StationNumber = Convert.ToByte(realadresamodulu550);

                // define read function code, read start address, read amount
                mbHW.AnalogType = AnalogType.Input;
                mbHW.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                // For example, a call with (2, 2) gives element 0 a read that starts at register 2
                // with quantity 2, and element 1 a read that starts at register 3 with quantity 1,
                // so the first item's read covers the whole span.
                mbHW.ReadStartingAddress = startadress + i;
                mbHW.ReadQuantityInputs = length - i;
                if(i == 0)
                {
                    // mStatus and element 0 share this descriptor, and mStatusItem, built on
                    // mStatus, is the item that readfirmware, readmodule, readaddress and
                    // readbaudrate update.
                    mStatus.CommunicationParameters = mbHW;

                    // Register items in the driver
                    mStatusItem = new UpdaterItem(mStatus);
                    myItems.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = mbHW;

                UpdaterItem _item = new UpdaterItem(m100Variables[i]);
                myItems.Add(_item);
            }

            // Register items in the driver
            mDriver.RegisterData(myItems);
        }
        /// <summary>
        /// Reads identity and communication settings in a fixed order; readaddress has to run
        /// before createresumedata and before the timer, because it sets readadresamodulu550, which
        /// keys both.
        /// </summary>
        private void readsettings()
        {
            // ------------- load Version + comunication readings ------- 
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();

            // Initialization stays enabled only for a station address of 1 or lower; this method
            // never re-enables the group once it is disabled.
            if ((realadresamodulu550 > 1))
            {
                GbInitialization.Enabled = false;
            }
            // Writes from the baud-rate box are allowed again only after every control holds
            // values read from the module.
            allowwrite = true;
        }
        /// <summary>
        /// Register 1 holds the firmware number.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1,1);
            mDriver.UpdateItem(mStatusItem);
            int firmwarenumber = (int)m100Variables[0].GetInt64(ValueSelection.PrimaryOrSecondary, out attributes, ValueTransformation.Linear);
            // On a communication error the field shows the error and the method returns before the
            // supported-version check and before the numeric display.
            if (((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            
            // For example, a value of 5 is in fwlist and turns the field green, while a value of 6
            // shows the warning and turns it red.
            if (fwlist.Contains(firmwarenumber))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                const string message = "Unsupported version of firmware! Some functions may not be available.";
                const string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shows the value in decimal and in hexadecimal, for example 18 as "18 (12)".
            TbFirmwareHex.Text = Convert.ToString(firmwarenumber) + " (" + String.Format("{0:X}", firmwarenumber) + ")";
        }
        /// <summary>
        /// Register 0 holds the module identifier.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0,1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long longValue = m100Variables[0].GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                       ValueTransformation.Linear);
            
            // 85 (0x55) is the only identifier accepted; any other value is still shown, but in
            // red.
            if (longValue == 85)
            {
                string[] t = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(longValue) + " (" + String.Format("{0:X}", longValue) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(longValue) + " (" + String.Format("{0:X}", longValue) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }
        /// <summary>
        /// Reads registers 2 and 3 in one span: bit 0x0100 of register 2 marks init mode, and the
        /// low byte of register 3 is the module's address.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2,2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long
                longValue21 = m100Variables[0].GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                       ValueTransformation.Linear),
                longValue22 = m100Variables[1].GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                       ValueTransformation.Linear);
            // For example, register 3 holding 0x0D05 gives address 5; the high byte, here 0x0D, is
            // the baud code that readbaudrate decodes.
            readadresamodulu550 = Convert.ToInt32(longValue22 & 0x00FF);
            // In init mode the field turns yellow and the comparison with the driver's station
            // address is skipped.
            if ((longValue21 & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu550) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu550);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Red means the module reports an address other than the one the driver polls.
                if (readadresamodulu550 != realadresamodulu550)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // Seeding the new-address box with the current address makes a later Leave or Enter
            // key write the same address back unchanged.
            CbNewAddress.Text = Convert.ToString(readadresamodulu550);
        }
        /// <summary>
        /// Register 3 again, this time for its high byte.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Linear);
            // For example, 0x0D05 masked to 0x0D00 and shifted right by 8 gives 13, which is shown
            // as "9600"; codes outside 10 to 17 leave the text unchanged and paint the box red.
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
        /// <summary>
        /// Lays the form out by FormMain.programuser: "lite" shows the inputs group disabled at
        /// 310×300, "user" gives 470×300, "service" gives 625×455, and any other value leaves the
        /// current layout in place.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 300);
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbAnalogInputs.Enabled = false;
                GbSettings.Visible = false;
                GbInitialization.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(625, 455);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
                GbInitialization.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(470, 300);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
                GbInitialization.Visible = true;
            }
        }
        private void readnastaveni()
        {
        }
        /// <summary>
        /// Sets bit 0 of register 2 and rewrites register 3 with a mask of 0, which sends its
        /// current value back unchanged; the message then says that a controller reboot applies a
        /// new address and baud rate.
        /// </summary>
        private void writealltoeeprom()
        {
            // The timer is stopped first so that no tick runs while these writes and the dialog
            // are pending.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x00000001, 0x00000001, 2); //powerup
            SetMaskValue(0x00000000, 0x00000000, 3); //addres

            const string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            const string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// realadresamodulu550 has to be set before readsettings, because every variable
        /// registration uses it as the station number; createresumedata needs readadresamodulu550
        /// from readaddress, so the timer starts last.
        /// </summary>
        private void Form550_Load(object sender, EventArgs e)
        {
            // Recorded here; nothing else in this class reads it.
            bordersize = SystemInformation.FrameBorderSize.Width;
            realadresamodulu550 = FormTransferChannel.adress;
            // Create and register variables 
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Stops the timer before releasing the cached block and the resume entry, so that no tick
        /// looks them up after they are gone.
        /// </summary>
        private void Form550_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            // The block is released by the driver's station address, while the resume entry below
            // is removed by the address the module reported.
            frmTransfer.BlockRemove(realadresamodulu550);
            Popis unikatnipopis = new Popis();
            // Uses readadresamodulu550 because createresumedata stored the entry under that
            // address.
            unikatnipopis.Remove(channel, readadresamodulu550);
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys work whichever control has
        /// focus.
        /// </summary>
        private void Form550_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // F5 repeats the full settings read, including the layout by user mode.
                readsettings();
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                // Opens the help file that sits next to the executable, at topic id 400.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm",
                        HelpNavigator.TopicId,
                        "400");
            }
        }

        //------------------------------Userinterface methods---------------------------
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The two tests cannot both be true, so the XOR acts as an OR and rejects anything
                // outside 1 to 255, such as 300 or 0; text that is not a number, or a number
                // beyond the Int16 range, throws and ends in the catch, which also restores
                // lastvalue.
                if (((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0)))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newValue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    // Only the low byte of register 3 changes, so the baud code in the high byte
                    // is kept.
                    SetMaskValue(0x000000FF, newValue, 3);
                    // The accepted text becomes the new fallback value for the next rejected
                    // entry.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Remembered on focus so that a rejected entry can be rolled back to this text.
            lastvalue = CbNewAddress.Text;
        }
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // The Return key runs the same validation and write as a selection change, so one edit
            // can be written more than once: on Return, on selection and on Leave.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0)))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort newValue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x000000FF, newValue, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box validates and writes again, even when the text has not changed
                // since the last write.
                if (((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0)))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newValue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x000000FF, newValue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Publishes a 3 by 8 string table to FormMain.FormResume: row 0 holds the channel, the
        /// module-reported address, the window title and the input count, row 1 holds the input
        /// names, and row 2 is filled on each tick by Popis.Update with the display text.
        /// </summary>
        private void createresumedata()
        {
            string[,] tmppopis = new string[3, 8];
            // Popis finds this table by comparing row 0, columns 0 and 1, with channel.ToString()
            // and address.ToString(), so both have to be stored in that same decimal form.
            tmppopis[0, 0] = channel.ToString();
            tmppopis[0, 1] = readadresamodulu550.ToString(); ;
            tmppopis[0, 2] = this.Text;
            tmppopis[0, 3] = "8";
            tmppopis[1, 0] = "AI1";
            tmppopis[1, 1] = "AI2";
            tmppopis[1, 2] = "AI3";
            tmppopis[1, 3] = "AI4";
            tmppopis[1, 4] = "AI5";
            tmppopis[1, 5] = "AI6";
            tmppopis[1, 6] = "AI7";
            tmppopis[1, 7] = "AI8";
            FormMain.FormResume.Add(tmppopis);
        }
        /// <summary>
        /// Converts resistance text to °C by linear interpolation over a table with 10 °C steps
        /// from −20 to 100, computing upper − 10·(hi − R)/(hi − lo) in each segment; input outside
        /// the table clamps to −20 or 100. For example, 1022.4 Ohm lies between 1000 (0 °C) and
        /// 1044.8 (10 °C), which gives 10 − 10·22.4/44.8 = 5 °C.
        /// </summary>
        private void vypocitejNi1000(string text)
        {
            // Parses with the current culture, which matches the culture that tm_Tick_Tick used
            // when it formatted the text.
            doublevalue = Convert.ToDouble(text);
            // The < branch and the == branch both give −20, so the clamp includes the first
            // breakpoint.
            if (doublevalue < 913.5) { teplotacidla = -20; }
            else if (doublevalue == 913.5) { teplotacidla = -20; }
            else if (doublevalue > 913.5 & doublevalue < 956.2)
            {
                double a, b;
                a = (956.2 - 913.5);
                b = 956.2 - doublevalue;
                // Segments below 0 °C negate the distance from −10 instead; for example, 935 Ohm
                // gives −(10 + 10·21.2/42.7) ≈ −14.97 °C.
                teplotacidla = -1 * (10 + ((10 / a) * b));
            }
            else if (doublevalue == 956.2) { teplotacidla = -10; }
            else if (doublevalue > 956.2 & doublevalue < 1000)
            {
                double a, b;
                a = (1000 - 956.2);
                b = 1000 - doublevalue;
                // The 0 + keeps the same form as the segment below; for example, 978.1 Ohm gives
                // −(10·21.9/43.8) = −5 °C.
                teplotacidla = -1 * (0 + ((10 / a) * b));
            }
            else if (doublevalue == 1000) { teplotacidla = 0; }
            else if (doublevalue > 1000 & doublevalue < 1044.8)
            {
                double a, b;
                a = (1044.8 - 1000);
                b = 1044.8 - doublevalue;
                teplotacidla = (10 - ((10 / a) * b));
            }
            else if (doublevalue == 1044.8) { teplotacidla = 10; }
            else if (doublevalue > 1044.8 & doublevalue < 1090.7)
            {
                double a, b;
                a = (1090.7 - 1044.8);
                b = 1090.7 - doublevalue;
                teplotacidla = (20 - ((10 / a) * b));
            }
            else if (doublevalue == 1090.7) { teplotacidla = 20; }
            else if (doublevalue > 1090.7 & doublevalue < 1137.6)
            {
                double a, b;
                a = (1137.6 - 1090.7);
                b = 1137.6 - doublevalue;
                teplotacidla = (30 - ((10 / a) * b));
            }
            else if (doublevalue == 1137.6) { teplotacidla = 30; }
            else if (doublevalue > 1137.6 & doublevalue < 1185.7)
            {
                double a, b;
                a = (1185.7 - 1137.6);
                b = 1185.7 - doublevalue;
                teplotacidla = (40 - ((10 / a) * b));
            }
            else if (doublevalue == 1185.7) { teplotacidla = 40; }
            else if (doublevalue > 1185.7 & doublevalue < 1235)
            {
                double a, b;
                a = (1235 - 1185.7);
                b = 1235 - doublevalue;
                teplotacidla = (50 - ((10 / a) * b));
            }
            else if (doublevalue == 1235) { teplotacidla = 50; }
            else if (doublevalue > 1235 & doublevalue < 1285.4)
            {
                double a, b;
                a = (1285.4 - 1235);
                b = 1285.4 - doublevalue;
                teplotacidla = (60 - ((10 / a) * b));
            }
            else if (doublevalue == 1285.4) { teplotacidla = 60; }
            else if (doublevalue > 1285.4 & doublevalue < 1337.1)
            {
                double a, b;
                a = (1337.1 - 1285.4);
                b = 1337.1 - doublevalue;
                teplotacidla = (70 - ((10 / a) * b));
            }
            else if (doublevalue == 1337.1) { teplotacidla = 70; }
            else if (doublevalue > 1337.1 & doublevalue < 1390.1)
            {
                double a, b;
                a = (1390.1 - 1337.1);
                b = 1390.1 - doublevalue;
                teplotacidla = (80 - ((10 / a) * b));
            }
            else if (doublevalue == 1390.1) { teplotacidla = 80; }
            else if (doublevalue > 1390.1 & doublevalue < 1444.4)
            {
                double a, b;
                a = (1444.4 - 1390.1);
                b = 1444.4 - doublevalue;
                teplotacidla = (90 - ((10 / a) * b));
            }
            else if (doublevalue == 1444.4) { teplotacidla = 90; }
            else if (doublevalue > 1444.4 & doublevalue < 1500)
            {
                double a, b;
                a = (1500 - 1444.4);
                b = 1500 - doublevalue;
                teplotacidla = (100 - ((10 / a) * b));
            }
            else if (doublevalue == 1500) { teplotacidla = 100; }
            else if (doublevalue > 1500) { teplotacidla = 100; }
        }
        /// <summary>
        /// Same interpolation scheme as vypocitejNi1000 over its own table: 893 Ohm at −20 °C, 1000
        /// at 0 and 1617.8 at 100; for example, 1027.75 Ohm gives 10 − 10·27.75/55.5 = 5 °C.
        /// </summary>
        private void vypocitejNi1001(string text)
        {
            doublevalue = Convert.ToDouble(text);
            if (doublevalue < 893) { teplotacidla = -20; }
            else if (doublevalue == 893) { teplotacidla = -20; }
            else if (doublevalue > 893 & doublevalue < 945.8)
            {
                double a, b;
                a = (945.8 - 893);
                b = 945.8 - doublevalue;
                // For example, 919.4 Ohm gives −(10 + 10·26.4/52.8) = −15 °C.
                teplotacidla = -1 * (10 + ((10 / a) * b));
            }
            else if (doublevalue == 945.8) { teplotacidla = -10; }
            else if (doublevalue > 945.8 & doublevalue < 1000)
            {
                double a, b;
                a = (1000 - 945.8);
                b = 1000 - doublevalue;
                teplotacidla = -1 * (0 + ((10 / a) * b));
            }
            else if (doublevalue == 1000) { teplotacidla = 0; }
            else if (doublevalue > 1000 & doublevalue < 1055.5)
            {
                double a, b;
                a = (1055.5 - 1000);
                b = 1055.5 - doublevalue;
                teplotacidla = (10 - ((10 / a) * b));
            }
            else if (doublevalue == 1055.5) { teplotacidla = 10; }
            else if (doublevalue > 1055.5 & doublevalue < 1112.4)
            {
                double a, b;
                a = (1112.4 - 1055.5);
                b = 1112.4 - doublevalue;
                teplotacidla = (20 - ((10 / a) * b));
            }
            else if (doublevalue == 1112.4) { teplotacidla = 20; }
            else if (doublevalue > 1112.4 & doublevalue < 1170.6)
            {
                double a, b;
                a = (1170.6 - 1112.4);
                b = 1170.6 - doublevalue;
                teplotacidla = (30 - ((10 / a) * b));
            }
            else if (doublevalue == 1170.6) { teplotacidla = 30; }
            else if (doublevalue > 1170.6 & doublevalue < 1230.1)
            {
                double a, b;
                a = (1230.1 - 1170.6);
                b = 1230.1 - doublevalue;
                teplotacidla = (40 - ((10 / a) * b));
            }
            else if (doublevalue == 1230.1) { teplotacidla = 40; }
            else if (doublevalue > 1230.1 & doublevalue < 1291.1)
            {
                double a, b;
                a = (1291.1 - 1230.1);
                b = 1291.1 - doublevalue;
                teplotacidla = (50 - ((10 / a) * b));
            }
            else if (doublevalue == 1291.1) { teplotacidla = 50; }
            else if (doublevalue > 1291.1 & doublevalue < 1353.4)
            {
                double a, b;
                a = (1353.4 - 1291.1);
                b = 1353.4 - doublevalue;
                teplotacidla = (60 - ((10 / a) * b));
            }
            else if (doublevalue == 1353.4) { teplotacidla = 60; }
            else if (doublevalue > 1353.4 & doublevalue < 1417.2)
            {
                double a, b;
                a = (1417.2 - 1353.4);
                b = 1417.2 - doublevalue;
                teplotacidla = (70 - ((10 / a) * b));
            }
            else if (doublevalue == 1417.2) { teplotacidla = 70; }
            else if (doublevalue > 1417.2 & doublevalue < 1482.5)
            {
                double a, b;
                a = (1482.5 - 1417.2);
                b = 1482.5 - doublevalue;
                teplotacidla = (80 - ((10 / a) * b));
            }
            else if (doublevalue == 1482.5) { teplotacidla = 80; }
            else if (doublevalue > 1482.5 & doublevalue < 1549.3)
            {
                double a, b;
                a = (1549.3 - 1482.5);
                b = 1549.3 - doublevalue;
                teplotacidla = (90 - ((10 / a) * b));
            }
            else if (doublevalue == 1549.3) { teplotacidla = 90; }
            else if (doublevalue > 1549.3 & doublevalue < 1617.8)
            {
                double a, b;
                a = (1617.8 - 1549.3);
                b = 1617.8 - doublevalue;
                teplotacidla = (100 - ((10 / a) * b));
            }
            else if (doublevalue == 1617.8) { teplotacidla = 100; }
            else if (doublevalue > 1617.8) { teplotacidla = 100; }
        }
        /// <summary>
        /// Same scheme over a table from 92.16 Ohm at −20 °C through 100 Ohm at 0 to 138.51 at 100;
        /// for example, 101.95 Ohm gives 10 − 10·1.95/3.9 = 5 °C.
        /// </summary>
        private void vypocitejPt100(string text)
        {
            doublevalue = Convert.ToDouble(text);
            if (doublevalue < 92.160) { teplotacidla = -20; }
            else if (doublevalue == 92.16) { teplotacidla = -20; }
            else if (doublevalue > 92.16 & doublevalue < 96.09)
            {
                double a, b;
                a = (96.09 - 92.16);
                b = 96.09 - doublevalue;
                teplotacidla = -1 * (10 + ((10 / a) * b));
            }
            else if (doublevalue == 96.09) { teplotacidla = -10; }
            else if (doublevalue > 96.09 & doublevalue < 100)
            {
                double a, b;
                a = (100 - 96.09);
                b = 100 - doublevalue;
                // For example, 98.045 Ohm gives −(10·1.955/3.91) = −5 °C.
                teplotacidla = -1 * (0 + ((10 / a) * b));
            }
            else if (doublevalue == 100) { teplotacidla = 0; }
            else if (doublevalue > 100 & doublevalue < 103.9)
            {
                double a, b;
                a = (103.9 - 100);
                b = 103.9 - doublevalue;
                teplotacidla = (10 - ((10 / a) * b));
            }
            else if (doublevalue == 103.9) { teplotacidla = 10; }
            else if (doublevalue > 103.9 & doublevalue < 107.79)
            {
                double a, b;
                a = (107.79 - 103.9);
                b = 107.79 - doublevalue;
                teplotacidla = (20 - ((10 / a) * b));
            }
            else if (doublevalue == 107.79) { teplotacidla = 20; }
            else if (doublevalue > 107.79 & doublevalue < 111.67)
            {
                double a, b;
                a = (111.67 - 107.79);
                b = 111.67 - doublevalue;
                teplotacidla = (30 - ((10 / a) * b));
            }
            else if (doublevalue == 111.67) { teplotacidla = 30; }
            else if (doublevalue > 111.67 & doublevalue < 115.54)
            {
                double a, b;
                a = (115.54 - 111.67);
                b = 115.54 - doublevalue;
                teplotacidla = (40 - ((10 / a) * b));
            }
            else if (doublevalue == 115.54) { teplotacidla = 40; }
            else if (doublevalue > 115.54 & doublevalue < 119.4)
            {
                double a, b;
                a = (119.4 - 115.54);
                b = 119.4 - doublevalue;
                teplotacidla = (50 - ((10 / a) * b));
            }
            else if (doublevalue == 119.4) { teplotacidla = 50; }
            else if (doublevalue > 119.4 & doublevalue < 123.24)
            {
                double a, b;
                a = (123.24 - 119.4);
                b = 123.24 - doublevalue;
                teplotacidla = (60 - ((10 / a) * b));
            }
            else if (doublevalue == 123.24) { teplotacidla = 60; }
            else if (doublevalue > 123.24 & doublevalue < 127.08)
            {
                double a, b;
                a = (127.08 - 123.24);
                b = 127.08 - doublevalue;
                teplotacidla = (70 - ((10 / a) * b));
            }
            else if (doublevalue == 127.08) { teplotacidla = 70; }
            else if (doublevalue > 127.08 & doublevalue < 130.9)
            {
                double a, b;
                a = (130.9 - 127.08);
                b = 130.9 - doublevalue;
                teplotacidla = (80 - ((10 / a) * b));
            }
            else if (doublevalue == 130.9) { teplotacidla = 80; }
            else if (doublevalue > 130.9 & doublevalue < 134.71)
            {
                double a, b;
                a = (134.71 - 130.9);
                b = 134.71 - doublevalue;
                teplotacidla = (90 - ((10 / a) * b));
            }
            else if (doublevalue == 134.71) { teplotacidla = 90; }
            else if (doublevalue > 134.71 & doublevalue < 138.51)
            {
                double a, b;
                a = (138.51 - 134.71);
                b = 138.51 - doublevalue;
                teplotacidla = (100 - ((10 / a) * b));
            }
            else if (doublevalue == 138.51) { teplotacidla = 100; }
            else if (doublevalue > 138.51) { teplotacidla = 100; }
        }
        /// <summary>
        /// Same scheme over a table from 460.8 Ohm at −20 °C through 500 at 0 to 692.55 at 100; for
        /// example, 509.75 Ohm gives 10 − 10·9.75/19.5 = 5 °C.
        /// </summary>
        private void vypocitejPt500(string text)
        {
            doublevalue = Convert.ToDouble(text);
            if (doublevalue < 460.8) { teplotacidla = -20; }
            else if (doublevalue == 460.8) { teplotacidla = -20; }
            else if (doublevalue > 460.8 & doublevalue < 480.45)
            {
                double a, b;
                a = (480.45 - 460.8);
                b = 480.45 - doublevalue;
                teplotacidla = -1 * (10 + ((10 / a) * b));
            }
            else if (doublevalue == 480.45) { teplotacidla = -10; }
            else if (doublevalue > 480.45 & doublevalue < 500)
            {
                double a, b;
                a = (500 - 480.45);
                b = 500 - doublevalue;
                teplotacidla = -1 * (0 + ((10 / a) * b));
            }
            else if (doublevalue == 500) { teplotacidla = 0; }
            else if (doublevalue > 500 & doublevalue < 519.5)
            {
                double a, b;
                a = (519.5 - 500);
                b = 519.5 - doublevalue;
                teplotacidla = (10 - ((10 / a) * b));
            }
            else if (doublevalue == 519.5) { teplotacidla = 10; }
            else if (doublevalue > 519.5 & doublevalue < 538.95)
            {
                double a, b;
                a = (538.95 - 519.5);
                b = 538.95 - doublevalue;
                teplotacidla = (20 - ((10 / a) * b));
            }
            else if (doublevalue == 538.95) { teplotacidla = 20; }
            else if (doublevalue > 538.95 & doublevalue < 558.35)
            {
                double a, b;
                a = (558.35 - 538.95);
                b = 558.35 - doublevalue;
                teplotacidla = (30 - ((10 / a) * b));
            }
            else if (doublevalue == 558.35) { teplotacidla = 30; }
            else if (doublevalue > 558.35 & doublevalue < 577.7)
            {
                double a, b;
                a = (577.7 - 558.35);
                b = 577.7 - doublevalue;
                teplotacidla = (40 - ((10 / a) * b));
            }
            else if (doublevalue == 577.7) { teplotacidla = 40; }
            else if (doublevalue > 577.7 & doublevalue < 597)
            {
                double a, b;
                a = (597 - 577.7);
                b = 597 - doublevalue;
                teplotacidla = (50 - ((10 / a) * b));
            }
            else if (doublevalue == 597) { teplotacidla = 50; }
            else if (doublevalue > 597 & doublevalue < 616.2)
            {
                double a, b;
                a = (616.2 - 597);
                b = 616.2 - doublevalue;
                teplotacidla = (60 - ((10 / a) * b));
            }
            else if (doublevalue == 616.2) { teplotacidla = 60; }
            else if (doublevalue > 616.2 & doublevalue < 635.4)
            {
                double a, b;
                a = (635.4 - 616.2);
                b = 635.4 - doublevalue;
                teplotacidla = (70 - ((10 / a) * b));
            }
            else if (doublevalue == 635.4) { teplotacidla = 70; }
            else if (doublevalue > 635.4 & doublevalue < 654.5)
            {
                double a, b;
                a = (654.5 - 635.4);
                b = 654.5 - doublevalue;
                teplotacidla = (80 - ((10 / a) * b));
            }
            else if (doublevalue == 654.5) { teplotacidla = 80; }
            else if (doublevalue > 654.5 & doublevalue < 673.55)
            {
                double a, b;
                a = (673.55 - 654.5);
                b = 673.55 - doublevalue;
                teplotacidla = (90 - ((10 / a) * b));
            }
            else if (doublevalue == 673.55) { teplotacidla = 90; }
            else if (doublevalue > 673.55 & doublevalue < 692.55)
            {
                double a, b;
                a = (692.55 - 673.55);
                b = 692.55 - doublevalue;
                teplotacidla = (100 - ((10 / a) * b));
            }
            else if (doublevalue == 692.55) { teplotacidla = 100; }
            else if (doublevalue > 692.55) { teplotacidla = 100; }
        }
        /// <summary>
        /// Same scheme over a table from 921.6 Ohm at −20 °C through 1000 at 0 to 1385.1 at 100;
        /// for example, 1019.5 Ohm gives 10 − 10·19.5/39 = 5 °C.
        /// </summary>
        private void vypocitejPt1000(string text)
        {
            doublevalue = Convert.ToDouble(text);
            if (doublevalue < 921.6) { teplotacidla = -20; }
            else if (doublevalue == 921.6) { teplotacidla = -20; }
            else if (doublevalue > 921.6 & doublevalue < 960.9)
            {
                double a, b;
                a = (960.9 - 921.6);
                b = 960.9 - doublevalue;
                teplotacidla = -1 * (10 + ((10 / a) * b));
            }
            else if (doublevalue == 960.9) { teplotacidla = -10; }
            else if (doublevalue > 960.9 & doublevalue < 1000)
            {
                double a, b;
                a = (1000 - 960.9);
                b = 1000 - doublevalue;
                teplotacidla = -1 * (0 + ((10 / a) * b));
            }
            else if (doublevalue == 1000) { teplotacidla = 0; }
            else if (doublevalue > 1000 & doublevalue < 1039)
            {
                double a, b;
                a = (1039 - 1000);
                b = 1039 - doublevalue;
                teplotacidla = (10 - ((10 / a) * b));
            }
            else if (doublevalue == 1039) { teplotacidla = 10; }
            else if (doublevalue > 1039 & doublevalue < 1077.9)
            {
                double a, b;
                a = (1077.9 - 1039);
                b = 1077.9 - doublevalue;
                teplotacidla = (20 - ((10 / a) * b));
            }
            else if (doublevalue == 1077.9) { teplotacidla = 20; }
            else if (doublevalue > 1077.9 & doublevalue < 1116.7)
            {
                double a, b;
                a = (1116.7 - 1077.9);
                b = 1116.7 - doublevalue;
                teplotacidla = (30 - ((10 / a) * b));
            }
            else if (doublevalue == 1116.7) { teplotacidla = 30; }
            else if (doublevalue > 1116.7 & doublevalue < 1155.4)
            {
                double a, b;
                a = (1155.4 - 1116.7);
                b = 1155.4 - doublevalue;
                teplotacidla = (40 - ((10 / a) * b));
            }
            else if (doublevalue == 1155.4) { teplotacidla = 40; }
            else if (doublevalue > 1155.4 & doublevalue < 1194)
            {
                double a, b;
                a = (1194 - 1155.4);
                b = 1194 - doublevalue;
                teplotacidla = (50 - ((10 / a) * b));
            }
            else if (doublevalue == 1194) { teplotacidla = 50; }
            else if (doublevalue > 1194 & doublevalue < 1232.4)
            {
                double a, b;
                a = (1232.4 - 1194);
                b = 1232.4 - doublevalue;
                teplotacidla = (60 - ((10 / a) * b));
            }
            else if (doublevalue == 1232.4) { teplotacidla = 60; }
            else if (doublevalue > 1232.4 & doublevalue < 1270.8)
            {
                double a, b;
                a = (1270.8 - 1232.4);
                b = 1270.8 - doublevalue;
                teplotacidla = (70 - ((10 / a) * b));
            }
            else if (doublevalue == 1270.8) { teplotacidla = 70; }
            else if (doublevalue > 1270.8 & doublevalue < 1309)
            {
                double a, b;
                a = (1309 - 1270.8);
                b = 1309 - doublevalue;
                teplotacidla = (80 - ((10 / a) * b));
            }
            else if (doublevalue == 1309) { teplotacidla = 80; }
            else if (doublevalue > 1309 & doublevalue < 1347.1)
            {
                double a, b;
                a = (1347.1 - 1309);
                b = 1347.1 - doublevalue;
                teplotacidla = (90 - ((10 / a) * b));
            }
            else if (doublevalue == 1347.1) { teplotacidla = 90; }
            else if (doublevalue > 1347.1 & doublevalue < 1385.1)
            {
                double a, b;
                a = (1385.1 - 1347.1);
                b = 1385.1 - doublevalue;
                teplotacidla = (100 - ((10 / a) * b));
            }
            else if (doublevalue == 1385.1) { teplotacidla = 100; }
            else if (doublevalue > 1385.1) { teplotacidla = 100; }
        }

        /// <summary>
        /// Reads register 2 in raw form, with up to three attempts and each communication error
        /// logged to TbInfo, then reports whether init bit 0x0100 is set; after a third failure the
        /// last value read is still used.
        /// </summary>
        private void showinit()
        {
            // Re-registering before each attempt rebuilds the variable, so a retry starts from a
            // fresh item.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Null).ToString();
            bool error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            if (error == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read init mode)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                                   ValueTransformation.Null).ToString();
                error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read init mode)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                                   ValueTransformation.Null).ToString();
                error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 3... read once more!(read init mode)\r\n");
            }
            // vysledek stays as decimal text for kalibruj to parse; for example, 0x0110 = 272, and
            // 272 & 0x100 = 256, so init mode is reported.
            if ((Convert.ToInt32(vysledek) & 0x0100) > 0)
            {
                TbInfo.AppendText("Init mode: Switched to init mode\r\n");
            }
            else
            {
                TbInfo.AppendText("Init mode: Must set init mode!\r\n");
            }
        }
        /// <summary>
        /// Calibration for the first calibrator model: it stops the timer, shortens the telegram
        /// limit to 600 ms, requests EEPROM init and checks it, and then, if the range box is
        /// checked, zeroes offset and span, runs offset at 0 Ohm and span at 1600 Ohm, and checks
        /// an 800 Ohm reading against mid-scale.
        /// </summary>
        private void kalibrujCalys10()
        {
            // Each Sleep blocks the UI thread for the whole wait: 4 s after a calibrator command
            // and 5 s after a module calibration command.
            int   add_port_time = 4000;
            int   add_powerup_time = 5000;

            try
            {
                ReadingTimer.Enabled = false;
                (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(600);
                // showinit only logs the init state; the decision below rests on the vysledek that
                // readiniceprom leaves.
                showinit();
                iniceprom();
                readiniceprom();

                // Bit 0x0400 of register 2 as read by readiniceprom: for example, 0x0410 = 1040
                // passes, while 0x0010 = 16 fails and ends with "Calibration break!".
                if ((Convert.ToInt32(vysledek) & 0x0400) > 0)
                // 1024 EEPROM valid
                {
                    // Refreshes the displayed settings after the EEPROM init and before the
                    // operator is asked to connect the calibrator.
                    readsettings();
                    TbInfo.AppendText("Initialization eeprom: OK!\r\n");
                    const string message = "Connect calibrator on clips AI1 - AGND";
                    const string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);

                    CalibratorSerialPort.Open();
                    // REM is sent before any output command, and LOC closes the session at the
                    // end.
                    CalibratorSerialPort.Write("REM\n");
                    System.Threading.Thread.Sleep(add_port_time);
                    TbInfo.AppendText("Calibrator connected\r\n");

                    if (ChBInitializationRange0_1600.Checked)
                    {
                        // Taken around the range steps; tm_Tick_Tick and button10_Click take the
                        // same lock.
                        Monitor.Enter(this);
                        TbInfo.AppendText("Calibration 1.range 0-1600Ohm...\r\n");
                        // Offset register 4 and span register 5 have their low 16 bits cleared
                        // before new values are measured.
                        SetMaskValue(0x0000FFFF, 0x00000000, 4); //offset
                        SetMaskValue(0x0000FFFF, 0x00000000, 5); //span
                        CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");

                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        System.Threading.Thread.Sleep(add_port_time);
                        // Each module calibration command is preceded by the write of 0xA580 to
                        // register 2 in povolenikal; offset runs here at 0 Ohm, and span runs
                        // below at 1600 Ohm.
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(add_powerup_time);
                        CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                        System.Threading.Thread.Sleep(add_port_time);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(add_powerup_time);
                        CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                        System.Threading.Thread.Sleep(add_port_time);
                        // The 800 Ohm point is read from register 6 after the calibrator has
                        // settled.
                        hodnotachannelu();
                        double
                            hodnota1 = Convert.ToDouble(vysledek),
                            xmax = 1600.0,
                            xmin = 800,
                            sp, odchylka;
                        // sp is the 800 Ohm set point minus the reading scaled to 1600 Ohm full
                        // scale: a raw value of 32800 gives 800 − 800.793 = −0.793, which is
                        // formatted with three decimals.
                        sp = xmin - xmax / 65535.0 * hodnota1;
                        string
                            q2 = String.Format("{0:F3}", sp);
                        // Raw deviation from 32767, the count expected at 800 Ohm; 32800 gives 33.
                        odchylka = hodnota1 - 32767;
                        double absolutni_odchylka = Math.Abs(hodnota1 - 32767.5);
                        // Passes when the count is within 250 of 32767.5, about ±6.1 Ohm at
                        // 1600/65535 Ohm per count; 32800 is 32.5 away, so it passes.
                        if (absolutni_odchylka < 250)
                        {
                            //ok
                            TbInfo.AppendText("Range: 0-1600 Ohm, " + "Deviation: " + odchylka.ToString() + ", Abs.mistake: " + Convert.ToString(q2) + " Ohm |OK|" + "\r\n");
                        }
                        else
                        {
                            // mimo meze
                            TbInfo.AppendText("Range: 0-1600 Ohm, " + "Deviation: " + odchylka.ToString() + ", Abs.mistake: " + Convert.ToString(q2) + " Ohm |BAD|" + "\r\n");
                        }
                        Monitor.Exit(this);
                    }
                    // Shown whether or not the range steps ran, before the calibrator output is
                    // driven back to 0 Ohm.
                    const string message2 = "Disconnect calibrator!";
                    const string caption2 = "Disconnect calibrator";
                    MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                    DialogResult result2 = MessageBox.Show(message2, caption2, buttons2);

                    //-----------------ukonèí kalibraci----------------
                    TbInfo.AppendText("Calibrator disconnected!\r\n");
                    TbInfo.AppendText("Protection calibrator ...set 0 Ohm\r\n");
                    // The output returns to 0 Ohm before LOC releases the calibrator.
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    System.Threading.Thread.Sleep(add_port_time);
                    CalibratorSerialPort.Write("LOC\n");
                    TbInfo.AppendText("Calibration finish!");
                }
                else
                {
                    const string message = "Initialization failure";
                    const string caption = "Initialization";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    TbInfo.AppendText("Must set init mode!\r\n");
                    TbInfo.AppendText("Calibration break!\r\n");
                }

                // Repaints the form before the port is closed and the timer restarts.
                this.Refresh();
                // Runs only when no exception is thrown. On the exception path the catch closes
                // the port.
                CalibratorSerialPort.Close();
                // The timer is switched back on both on this path and in the catch.
                ReadingTimer.Enabled = true;
            }
            catch (Exception e)
            {
                // Any exception after Open lands here, so the port is closed only if it is still
                // open.
                if (CalibratorSerialPort.IsOpen) CalibratorSerialPort.Close();
                TbInfo.AppendText(e.Message + "\r\n");
                string message = e.Message;
                const string caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                ReadingTimer.Enabled = true;
            }

        }
        /// <summary>
        /// The same sequence as kalibrujCalys10 for the second calibrator model, with that model's
        /// command strings; unlike the first routine, it does not re-run readsettings after the
        /// EEPROM check, and it sends its closing command before the disconnect prompt.
        /// </summary>
        private void kalibrujM_622()
        {
            int add_port_time = 4000; //ms on com port
            int add_powerup_time = 5000; //ms on com port

            try
            {
                ReadingTimer.Enabled = false;
                (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(600);
                showinit();
                iniceprom();
                readiniceprom();

                // The same 0x0400 EEPROM check as in kalibrujCalys10.
                if ((Convert.ToInt32(vysledek) & 0x0400) > 0)
                // 1024 EEPROM valid
                {
                    TbInfo.AppendText("Initialization eeprom: OK!\r\n");
                    const string message = "Connect calibrator on clips AI1 - AGND";
                    const string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    CalibratorSerialPort.Open();

                    CalibratorSerialPort.Write("FO\n");
                    System.Threading.Thread.Sleep(add_port_time);
                    TbInfo.AppendText("Calibrator connected\r\n");
                    if (ChBInitializationRange0_1600.Checked)
                    {
                        Monitor.Enter(this);
                        TbInfo.AppendText("Calibration 1.range 0-1600Ohm...\r\n");
                        // Offset and span are cleared in the same way before measuring.
                        SetMaskValue(0x0000FFFF, 0x00000000, 4); //offset
                        SetMaskValue(0x0000FFFF, 0x00000000, 5); //span
                        CalibratorSerialPort.Write("FS\n"); // 0-1999,99R
                        System.Threading.Thread.Sleep(add_port_time);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(add_powerup_time);
                        CalibratorSerialPort.Write("F0\n");
                        // Sets the 1600 Ohm point for the span step, the same point that the first
                        // routine outputs there; A800.0 below gives the 800 Ohm check point.
                        CalibratorSerialPort.Write("A1600.0\n");
                        System.Threading.Thread.Sleep(add_port_time);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(add_powerup_time);
                        CalibratorSerialPort.Write("A800.0\n");
                        System.Threading.Thread.Sleep(add_port_time);
                        hodnotachannelu();
                        double
                            hodnota1 = Convert.ToDouble(vysledek),
                            xmax = 1600.0,
                            xmin = 800,
                            sp, odchylka;
                        // Same deviation formula and the same ±250 count limit as in
                        // kalibrujCalys10.
                        sp = xmin - xmax / 65535.0 * hodnota1;
                        string
                            q2 = String.Format("{0:F3}", sp);
                        odchylka = hodnota1 - 32767;
                        double absolutni_odchylka = Math.Abs(hodnota1 - 32767.5);
                        if (absolutni_odchylka < 250)
                        {
                            //ok
                            TbInfo.AppendText("Range: 0-1600 Ohm, " + "Deviation: " + odchylka.ToString() + ", Abs.mistake: " + Convert.ToString(q2) + " Ohm |OK|" + "\r\n");
                        }
                        else
                        {
                            // mimo meze
                            TbInfo.AppendText("Range: 0-1600 Ohm, " + "Deviation: " + odchylka.ToString() + ", Abs.mistake: " + Convert.ToString(q2) + " Ohm |BAD|" + "\r\n");
                        }
                        Monitor.Exit(this);
                    }
                    //-----------------ukonèí kalibraci----------------
                    TbInfo.AppendText("Protection calibrator ...set 0 Ohm\r\n");
                    CalibratorSerialPort.Write("FO\n");
                    const string message2 = "Disconnect calibrator!";
                    const string caption2 = "Disconnect calibrator";
                    MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                    DialogResult result2 = MessageBox.Show(message2, caption2, buttons2);
                    TbInfo.AppendText("Calibrator disconnected!\r\n");
                    // Waits after the operator confirms the disconnect, before the port is closed.
                    System.Threading.Thread.Sleep(add_port_time);
                }
                else
                {
                    const string message = "Initialization failure";
                    const string caption = "Initialization";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    TbInfo.AppendText("Must set init mode!\r\n");
                    TbInfo.AppendText("Calibration break!\r\n");
                }

                this.Refresh();
                CalibratorSerialPort.Close();
                ReadingTimer.Enabled = true;
            }
            catch (Exception e)
            {
                if (CalibratorSerialPort.IsOpen) CalibratorSerialPort.Close();
                TbInfo.AppendText(e.Message + "\r\n");
                string message = e.Message;
                const string caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Writes 0x0010 to register 2 to request EEPROM init; the read only supplies the
        /// attributes for SetInt64Value, and its value is discarded.
        /// </summary>
        private void iniceprom()
        {
            CreateAndRegisterVariables(2);
            long value = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Linear);
            value = 0x0010;
            // writing the variable
            mStatus.SetInt64Value(ValueSelection.Source, value, attributes, ValueTransformation.Linear);
            // Each attempt writes the item twice and judges success by the return of the second
            // WriteItem; up to three attempts are logged.
            mDriver.WriteItem(mStatusItem);
            bool error = (!mDriver.WriteItem(mStatusItem));
            if (error == true)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                error = (!mDriver.WriteItem(mStatusItem));
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                error = (!mDriver.WriteItem(mStatusItem));
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");
            }
        }
        /// <summary>
        /// The same three-attempt raw read of register 2 as showinit; the last value read is left
        /// in vysledek for the 0x0400 test.
        /// </summary>
        private void readiniceprom()
        {
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Null).ToString();
            bool error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            if (error == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                                   ValueTransformation.Null).ToString();

                error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                                   ValueTransformation.Null).ToString();
                mDriver.UpdateItem(mStatusItem);
                error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");
            }
        }
        /// <summary>
        /// Writes 0xA580 to register 2 without any error check; both calibration routines call it
        /// right before offsetkalib and before spankalib.
        /// </summary>
        private void povolenikal()
        {
            CreateAndRegisterVariables(2);
            long value = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Linear);
            value = 0xA580;//1010 0101 1000 0000
            // writing the variable
            mStatus.SetInt64Value(ValueSelection.Source, value, attributes, ValueTransformation.Linear);
            mDriver.WriteItem(mStatusItem);
        }
        /// <summary>
        /// Writes 0xA520 to register 2; it differs from the enable word only in the low byte (0x20
        /// instead of 0x80).
        /// </summary>
        private void offsetkalib()
        {
            CreateAndRegisterVariables(2);
            long value = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Linear);
            value = 0xA520;//1010 0101 0010 0000
            // writing the variable
            mStatus.SetInt64Value(ValueSelection.Source, value, attributes, ValueTransformation.Linear);
            mDriver.WriteItem(mStatusItem);
        }
        /// <summary>
        /// Writes 0xA540 to register 2; in the low byte only 0x40 is set.
        /// </summary>
        private void spankalib()
        {
            CreateAndRegisterVariables(2);
            long value = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Linear);
            value = 0xA540;//1010 0101 0100 0000
            // writing the variable
            mStatus.SetInt64Value(ValueSelection.Source, value, attributes, ValueTransformation.Linear);
            mDriver.WriteItem(mStatusItem);
        }
        /// <summary>
        /// Reads register 6 in raw form for the 800 Ohm check, with up to three attempts; unlike
        /// showinit, the retries update the same item without registering it again.
        /// </summary>
        private void hodnotachannelu()
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Null).ToString();
            bool error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            if (error == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Null).ToString();
                error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                   ValueTransformation.Null).ToString();
                error = ((int)attributes.Quality & (int)ValueQuality.CommunicationError) == (int)ValueQuality.CommunicationError;
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 3... read once more!(read half value)\r\n");
            }
        }

        ///<summary>
        /// Èasovaè, obnovování informaci
        /// Timer, update informations
        ///</summary>
        private void tm_Tick_Tick(object sender, EventArgs e)
        {
            // Each Register looks up values already cached in FormMain.Blocks for this channel and
            // module-reported address: register 3 supplies the block's error flag and register 2
            // the init bit.
            Register register = new Register(channel, readadresamodulu550, 3);
            Register init = new Register(channel, readadresamodulu550, 2);
            Popis unikatnipopis = new Popis();
            // ErrorValue comes from column 3 of the block header; if no block matches, it stays 0
            // and the strip shows Connected.
            if (register.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            
            // Bit 0x0100 of register 2 as cached here turns on the Init indicator.
            if ((init.LongValue & 0x0100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // The same lock as the calibration steps and the file write.
            Monitor.Enter(this);
            // Registers 7 to 14 hold inputs AI1 to AI8; Update leaves the previous values in place
            // when no block matches.
            register.Update(channel, readadresamodulu550, 7);
            vyctena = Convert.ToDouble(register.LongValue);
            // The count scales linearly to 0 to 1600 Ohm: 32768 gives 800.012, and 65535 gives
            // 1600.
            q1 = vyctena * 1600 / 65535;
            LbValueAI1.Text = String.Format("{0:F3}", q1);
            LbHexValueAI1.Text = String.Format("{0:X}", register.LongValue);
            // The sensor converters parse the Ohm text already formatted to three decimals, not
            // q1; any other range text, including the default "0-1600 Ohm", keeps the Ohm unit.
            if (CbRangeAI1.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbValueAI1.Text);
                LbValueAI1.Text = String.Format("{0:F2}", teplotacidla);
                label33.Text = "°C";
            }
            else if (CbRangeAI1.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbValueAI1.Text);
                LbValueAI1.Text = String.Format("{0:F2}", teplotacidla);
                label33.Text = "°C";
            }
            else if (CbRangeAI1.Text == "Pt100/3850")
            {
                vypocitejPt100(LbValueAI1.Text);
                LbValueAI1.Text = String.Format("{0:F2}", teplotacidla);
                label33.Text = "°C";
            }
            else if (CbRangeAI1.Text == "Pt500/3850")
            {
                vypocitejPt500(LbValueAI1.Text);
                LbValueAI1.Text = String.Format("{0:F2}", teplotacidla);
                label33.Text = "°C";
            }
            else if (CbRangeAI1.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbValueAI1.Text);
                LbValueAI1.Text = String.Format("{0:F2}", teplotacidla);
                label33.Text = "°C";
            }
            else
            {
                label33.Text = "Ohm";
            }
            // Index 0 to 7 selects the column in row 2 of this module's resume table, which holds
            // the text after any temperature conversion.
            unikatnipopis.Update(channel, readadresamodulu550, LbValueAI1.Text, 0);

            register.Update(channel, readadresamodulu550, 8);
            vyctena = Convert.ToDouble(register.LongValue);
            q2 = vyctena * 1600 / 65535;
            LbValueAI2.Text = String.Format("{0:F3}", q2);
            LbHexValueAI2.Text = String.Format("{0:X}", register.LongValue);
            if (CbRangeAI2.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbValueAI2.Text);
                LbValueAI2.Text = String.Format("{0:F2}", teplotacidla);
                label34.Text = "°C";
            }
            else if (CbRangeAI2.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbValueAI2.Text);
                LbValueAI2.Text = String.Format("{0:F2}", teplotacidla);
                label34.Text = "°C";
            }
            else if (CbRangeAI2.Text == "Pt100/3850")
            {
                vypocitejPt100(LbValueAI2.Text);
                LbValueAI2.Text = String.Format("{0:F2}", teplotacidla);
                label34.Text = "°C";
            }
            else if (CbRangeAI2.Text == "Pt500/3850")
            {
                vypocitejPt500(LbValueAI2.Text);
                LbValueAI2.Text = String.Format("{0:F2}", teplotacidla);
                label34.Text = "°C";
            }
            else if (CbRangeAI2.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbValueAI2.Text);
                LbValueAI2.Text = String.Format("{0:F2}", teplotacidla);
                label34.Text = "°C";
            }
            else
            {
                label34.Text = "Ohm";
            }
            unikatnipopis.Update(channel, readadresamodulu550, LbValueAI2.Text, 1);

            // AI3 follows the same pattern on register 9, with label35 as its unit label.
            register.Update(channel, readadresamodulu550, 9);
            vyctena = Convert.ToDouble(register.LongValue);
            q3 = vyctena * 1600 / 65535;
            LbValueAI3.Text = String.Format("{0:F3}", q3);
            LbHexValueAI3.Text = String.Format("{0:X}", register.LongValue);
            if (CbRangeAI3.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbValueAI3.Text);
                LbValueAI3.Text = String.Format("{0:F2}", teplotacidla);
                label35.Text = "°C";
            }
            else if (CbRangeAI3.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbValueAI3.Text);
                LbValueAI3.Text = String.Format("{0:F2}", teplotacidla);
                label35.Text = "°C";
            }
            else if (CbRangeAI3.Text == "Pt100/3850")
            {
                vypocitejPt100(LbValueAI3.Text);
                LbValueAI3.Text = String.Format("{0:F2}", teplotacidla);
                label35.Text = "°C";
            }
            else if (CbRangeAI3.Text == "Pt500/3850")
            {
                vypocitejPt500(LbValueAI3.Text);
                LbValueAI3.Text = String.Format("{0:F2}", teplotacidla);
                label35.Text = "°C";
            }
            else if (CbRangeAI3.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbValueAI3.Text);
                LbValueAI3.Text = String.Format("{0:F2}", teplotacidla);
                label35.Text = "°C";
            }
            else
            {
                label35.Text = "Ohm";
            }
            unikatnipopis.Update(channel, readadresamodulu550, LbValueAI3.Text, 2);

            register.Update(channel, readadresamodulu550, 10);
            vyctena = Convert.ToDouble(register.LongValue);
            q4 = vyctena * 1600 / 65535;
            LbValueAI4.Text = String.Format("{0:F3}", q4);
            LbHexValueAI4.Text = String.Format("{0:X}", register.LongValue);
            if (CbRangeAI4.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbValueAI4.Text);
                LbValueAI4.Text = String.Format("{0:F2}", teplotacidla);
                label36.Text = "°C";
            }
            else if (CbRangeAI4.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbValueAI4.Text);
                LbValueAI4.Text = String.Format("{0:F2}", teplotacidla);
                label36.Text = "°C";
            }
            else if (CbRangeAI4.Text == "Pt100/3850")
            {
                vypocitejPt100(LbValueAI4.Text);
                LbValueAI4.Text = String.Format("{0:F2}", teplotacidla);
                label36.Text = "°C";
            }
            else if (CbRangeAI4.Text == "Pt500/3850")
            {
                vypocitejPt500(LbValueAI4.Text);
                LbValueAI4.Text = String.Format("{0:F2}", teplotacidla);
                label36.Text = "°C";
            }
            else if (CbRangeAI4.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbValueAI4.Text);
                LbValueAI4.Text = String.Format("{0:F2}", teplotacidla);
                label36.Text = "°C";
            }
            else
            {
                label36.Text = "Ohm";
            }
            unikatnipopis.Update(channel, readadresamodulu550, LbValueAI4.Text, 3);

            register.Update(channel, readadresamodulu550, 11);
            vyctena = Convert.ToDouble(register.LongValue);
            q5 = vyctena * 1600 / 65535;
            LbValueAI5.Text = String.Format("{0:F3}", q5);
            LbHexValueAI5.Text = String.Format("{0:X}", register.LongValue);
            if (CbRangeAI5.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbValueAI5.Text);
                LbValueAI5.Text = String.Format("{0:F2}", teplotacidla);
                label37.Text = "°C";
            }
            else if (CbRangeAI5.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbValueAI5.Text);
                LbValueAI5.Text = String.Format("{0:F2}", teplotacidla);
                label37.Text = "°C";
            }
            else if (CbRangeAI5.Text == "Pt100/3850")
            {
                vypocitejPt100(LbValueAI5.Text);
                LbValueAI5.Text = String.Format("{0:F2}", teplotacidla);
                label37.Text = "°C";
            }
            else if (CbRangeAI5.Text == "Pt500/3850")
            {
                vypocitejPt500(LbValueAI5.Text);
                LbValueAI5.Text = String.Format("{0:F2}", teplotacidla);
                label37.Text = "°C";
            }
            else if (CbRangeAI5.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbValueAI5.Text);
                LbValueAI5.Text = String.Format("{0:F2}", teplotacidla);
                label37.Text = "°C";
            }
            else
            {
                label37.Text = "Ohm";
            }
            unikatnipopis.Update(channel, readadresamodulu550, LbValueAI5.Text, 4);

            register.Update(channel, readadresamodulu550, 12);
            vyctena = Convert.ToDouble(register.LongValue);
            q6 = vyctena * 1600 / 65535;
            LbValueAI6.Text = String.Format("{0:F3}", q6);
            LbHexValueAI6.Text = String.Format("{0:X}", register.LongValue);
            if (CbRangeAI6.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbValueAI6.Text);
                LbValueAI6.Text = String.Format("{0:F2}", teplotacidla);
                label38.Text = "°C";
            }
            else if (CbRangeAI6.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbValueAI6.Text);
                LbValueAI6.Text = String.Format("{0:F2}", teplotacidla);
                label38.Text = "°C";
            }
            else if (CbRangeAI6.Text == "Pt100/3850")
            {
                vypocitejPt100(LbValueAI6.Text);
                LbValueAI6.Text = String.Format("{0:F2}", teplotacidla);
                label38.Text = "°C";
            }
            else if (CbRangeAI6.Text == "Pt500/3850")
            {
                vypocitejPt500(LbValueAI6.Text);
                LbValueAI6.Text = String.Format("{0:F2}", teplotacidla);
                label38.Text = "°C";
            }
            else if (CbRangeAI6.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbValueAI6.Text);
                LbValueAI6.Text = String.Format("{0:F2}", teplotacidla);
                label38.Text = "°C";
            }
            else
            {
                label38.Text = "Ohm";
            }
            unikatnipopis.Update(channel, readadresamodulu550, LbValueAI6.Text, 5);

            register.Update(channel, readadresamodulu550, 13);
            vyctena = Convert.ToDouble(register.LongValue);
            q7 = vyctena * 1600 / 65535;
            LbValueAI7.Text = String.Format("{0:F3}", q7);
            LbHexValueAI7.Text = String.Format("{0:X}", register.LongValue);
            if (CbRangeAI7.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbValueAI7.Text);
                LbValueAI7.Text = String.Format("{0:F2}", teplotacidla);
                label39.Text = "°C";
            }
            else if (CbRangeAI7.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbValueAI7.Text);
                LbValueAI7.Text = String.Format("{0:F2}", teplotacidla);
                label39.Text = "°C";
            }
            else if (CbRangeAI7.Text == "Pt100/3850")
            {
                vypocitejPt100(LbValueAI7.Text);
                LbValueAI7.Text = String.Format("{0:F2}", teplotacidla);
                label39.Text = "°C";
            }
            else if (CbRangeAI7.Text == "Pt500/3850")
            {
                vypocitejPt500(LbValueAI7.Text);
                LbValueAI7.Text = String.Format("{0:F2}", teplotacidla);
                label39.Text = "°C";
            }
            else if (CbRangeAI7.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbValueAI7.Text);
                LbValueAI7.Text = String.Format("{0:F2}", teplotacidla);
                label39.Text = "°C";
            }
            else
            {
                label39.Text = "Ohm";
            }
            unikatnipopis.Update(channel, readadresamodulu550, LbValueAI7.Text, 6);

            // AI8 reads register 14, the last register in the span, and writes its result to
            // resume column 7.
            register.Update(channel, readadresamodulu550, 14);
            vyctena = Convert.ToDouble(register.LongValue);
            q8 = vyctena * 1600 / 65535;
            LbValueAI8.Text = String.Format("{0:F3}", q8);
            LbHexValueAI8.Text = String.Format("{0:X}", register.LongValue);
            if (CbRangeAI8.Text == "Ni1000/5000")
            {
                vypocitejNi1000(LbValueAI8.Text);
                LbValueAI8.Text = String.Format("{0:F2}", teplotacidla);
                label40.Text = "°C";
            }
            else if (CbRangeAI8.Text == "Ni1000/6180")
            {
                vypocitejNi1001(LbValueAI8.Text);
                LbValueAI8.Text = String.Format("{0:F2}", teplotacidla);
                label40.Text = "°C";
            }
            else if (CbRangeAI8.Text == "Pt100/3850")
            {
                vypocitejPt100(LbValueAI8.Text);
                LbValueAI8.Text = String.Format("{0:F2}", teplotacidla);
                label40.Text = "°C";
            }
            else if (CbRangeAI8.Text == "Pt500/3850")
            {
                vypocitejPt500(LbValueAI8.Text);
                LbValueAI8.Text = String.Format("{0:F2}", teplotacidla);
                label40.Text = "°C";
            }
            else if (CbRangeAI8.Text == "Pt1000/3850")
            {
                vypocitejPt1000(LbValueAI8.Text);
                LbValueAI8.Text = String.Format("{0:F2}", teplotacidla);
                label40.Text = "°C";
            }
            else
            {
                label40.Text = "Ohm";
            }
            unikatnipopis.Update(channel, readadresamodulu550, LbValueAI8.Text, 7);
            // Released only after all eight inputs are refreshed.
            Monitor.Exit(this);
        }

        /// <summary>
        /// Writes registers 0 to 14 from a text file with one decimal integer per line in register
        /// order; each register is read first only to obtain its attributes. A short file makes
        /// ReadLine return null, which Convert.ToInt64 turns into 0.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                Monitor.Enter(this);
                Stream myStream = openFileDialog1.OpenFile();
                StreamReader sr = new StreamReader(myStream);
                for (int index = 0; index < 15; index++)
                {
                    // Registers the register anew on each pass, so each line goes to the register
                    // whose number equals the line's index.
                    CreateAndRegisterVariables(index);
                    mDriver.UpdateItem(mStatusItem);
                    long value = mStatus.GetInt64(ValueSelection.PrimaryOrSecondary, out attributes,
                           ValueTransformation.Linear);
                    value = Convert.ToInt64(sr.ReadLine());
                    // writing the variable
                    mStatus.SetInt64Value(ValueSelection.Source, value, attributes, ValueTransformation.Linear);
                    mDriver.WriteItem(mStatusItem);
                }
                Monitor.Exit(this);
                sr.Close();
            }
        }
        /// <summary>
        /// The chart form is opened on its own, without data from this form.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph frm = new FormGraph();
            frm.Show();
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Create and open differ only in the last argument, false here and true in
            // openSettingFileToolStripMenuItem_Click.
            FormRegisterList
                form = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu550, channel, false);
            form.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList
                form = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu550, channel, true);
            form.Show();
        }
        /// <summary>
        /// Unlike F5, this skips readaddress and readusermode and leaves allowwrite unchanged.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readmodule();
            readfirmware();
            readbaudrate();
            readnastaveni();
        }

        /// <summary>
        /// The compact size leaves room for the input values only and hides the initialization
        /// group.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The wider layout adds the settings column, and only the "service" user gets the full
            // height with the initialization group.
            ChangeFormSize(470, 300);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(625, 455);
                GbInitialization.Visible = true;
            }
        }
        /// <summary>
        /// Probes each captured port at 9600 baud with a 250 ms read timeout; the first pass sends
        /// REM and *IDN? and looks for the first model's identifier, and the second pass sends only
        /// *IDN? and looks for the second model's identifier. Any exception, including a read
        /// timeout, closes the port and moves on to the next name.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInfo.Text = "";
            bool connected = false;
            foreach (string s in ports)
            {
                try
                {
                    CalibratorSerialPort.PortName = s;
                    CalibratorSerialPort.BaudRate = 9600;
                    CalibratorSerialPort.Open();
                    CalibratorSerialPort.ReadTimeout = 250;
                    CalibratorSerialPort.Write("REM\n");
                    CalibratorSerialPort.Write("*IDN?\n");
                    string datacom = CalibratorSerialPort.ReadLine();
                    if (datacom.Contains("CALYS10"))
                    {
                        // The port is released before the calibration routine reopens it; PortName
                        // and BaudRate stay set from this probe.
                        CalibratorSerialPort.Write("LOC\n");//LOC
                        CalibratorSerialPort.Close();

                        TbInfo.AppendText("Calys 10 connected! (" + s + ")\r\n");
                        kalibrujCalys10();
                        connected = true;
                        // The search stops at the first port that answers, so the second pass is
                        // not run.
                        break;
                    }
                    CalibratorSerialPort.Close();
                }
                catch
                {
                    CalibratorSerialPort.Close();
                }
            }
            if (!connected)
            {
                foreach (string s in ports)
                {
                    try
                    {
                        CalibratorSerialPort.PortName = s;
                        CalibratorSerialPort.BaudRate = 9600;
                        CalibratorSerialPort.Open();
                        CalibratorSerialPort.ReadTimeout = 250;
                        CalibratorSerialPort.Write("*IDN?\n");
                        string datacom = CalibratorSerialPort.ReadLine();
                        if (datacom.Contains("MEATE"))
                        {
                            CalibratorSerialPort.Close();
                            TbInfo.AppendText("Meatest M-622 connected! (" + s + ")\r\n");
                            kalibrujM_622();
                            connected = true;
                            break;
                        }
                        CalibratorSerialPort.Close();
                    }
                    catch
                    {
                        CalibratorSerialPort.Close();
                    }
                }
            }
            // Reached when no port identified itself or the list of captured ports is empty.
            if (!connected)
            {
                TbInfo.AppendText("Calibrator not connected!\r\n");
                TbInfo.AppendText("Connect calibrator (Calys 10, Meatest M-622).\r\n");
            }
            TbInfo.AppendText("Finish!\r\n");
        }
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips writes while readsettings is filling the box.
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                // For example, 9600 gives code 13 and 0x0D00, which goes into the high byte of
                // register 3 with mask 0xFF00 and keeps the address byte; only the five listed
                // rates have a mapping here.
                ushort newValue = (ushort)(br << 8);
                SetMaskValue(0x0000FF00, newValue, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Pinning the minimum, maximum and current size to the same value stops the user from
        /// resizing; the width adds FormMain.BorderWidth.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize; Size = MinimumSize;
        }

        /// <summary>
        /// Disposes the designer container, which owns the serial port, the timer and the tooltip.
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
        /// Designer layout; it leaves ReadingTimer enabled at a 250 ms interval, keeps the
        /// initialization group hidden until readusermode shows it, and sets KeyPreview for
        /// Form550_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this. components = new System.ComponentModel.Container ();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof(Form550 ));
            this.BtInitialization = new System.Windows.Forms.Button ();
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort (this.components );
            this.GbAnalogInputs = new System.Windows.Forms.GroupBox ();
            this.PbMinSize = new System.Windows.Forms.PictureBox ();
            this.PbMaxSize = new System.Windows.Forms.PictureBox ();
            this.label6 = new System.Windows.Forms.Label ();
            this.LbAnalogInput4 = new System.Windows.Forms.Label ();
            this.label5 = new System.Windows.Forms.Label ();
            this.LbAnalogInput3 = new System.Windows.Forms.Label ();
            this.label2 = new System.Windows.Forms.Label ();
            this.LbAnalogInput2 = new System.Windows.Forms.Label ();
            this.label1 = new System.Windows.Forms.Label ();
            this.LbAnalogInput1 = new System.Windows.Forms.Label ();
            this.LbValueAI1 = new System.Windows.Forms.Label ();
            this.label40 = new System.Windows.Forms.Label ();
            this.label39 = new System.Windows.Forms.Label ();
            this.LbValueAI8 = new System.Windows.Forms.Label ();
            this.LbValueAI7 = new System.Windows.Forms.Label ();
            this.LbValueAI6 = new System.Windows.Forms.Label ();
            this.label38 = new System.Windows.Forms.Label ();
            this.label37 = new System.Windows.Forms.Label ();
            this.label36 = new System.Windows.Forms.Label ();
            this.LbValueAI5 = new System.Windows.Forms.Label ();
            this.label35 = new System.Windows.Forms.Label ();
            this.label34 = new System.Windows.Forms.Label ();
            this.LbValueAI4 = new System.Windows.Forms.Label ();
            this.label33 = new System.Windows.Forms.Label ();
            this.LbValueAI3 = new System.Windows.Forms.Label ();
            this.LbValueAI2 = new System.Windows.Forms.Label ();
            this.ReadingTimer = new System.Windows.Forms.Timer (this.components );
            this.TbInfo = new System.Windows.Forms.TextBox ();
            this.GbInitialization = new System.Windows.Forms.GroupBox ();
            this.ChBInitializationRange0_1600 = new System.Windows.Forms.CheckBox ();
            this.toolTip1 = new System.Windows.Forms.ToolTip (this.components );
            this.CbBaudrate = new System.Windows.Forms.ComboBox ();
            this.CbNewAddress = new System.Windows.Forms.ComboBox ();
            this.GbSettings = new System.Windows.Forms.GroupBox ();
            this.CbRangeAI1 = new System.Windows.Forms.ComboBox ();
            this.CbRangeAI8 = new System.Windows.Forms.ComboBox ();
            this.CbRangeAI2 = new System.Windows.Forms.ComboBox ();
            this.CbRangeAI3 = new System.Windows.Forms.ComboBox ();
            this.CbRangeAI4 = new System.Windows.Forms.ComboBox ();
            this.CbRangeAI5 = new System.Windows.Forms.ComboBox ();
            this.CbRangeAI6 = new System.Windows.Forms.ComboBox ();
            this.CbRangeAI7 = new System.Windows.Forms.ComboBox ();
            this.LbHexValueAI1 = new System.Windows.Forms.Label ();
            this.LbHexValueAI2 = new System.Windows.Forms.Label ();
            this.LbHexValueAI3 = new System.Windows.Forms.Label ();
            this.LbHexValueAI4 = new System.Windows.Forms.Label ();
            this.LbHexValueAI5 = new System.Windows.Forms.Label ();
            this.LbHexValueAI6 = new System.Windows.Forms.Label ();
            this.LbHexValueAI8 = new System.Windows.Forms.Label ();
            this.LbHexValueAI7 = new System.Windows.Forms.Label ();
            this.groupBox4 = new System.Windows.Forms.GroupBox ();
            this.TbAddress = new System.Windows.Forms.Label ();
            this.TbFirmwareHex = new System.Windows.Forms.Label ();
            this.TbModulHexa = new System.Windows.Forms.Label ();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button ();
            this.LbModul = new System.Windows.Forms.Label ();
            this.LbAddress = new System.Windows.Forms.Label ();
            this.LbFirmware = new System.Windows.Forms.Label ();
            this.LbBaudrate = new System.Windows.Forms.Label ();
            this.LbNewAddress = new System.Windows.Forms.Label ();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog ();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog ();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip ();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip ();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel ();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar ();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel ();
            this.GbAnalogInputs.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize )(this.PbMinSize )).BeginInit ();
            ((System.ComponentModel.ISupportInitialize )(this.PbMaxSize )).BeginInit ();
            this.GbInitialization.SuspendLayout ();
            this.GbSettings.SuspendLayout ();
            this.groupBox4.SuspendLayout ();
            this.menuStrip1.SuspendLayout ();
            this.statusStrip1.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.BtInitialization.Location = new System.Drawing.Point (476, 121);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size (136, 23);
            this.BtInitialization.TabIndex = 2;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler (this.BtInitialization_Click);
            // 
            // CalibratorSerialPort
            // 
            this.CalibratorSerialPort.PortName = "COM3";
            // 
            // GbAnalogInputs
            // 
            this.GbAnalogInputs.Controls.Add (this.PbMinSize);
            this.GbAnalogInputs.Controls.Add (this.PbMaxSize);
            this.GbAnalogInputs.Controls.Add (this.label6);
            this.GbAnalogInputs.Controls.Add (this.LbAnalogInput4);
            this.GbAnalogInputs.Controls.Add (this.label5);
            this.GbAnalogInputs.Controls.Add (this.LbAnalogInput3);
            this.GbAnalogInputs.Controls.Add (this.label2);
            this.GbAnalogInputs.Controls.Add (this.LbAnalogInput2);
            this.GbAnalogInputs.Controls.Add (this.label1);
            this.GbAnalogInputs.Controls.Add (this.LbAnalogInput1);
            this.GbAnalogInputs.Controls.Add (this.LbValueAI1);
            this.GbAnalogInputs.Controls.Add (this.label40);
            this.GbAnalogInputs.Controls.Add (this.label39);
            this.GbAnalogInputs.Controls.Add (this.LbValueAI8);
            this.GbAnalogInputs.Controls.Add (this.LbValueAI7);
            this.GbAnalogInputs.Controls.Add (this.LbValueAI6);
            this.GbAnalogInputs.Controls.Add (this.label38);
            this.GbAnalogInputs.Controls.Add (this.label37);
            this.GbAnalogInputs.Controls.Add (this.label36);
            this.GbAnalogInputs.Controls.Add (this.LbValueAI5);
            this.GbAnalogInputs.Controls.Add (this.label35);
            this.GbAnalogInputs.Controls.Add (this.label34);
            this.GbAnalogInputs.Controls.Add (this.LbValueAI4);
            this.GbAnalogInputs.Controls.Add (this.label33);
            this.GbAnalogInputs.Controls.Add (this.LbValueAI3);
            this.GbAnalogInputs.Controls.Add (this.LbValueAI2);
            this.GbAnalogInputs.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.GbAnalogInputs.Location = new System.Drawing.Point (159, 27);
            this.GbAnalogInputs.Name = "GbAnalogInputs";
            this.GbAnalogInputs.Size = new System.Drawing.Size (150, 210);
            this.GbAnalogInputs.TabIndex = 28;
            this.GbAnalogInputs.TabStop = false;
            this.GbAnalogInputs.Text = "Analog inputs";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image )(resources.GetObject ("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point (127, 187);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size (21, 21);
            this.PbMinSize.TabIndex = 45;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip (this.PbMinSize, "Resize window");
            this.PbMinSize.Click += new System.EventHandler (this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image )(resources.GetObject ("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point (127, 187);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size (21, 21);
            this.PbMaxSize.TabIndex = 44;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip (this.PbMaxSize, "Resize window");
            this.PbMaxSize.Click += new System.EventHandler (this.PbMaxSize_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label6.Location = new System.Drawing.Point (12, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size (26, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "AI8:";
            // 
            // LbAnalogInput4
            // 
            this.LbAnalogInput4.AutoSize = true;
            this.LbAnalogInput4.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbAnalogInput4.Location = new System.Drawing.Point (12, 82);
            this.LbAnalogInput4.Name = "LbAnalogInput4";
            this.LbAnalogInput4.Size = new System.Drawing.Size (26, 13);
            this.LbAnalogInput4.TabIndex = 40;
            this.LbAnalogInput4.Text = "AI4:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label5.Location = new System.Drawing.Point (12, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size (26, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "AI7:";
            // 
            // LbAnalogInput3
            // 
            this.LbAnalogInput3.AutoSize = true;
            this.LbAnalogInput3.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbAnalogInput3.Location = new System.Drawing.Point (12, 61);
            this.LbAnalogInput3.Name = "LbAnalogInput3";
            this.LbAnalogInput3.Size = new System.Drawing.Size (26, 13);
            this.LbAnalogInput3.TabIndex = 42;
            this.LbAnalogInput3.Text = "AI3:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label2.Location = new System.Drawing.Point (12, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size (26, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "AI6:";
            // 
            // LbAnalogInput2
            // 
            this.LbAnalogInput2.AutoSize = true;
            this.LbAnalogInput2.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbAnalogInput2.Location = new System.Drawing.Point (12, 39);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new System.Drawing.Size (26, 13);
            this.LbAnalogInput2.TabIndex = 36;
            this.LbAnalogInput2.Text = "AI2:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label1.Location = new System.Drawing.Point (12, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size (26, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "AI5:";
            // 
            // LbAnalogInput1
            // 
            this.LbAnalogInput1.AutoSize = true;
            this.LbAnalogInput1.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbAnalogInput1.Location = new System.Drawing.Point (12, 18);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new System.Drawing.Size (26, 13);
            this.LbAnalogInput1.TabIndex = 38;
            this.LbAnalogInput1.Text = "AI1:";
            // 
            // LbValueAI1
            // 
            this.LbValueAI1.AutoSize = true;
            this.LbValueAI1.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbValueAI1.Location = new System.Drawing.Point (66, 18);
            this.LbValueAI1.Name = "LbValueAI1";
            this.LbValueAI1.Size = new System.Drawing.Size (34, 13);
            this.LbValueAI1.TabIndex = 8;
            this.LbValueAI1.Text = "0,000";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label40.Location = new System.Drawing.Point (115, 165);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size (29, 13);
            this.label40.TabIndex = 31;
            this.label40.Text = "Ohm";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label39.Location = new System.Drawing.Point (115, 144);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size (29, 13);
            this.label39.TabIndex = 30;
            this.label39.Text = "Ohm";
            // 
            // LbValueAI8
            // 
            this.LbValueAI8.AutoSize = true;
            this.LbValueAI8.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbValueAI8.Location = new System.Drawing.Point (66, 165);
            this.LbValueAI8.Name = "LbValueAI8";
            this.LbValueAI8.Size = new System.Drawing.Size (34, 13);
            this.LbValueAI8.TabIndex = 15;
            this.LbValueAI8.Text = "0,000";
            // 
            // LbValueAI7
            // 
            this.LbValueAI7.AutoSize = true;
            this.LbValueAI7.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbValueAI7.Location = new System.Drawing.Point (66, 144);
            this.LbValueAI7.Name = "LbValueAI7";
            this.LbValueAI7.Size = new System.Drawing.Size (34, 13);
            this.LbValueAI7.TabIndex = 14;
            this.LbValueAI7.Text = "0,000";
            // 
            // LbValueAI6
            // 
            this.LbValueAI6.AutoSize = true;
            this.LbValueAI6.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbValueAI6.Location = new System.Drawing.Point (66, 123);
            this.LbValueAI6.Name = "LbValueAI6";
            this.LbValueAI6.Size = new System.Drawing.Size (34, 13);
            this.LbValueAI6.TabIndex = 13;
            this.LbValueAI6.Text = "0,000";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label38.Location = new System.Drawing.Point (115, 123);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size (29, 13);
            this.label38.TabIndex = 29;
            this.label38.Text = "Ohm";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label37.Location = new System.Drawing.Point (115, 102);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size (29, 13);
            this.label37.TabIndex = 28;
            this.label37.Text = "Ohm";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label36.Location = new System.Drawing.Point (115, 81);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size (29, 13);
            this.label36.TabIndex = 27;
            this.label36.Text = "Ohm";
            // 
            // LbValueAI5
            // 
            this.LbValueAI5.AutoSize = true;
            this.LbValueAI5.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbValueAI5.Location = new System.Drawing.Point (66, 102);
            this.LbValueAI5.Name = "LbValueAI5";
            this.LbValueAI5.Size = new System.Drawing.Size (34, 13);
            this.LbValueAI5.TabIndex = 12;
            this.LbValueAI5.Text = "0,000";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label35.Location = new System.Drawing.Point (115, 60);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size (29, 13);
            this.label35.TabIndex = 26;
            this.label35.Text = "Ohm";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label34.Location = new System.Drawing.Point (115, 39);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size (29, 13);
            this.label34.TabIndex = 25;
            this.label34.Text = "Ohm";
            // 
            // LbValueAI4
            // 
            this.LbValueAI4.AutoSize = true;
            this.LbValueAI4.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbValueAI4.Location = new System.Drawing.Point (66, 81);
            this.LbValueAI4.Name = "LbValueAI4";
            this.LbValueAI4.Size = new System.Drawing.Size (34, 13);
            this.LbValueAI4.TabIndex = 11;
            this.LbValueAI4.Text = "0,000";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.label33.Location = new System.Drawing.Point (115, 18);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size (29, 13);
            this.label33.TabIndex = 24;
            this.label33.Text = "Ohm";
            // 
            // LbValueAI3
            // 
            this.LbValueAI3.AutoSize = true;
            this.LbValueAI3.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbValueAI3.Location = new System.Drawing.Point (66, 60);
            this.LbValueAI3.Name = "LbValueAI3";
            this.LbValueAI3.Size = new System.Drawing.Size (34, 13);
            this.LbValueAI3.TabIndex = 10;
            this.LbValueAI3.Text = "0,000";
            // 
            // LbValueAI2
            // 
            this.LbValueAI2.AutoSize = true;
            this.LbValueAI2.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbValueAI2.Location = new System.Drawing.Point (66, 39);
            this.LbValueAI2.Name = "LbValueAI2";
            this.LbValueAI2.Size = new System.Drawing.Size (34, 13);
            this.LbValueAI2.TabIndex = 9;
            this.LbValueAI2.Text = "0,000";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Enabled = true;
            this.ReadingTimer.Interval = 250;
            this.ReadingTimer.Tick += new System.EventHandler (this.tm_Tick_Tick);
            // 
            // TbInfo
            // 
            this.TbInfo.BackColor = System.Drawing.SystemColors.Window;
            this.TbInfo.Font = new System.Drawing.Font ("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.TbInfo.Location = new System.Drawing.Point (6, 19);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbInfo.Size = new System.Drawing.Size (456, 125);
            this.TbInfo.TabIndex = 31;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add (this.ChBInitializationRange0_1600);
            this.GbInitialization.Controls.Add (this.TbInfo);
            this.GbInitialization.Controls.Add (this.BtInitialization);
            this.GbInitialization.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.GbInitialization.Location = new System.Drawing.Point (3, 243);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size (618, 150);
            this.GbInitialization.TabIndex = 32;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // ChBInitializationRange0_1600
            // 
            this.ChBInitializationRange0_1600.AutoSize = true;
            this.ChBInitializationRange0_1600.Checked = true;
            this.ChBInitializationRange0_1600.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBInitializationRange0_1600.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.ChBInitializationRange0_1600.Location = new System.Drawing.Point (476, 19);
            this.ChBInitializationRange0_1600.Name = "ChBInitializationRange0_1600";
            this.ChBInitializationRange0_1600.Size = new System.Drawing.Size (119, 17);
            this.ChBInitializationRange0_1600.TabIndex = 32;
            this.ChBInitializationRange0_1600.Text = "Range 0-1600 Ohm";
            this.ChBInitializationRange0_1600.UseVisualStyleBackColor = true;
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
            this.CbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbBaudrate.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbBaudrate.FormattingEnabled = true;
            this.CbBaudrate.Items.AddRange (new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200"});
            this.CbBaudrate.Location = new System.Drawing.Point (75, 105);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size (70, 21);
            this.CbBaudrate.TabIndex = 45;
            this.toolTip1.SetToolTip (this.CbBaudrate, "Numbers (1200,2400,4800,9600,19200)");
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler (this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbNewAddress.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbNewAddress.FormattingEnabled = true;
            this.CbNewAddress.Items.AddRange (new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.CbNewAddress.Location = new System.Drawing.Point (75, 82);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size (69, 21);
            this.CbNewAddress.TabIndex = 46;
            this.CbNewAddress.Text = "1";
            this.toolTip1.SetToolTip (this.CbNewAddress, "Number (1-255)");
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler (this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler (this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler (this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler (this.CbNewAddress_Leave);
            // 
            // GbSettings
            // 
            this.GbSettings.Controls.Add (this.CbRangeAI1);
            this.GbSettings.Controls.Add (this.CbRangeAI8);
            this.GbSettings.Controls.Add (this.CbRangeAI2);
            this.GbSettings.Controls.Add (this.CbRangeAI3);
            this.GbSettings.Controls.Add (this.CbRangeAI4);
            this.GbSettings.Controls.Add (this.CbRangeAI5);
            this.GbSettings.Controls.Add (this.CbRangeAI6);
            this.GbSettings.Controls.Add (this.CbRangeAI7);
            this.GbSettings.Controls.Add (this.LbHexValueAI1);
            this.GbSettings.Controls.Add (this.LbHexValueAI2);
            this.GbSettings.Controls.Add (this.LbHexValueAI3);
            this.GbSettings.Controls.Add (this.LbHexValueAI4);
            this.GbSettings.Controls.Add (this.LbHexValueAI5);
            this.GbSettings.Controls.Add (this.LbHexValueAI6);
            this.GbSettings.Controls.Add (this.LbHexValueAI8);
            this.GbSettings.Controls.Add (this.LbHexValueAI7);
            this.GbSettings.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.GbSettings.Location = new System.Drawing.Point (315, 27);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size (150, 210);
            this.GbSettings.TabIndex = 42;
            this.GbSettings.TabStop = false;
            this.GbSettings.Text = "Settings";
            // 
            // CbRangeAI1
            // 
            this.CbRangeAI1.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbRangeAI1.FormattingEnabled = true;
            this.CbRangeAI1.Items.AddRange (new object[] {
            "0-1600 Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt1000/3850",
            "Pt500/3850"});
            this.CbRangeAI1.Location = new System.Drawing.Point (43, 16);
            this.CbRangeAI1.Name = "CbRangeAI1";
            this.CbRangeAI1.Size = new System.Drawing.Size (89, 21);
            this.CbRangeAI1.TabIndex = 51;
            this.CbRangeAI1.Text = "0-1600 Ohm";
            // 
            // CbRangeAI8
            // 
            this.CbRangeAI8.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbRangeAI8.FormattingEnabled = true;
            this.CbRangeAI8.Items.AddRange (new object[] {
            "0-1600 Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt1000/3850",
            "Pt500/3850"});
            this.CbRangeAI8.Location = new System.Drawing.Point (43, 163);
            this.CbRangeAI8.Name = "CbRangeAI8";
            this.CbRangeAI8.Size = new System.Drawing.Size (89, 21);
            this.CbRangeAI8.TabIndex = 58;
            this.CbRangeAI8.Text = "0-1600 Ohm";
            // 
            // CbRangeAI2
            // 
            this.CbRangeAI2.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbRangeAI2.FormattingEnabled = true;
            this.CbRangeAI2.Items.AddRange (new object[] {
            "0-1600 Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt1000/3850",
            "Pt500/3850"});
            this.CbRangeAI2.Location = new System.Drawing.Point (43, 37);
            this.CbRangeAI2.Name = "CbRangeAI2";
            this.CbRangeAI2.Size = new System.Drawing.Size (89, 21);
            this.CbRangeAI2.TabIndex = 52;
            this.CbRangeAI2.Text = "0-1600 Ohm";
            // 
            // CbRangeAI3
            // 
            this.CbRangeAI3.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbRangeAI3.FormattingEnabled = true;
            this.CbRangeAI3.Items.AddRange (new object[] {
            "0-1600 Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt1000/3850",
            "Pt500/3850"});
            this.CbRangeAI3.Location = new System.Drawing.Point (43, 58);
            this.CbRangeAI3.Name = "CbRangeAI3";
            this.CbRangeAI3.Size = new System.Drawing.Size (89, 21);
            this.CbRangeAI3.TabIndex = 53;
            this.CbRangeAI3.Text = "0-1600 Ohm";
            // 
            // CbRangeAI4
            // 
            this.CbRangeAI4.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbRangeAI4.FormattingEnabled = true;
            this.CbRangeAI4.Items.AddRange (new object[] {
            "0-1600 Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt1000/3850",
            "Pt500/3850"});
            this.CbRangeAI4.Location = new System.Drawing.Point (43, 79);
            this.CbRangeAI4.Name = "CbRangeAI4";
            this.CbRangeAI4.Size = new System.Drawing.Size (89, 21);
            this.CbRangeAI4.TabIndex = 54;
            this.CbRangeAI4.Text = "0-1600 Ohm";
            // 
            // CbRangeAI5
            // 
            this.CbRangeAI5.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbRangeAI5.FormattingEnabled = true;
            this.CbRangeAI5.Items.AddRange (new object[] {
            "0-1600 Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt1000/3850",
            "Pt500/3850"});
            this.CbRangeAI5.Location = new System.Drawing.Point (43, 100);
            this.CbRangeAI5.Name = "CbRangeAI5";
            this.CbRangeAI5.Size = new System.Drawing.Size (89, 21);
            this.CbRangeAI5.TabIndex = 55;
            this.CbRangeAI5.Text = "0-1600 Ohm";
            // 
            // CbRangeAI6
            // 
            this.CbRangeAI6.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbRangeAI6.FormattingEnabled = true;
            this.CbRangeAI6.Items.AddRange (new object[] {
            "0-1600 Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt1000/3850",
            "Pt500/3850"});
            this.CbRangeAI6.Location = new System.Drawing.Point (43, 121);
            this.CbRangeAI6.Name = "CbRangeAI6";
            this.CbRangeAI6.Size = new System.Drawing.Size (89, 21);
            this.CbRangeAI6.TabIndex = 56;
            this.CbRangeAI6.Text = "0-1600 Ohm";
            // 
            // CbRangeAI7
            // 
            this.CbRangeAI7.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.CbRangeAI7.FormattingEnabled = true;
            this.CbRangeAI7.Items.AddRange (new object[] {
            "0-1600 Ohm",
            "Ni1000/5000",
            "Ni1000/6180",
            "Pt100/3850",
            "Pt1000/3850",
            "Pt500/3850"});
            this.CbRangeAI7.Location = new System.Drawing.Point (43, 142);
            this.CbRangeAI7.Name = "CbRangeAI7";
            this.CbRangeAI7.Size = new System.Drawing.Size (89, 21);
            this.CbRangeAI7.TabIndex = 57;
            this.CbRangeAI7.Text = "0-1600 Ohm";
            // 
            // LbHexValueAI1
            // 
            this.LbHexValueAI1.AutoSize = true;
            this.LbHexValueAI1.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbHexValueAI1.Location = new System.Drawing.Point (6, 18);
            this.LbHexValueAI1.Name = "LbHexValueAI1";
            this.LbHexValueAI1.Size = new System.Drawing.Size (31, 13);
            this.LbHexValueAI1.TabIndex = 43;
            this.LbHexValueAI1.Text = "FFFF";
            // 
            // LbHexValueAI2
            // 
            this.LbHexValueAI2.AutoSize = true;
            this.LbHexValueAI2.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbHexValueAI2.Location = new System.Drawing.Point (6, 40);
            this.LbHexValueAI2.Name = "LbHexValueAI2";
            this.LbHexValueAI2.Size = new System.Drawing.Size (31, 13);
            this.LbHexValueAI2.TabIndex = 44;
            this.LbHexValueAI2.Text = "FFFF";
            // 
            // LbHexValueAI3
            // 
            this.LbHexValueAI3.AutoSize = true;
            this.LbHexValueAI3.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbHexValueAI3.Location = new System.Drawing.Point (6, 61);
            this.LbHexValueAI3.Name = "LbHexValueAI3";
            this.LbHexValueAI3.Size = new System.Drawing.Size (31, 13);
            this.LbHexValueAI3.TabIndex = 45;
            this.LbHexValueAI3.Text = "FFFF";
            // 
            // LbHexValueAI4
            // 
            this.LbHexValueAI4.AutoSize = true;
            this.LbHexValueAI4.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbHexValueAI4.Location = new System.Drawing.Point (6, 82);
            this.LbHexValueAI4.Name = "LbHexValueAI4";
            this.LbHexValueAI4.Size = new System.Drawing.Size (31, 13);
            this.LbHexValueAI4.TabIndex = 46;
            this.LbHexValueAI4.Text = "FFFF";
            // 
            // LbHexValueAI5
            // 
            this.LbHexValueAI5.AutoSize = true;
            this.LbHexValueAI5.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbHexValueAI5.Location = new System.Drawing.Point (6, 103);
            this.LbHexValueAI5.Name = "LbHexValueAI5";
            this.LbHexValueAI5.Size = new System.Drawing.Size (31, 13);
            this.LbHexValueAI5.TabIndex = 47;
            this.LbHexValueAI5.Text = "FFFF";
            // 
            // LbHexValueAI6
            // 
            this.LbHexValueAI6.AutoSize = true;
            this.LbHexValueAI6.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbHexValueAI6.Location = new System.Drawing.Point (6, 124);
            this.LbHexValueAI6.Name = "LbHexValueAI6";
            this.LbHexValueAI6.Size = new System.Drawing.Size (31, 13);
            this.LbHexValueAI6.TabIndex = 48;
            this.LbHexValueAI6.Text = "FFFF";
            // 
            // LbHexValueAI8
            // 
            this.LbHexValueAI8.AutoSize = true;
            this.LbHexValueAI8.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbHexValueAI8.Location = new System.Drawing.Point (6, 166);
            this.LbHexValueAI8.Name = "LbHexValueAI8";
            this.LbHexValueAI8.Size = new System.Drawing.Size (31, 13);
            this.LbHexValueAI8.TabIndex = 50;
            this.LbHexValueAI8.Text = "FFFF";
            // 
            // LbHexValueAI7
            // 
            this.LbHexValueAI7.AutoSize = true;
            this.LbHexValueAI7.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbHexValueAI7.Location = new System.Drawing.Point (6, 145);
            this.LbHexValueAI7.Name = "LbHexValueAI7";
            this.LbHexValueAI7.Size = new System.Drawing.Size (31, 13);
            this.LbHexValueAI7.TabIndex = 49;
            this.LbHexValueAI7.Text = "FFFF";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add (this.TbAddress);
            this.groupBox4.Controls.Add (this.TbFirmwareHex);
            this.groupBox4.Controls.Add (this.TbModulHexa);
            this.groupBox4.Controls.Add (this.BtWriteAllToEeprom);
            this.groupBox4.Controls.Add (this.CbBaudrate);
            this.groupBox4.Controls.Add (this.CbNewAddress);
            this.groupBox4.Controls.Add (this.LbModul);
            this.groupBox4.Controls.Add (this.LbAddress);
            this.groupBox4.Controls.Add (this.LbFirmware);
            this.groupBox4.Controls.Add (this.LbBaudrate);
            this.groupBox4.Controls.Add (this.LbNewAddress);
            this.groupBox4.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.groupBox4.Location = new System.Drawing.Point (3, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size (150, 210);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Location = new System.Drawing.Point (75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size (69, 21);
            this.TbAddress.TabIndex = 157;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point (75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size (69, 21);
            this.TbFirmwareHex.TabIndex = 156;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new System.Drawing.Point (75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size (69, 21);
            this.TbModulHexa.TabIndex = 155;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.BtWriteAllToEeprom.Image = ((System.Drawing.Image )(resources.GetObject ("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point (9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size (135, 25);
            this.BtWriteAllToEeprom.TabIndex = 48;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler (this.BtWriteAllToEeprom_Click);
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbModul.Location = new System.Drawing.Point (6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size (45, 13);
            this.LbModul.TabIndex = 47;
            this.LbModul.Text = "Module:";
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAddress.Location = new System.Drawing.Point (6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size (48, 13);
            this.LbAddress.TabIndex = 52;
            this.LbAddress.Text = "Address:";
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point (6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size (52, 13);
            this.LbFirmware.TabIndex = 49;
            this.LbFirmware.Text = "Firmware:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbBaudrate.Location = new System.Drawing.Point (6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size (53, 13);
            this.LbBaudrate.TabIndex = 43;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.LbNewAddress.Location = new System.Drawing.Point (6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size (72, 13);
            this.LbNewAddress.TabIndex = 44;
            this.LbNewAddress.Text = "New address:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point (0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size (622, 25);
            this.menuStrip1.TabIndex = 144;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size (49, 21);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image )(resources.GetObject ("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size (194, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler (this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image )(resources.GetObject ("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size (194, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler (this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image )(resources.GetObject ("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size (194, 26);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler (this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size (52, 21);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((System.Drawing.Image )(resources.GetObject ("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size (187, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler (this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image )(resources.GetObject ("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size (187, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler (this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image )(resources.GetObject ("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size (187, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler (this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT});
            this.statusStrip1.Location = new System.Drawing.Point (0, 403);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size (622, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 145;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Font = new System.Drawing.Font ("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238 )));
            this.toolStripStatusSTATUS.Image = ((System.Drawing.Image )(resources.GetObject ("toolStripStatusSTATUS.Image")));
            this.toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size (58, 20);
            this.toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 15;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size (100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Image = ((System.Drawing.Image )(resources.GetObject ("toolStripStatusINIT.Image")));
            this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size (45, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // Form550
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (622, 428);
            this.Controls.Add (this.statusStrip1);
            this.Controls.Add (this.menuStrip1);
            this.Controls.Add (this.groupBox4);
            this.Controls.Add (this.GbSettings);
            this.Controls.Add (this.GbInitialization);
            this.Controls.Add (this.GbAnalogInputs);
            this.Icon = ((System.Drawing.Icon )(resources.GetObject ("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size (320, 280);
            this.Name = "Form550";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "M550 (?)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler (this.Form550_FormClosed);
            this.Load += new System.EventHandler (this.Form550_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler (this.Form550_KeyDown);
            this.GbAnalogInputs.ResumeLayout (false);
            this.GbAnalogInputs.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize )(this.PbMinSize )).EndInit ();
            ((System.ComponentModel.ISupportInitialize )(this.PbMaxSize )).EndInit ();
            this.GbInitialization.ResumeLayout (false);
            this.GbInitialization.PerformLayout ();
            this.GbSettings.ResumeLayout (false);
            this.GbSettings.PerformLayout ();
            this.groupBox4.ResumeLayout (false);
            this.groupBox4.PerformLayout ();
            this.menuStrip1.ResumeLayout (false);
            this.menuStrip1.PerformLayout ();
            this.statusStrip1.ResumeLayout (false);
            this.statusStrip1.PerformLayout ();
            this.ResumeLayout (false);
            this.PerformLayout ();

        }

        /// <summary>
        /// Read-only view of one register in FormMain.Blocks[channel]: in each long[,] block, row 0
        /// holds station address, first register, register count and error flag, row 1 the values,
        /// and row 2 a second value per register that is exposed as text; the first block that
        /// matches the address and contains the register wins.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
            // kontruktor
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // If nothing matches, all fields keep their defaults, so LongValue and ErrorValue
                // read 0 and StringValue reads null.
                foreach (long[,] stitek1 in FormMain.Blocks[this.channel])
                {
                    if (stitek1[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is first + count exclusive, so only registers inside the
                        // block match.
                        if (stitek1[0, 1] <= register & register < (stitek1[0, 2] + stitek1[0, 1]))
                        {
                            // The column is the offset from the block's first register: with first
                            // register 2 and count 13, register 7 maps to column 5.
                            longvalue = stitek1[1, register - stitek1[0, 1]];
                            stringvalue = Convert.ToString(stitek1[2, register - stitek1[0, 1]]);
                            // The error flag belongs to the whole block, so every register in one
                            // block reports the same flag.
                            errorvalue = Convert.ToInt32(stitek1[0, 3]);
                            return;
                        }
                    }
                }
            }
            // metody
            /// <summary>
            /// Update v datech
            /// Update in data
            /// </summary>
            /// <param name="channel"></param>
            /// <param name="adress"></param>
            /// <param name="register"></param>
            public void Update(int channel, int adress, int register)
            {
                // Searches the channel passed in, not the one stored by the constructor, and keeps
                // the old values when nothing matches.
                this.adress = adress;
                this.register = register;
                foreach (long[,] stitek1 in FormMain.Blocks[channel])
                {
                    if (stitek1[0, 0] == Convert.ToInt64(adress))
                    {
                        if (stitek1[0, 1] <= register & register < (stitek1[0, 2] + stitek1[0, 1]))
                        {
                            longvalue = stitek1[1, register - stitek1[0, 1]];
                            stringvalue = Convert.ToString(stitek1[2, register - stitek1[0, 1]]);
                            errorvalue = Convert.ToInt32(stitek1[0, 3]);
                            return;
                        }
                    }
                }
            }
            // parametry
            public long LongValue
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
        /// Writes entries into FormMain.FormResume and removes them, matching tables by channel and
        /// address compared as decimal strings in row 0, columns 0 and 1.
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            // kontruktor
            public Popis()
            {

            }

            /// <summary>
            /// Stores statusvalue in row 2, column statusindex, of the first matching table; with
            /// no match, nothing changes.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] label in FormMain.FormResume)
                {
                    if (label[0, 0] == (channel.ToString()))
                    {
                        if (label[0, 1] == (adress.ToString()))
                        {
                            // statusindex has to fall within the table's eight columns, 0 to 7, as
                            // createresumedata builds it.
                            label[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Removes the first table that matches the channel and address, if one is present.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] label in FormMain.FormResume)
                {
                    if (label[0, 0] == (channel.ToString()))
                    {
                        if (label[0, 1] == (adress.ToString()))
                        {
                            // Returns right after Remove, so the enumeration does not continue
                            // over the collection it has just changed.
                            FormMain.FormResume.Remove(label);
                            return;
                        }
                    }
                }
            }
            // parametry
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
