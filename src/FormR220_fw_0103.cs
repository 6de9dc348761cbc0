/*
 * Windows Forms panel for one Modbus relay module with twelve outputs, identified by a channel and
 * a station address taken from FormTransferChannel. Settings are read and written directly on the
 * module: each request builds a fresh communication variable, registers it with the shared
 * ModbusUpdateDriver and then calls UpdateItem or WriteItem, so mStatus, mStatusItem and
 * m100Variables hold whatever the most recent build produced. Live status takes another path: a
 * timer reads cached register blocks from FormMain.Blocks through the nested Register class and
 * copies each relay state into the shared FormMain.FormResume table through Popis. The constructor
 * must run first to create the driver. Load then sets the station address, reads every setting
 * with writes blocked, adds the resume entry and starts the timer. Closing stops the timer and
 * removes the block and the resume entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public class FormR220_fw_0103 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Single-register variable rebuilt by every CreateAndRegisterVariables call and, as a copy
        /// of the first item, by CreateAndRegisterVariables100; SetMaskValue, SetNegativeValue and
        /// the initialization button read and write through it right after building it.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register of the last block requested by CreateAndRegisterVariables100;
        /// index k holds register startadress + k, so in readnastaveni's block starting at 5,
        /// register 8 sits at index 3.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item wrapping mStatus and the one passed to UpdateItem and WriteItem, so it has
        /// to be rebuilt together with mStatus before each request.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        /// <summary>
        /// Transfer-channel form that opened this one; used here to remove this station's block on
        /// close and to open the register-list forms.
        /// </summary>
        FormTransferChannel frmTransfer;

        /// <summary>
        /// Driver bound in CreateAndOpenChannelAndDriver to the serial or TCP channel of this
        /// channel index; every direct module request on this form goes through it.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out-parameter store for value reads; SetMaskValue passes the attributes from its
        /// read back into the following write.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;

        /// <summary>
        /// Cleared while readsettings fills the controls, so that the SelectedIndexChanged handlers
        /// fired by setting Text don't write the shown values back to the module.
        /// </summary>
        public bool allowwrite = false;
        /// <summary>
        /// Baud code 10 to 17 for the high byte of register 3; readbaudrate fills it, and
        /// CbBaudrate_SelectedIndexChanged keeps the last value when the text matches no rate.
        /// </summary>
        int br = 0;
        /// <summary>
        /// Channel index into FormMain.COMCHANNEL, FormMain.Blocks and the transfer channel arrays,
        /// fixed in the constructor.
        /// </summary>
        int channel;
        /// <summary>
        /// Station address this form talks to, set on Load from FormTransferChannel.adress; every
        /// Modbus request and every cache lookup uses it.
        /// </summary>
        int realadresamodulu;
        /// <summary>
        /// Address the module itself reports in the low byte of register 3; readaddress shows it
        /// and compares it with realadresamodulu.
        /// </summary>
        int readadresamodulu;
        /// <summary>
        /// Scratch value for the read-modify-write in SetMaskValue and for the baud read.
        /// </summary>
        long longvalue;
        /// <summary>
        /// Holds the low word of the uptime counter between the two register lookups in the timer
        /// tick.
        /// </summary>
        long uptime;
        /// <summary>
        /// Firmware numbers readfirmware treats as supported; any other value raises a warning and
        /// marks the field red.
        /// </summary>
        List<int> fwlist = new List<int>() { 103};
        /// <summary>
        /// Last accepted text of whichever editable box, new address or offline time, was entered
        /// most recently; both Enter handlers write this one field and the validators restore it on
        /// bad input.
        /// </summary>
        public string lastvalue;

        private System.Windows.Forms.GroupBox GbStartAction;
        private System.Windows.Forms.ComboBox TbStartActionRelay4;
        private System.Windows.Forms.ComboBox TbStartActionRelay3;
        private System.Windows.Forms.ComboBox TbStartActionRelay1;
        private System.Windows.Forms.ComboBox TbStartActionRelay2;
        private System.Windows.Forms.Label LbStartActionRelay4;
        private System.Windows.Forms.Label LbStartActionRelay1;
        private System.Windows.Forms.Label LbStartActionRelay3;
        private System.Windows.Forms.Label LbStartActionRelay2;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.GroupBox GbOfflineAction;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay4;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay3;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay1;
        private System.Windows.Forms.Label LbOfflineActionRelay4;
        private System.Windows.Forms.Label LbOfflineActionRelay3;
        private System.Windows.Forms.Label LbOfflineActionRelay2;
        private System.Windows.Forms.Label LbOfflineActionRealay1;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay2;
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.Button BtRelay4;
        private System.Windows.Forms.Button BtRelay6;
        private System.Windows.Forms.Button BtRelay5;
        private System.Windows.Forms.Button BtRelay7;
        private System.Windows.Forms.Button BtRelay8;

        private System.Windows.Forms.ComboBox TbStartActionRelay8;
        private System.Windows.Forms.ComboBox TbStartActionRelay7;
        private System.Windows.Forms.ComboBox TbStartActionRelay5;
        private System.Windows.Forms.ComboBox TbStartActionRelay6;
        private System.Windows.Forms.Label LbStartActionRelay8;
        private System.Windows.Forms.Label LbStartActionRelay5;
        private System.Windows.Forms.Label LbStartActionRelay7;
        private System.Windows.Forms.Label LbStartActionRelay6;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay8;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay7;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay5;
        private System.Windows.Forms.Label LbOfflineActionRelay8;
        private System.Windows.Forms.Label LbOfflineActionRelay7;
        private System.Windows.Forms.Label LbOfflineActionRelay6;
        private System.Windows.Forms.Label LbOfflineActionRelay5;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay6;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.Label LbOfflineActionRelayTime;
        private System.Windows.Forms.ComboBox TbOfflineActionRelayTime;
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
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Label LbRelay4;
        private System.Windows.Forms.Label LbRelay3;
        private System.Windows.Forms.Label LbRelay2;
        private System.Windows.Forms.Label LbRelay1;
        private System.Windows.Forms.Label LbRelay8;
        private System.Windows.Forms.Label LbRelay7;
        private System.Windows.Forms.Label LbRelay6;
        private System.Windows.Forms.Label LbRelay5;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;

        #region Designer
        /// <summary>
        /// Controls for relays 9 to 12, placed below relay 8 in the start action, offline action
        /// and outputs groups.
        /// </summary>
        private System.Windows.Forms.ComboBox TbStartActionRelay12;
        private System.Windows.Forms.ComboBox TbStartActionRelay11;
        private System.Windows.Forms.ComboBox TbStartActionRelay9;
        private System.Windows.Forms.ComboBox TbStartActionRelay10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay12;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay11;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay9;
        private System.Windows.Forms.ComboBox TbOfflineActionRelay10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button BtRelay10;
        private System.Windows.Forms.Button BtRelay9;
        private System.Windows.Forms.Button BtRelay11;
        private System.Windows.Forms.Button BtRelay12;
        #endregion

        /// <summary>
        /// Owns the timer and tooltip created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Read-only view of one cached register. A block in FormMain.Blocks matches when row 0
            /// holds the address at column 0 and the register lies in [start, start + count) taken
            /// from columns 1 and 2. Row 1 gives the numeric value, row 2 its text form, and row 0
            /// column 3 the block's error flag. Example: a block with start 0 and count 12 serves
            /// register 5 from column 5.
            /// </summary>
            private class Register
        {
            int channel;
            int adress;
            int register;

            long longvalue;
            string stringvalue;
            int errorvalue;

            /// <summary>
            /// When no block covers the register, the values stay at their defaults: 0, null and 0.
            /// </summary>
            public Register(int channel,int adress,int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] pole in FormMain.Blocks[this.channel])
                {
                    if (pole[0, 0] == Convert.ToInt64(adress))
                    {
                        if (pole[0, 1] <= register && register < pole[0, 2] + pole[0, 1])
                        {
                            // The column index is the register's offset from the block's start
                            // register.
                            longvalue = pole[1, register - pole[0, 1]];
                            stringvalue = Convert.ToString(pole[2, register - pole[0, 1]]);
                            errorvalue = Convert.ToInt32(pole[0, 3]);
                            // Stops at the first block covering the register.
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Reuses the object for another register; the channel argument picks the block list,
            /// but the stored channel field isn't changed. When no block matches, the values from
            /// the previous lookup are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] pole in FormMain.Blocks[channel])
                {
                    if (pole[0, 0] == Convert.ToInt64(adress))
                    {
                        if (pole[0, 1] <= register && register < pole[0, 2] + pole[0, 1])
                        {
                            longvalue = pole[1, register - pole[0, 1]];
                            stringvalue = Convert.ToString(pole[2, register - pole[0, 1]]);
                            errorvalue = Convert.ToInt32(pole[0, 3]);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the value from the last lookup; reading it sends no Modbus request.
            /// </summary>
            public long LongValue
            {
                get
                {
                    return longvalue;
                }
            }

            public string StringValue
            {
                get
                {
                    return stringvalue;
                }
            }

            public int ErrorValue
            {
                get
                {
                    return errorvalue;
                }
            }
        }

        /// <summary>
        /// Writes per-relay status strings into the shared FormMain.FormResume table. An entry is
        /// matched by row 0 holding the channel text at column 0 and the address text at column 1,
        /// which is how createresumedata builds it.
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

            /// <summary>
            /// Sets row 2, column statusindex of the first matching entry; with no match nothing
            /// changes. statusindex has to stay below the entry's 12 columns.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] pole in FormMain.FormResume)
                {
                    if (pole[0, 0] == channel.ToString())
                    {
                        if (pole[0, 1] == adress.ToString())
                        {
                            pole[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Removes the first entry for this channel and address; with no match the table is
            /// left as it was.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] pole in FormMain.FormResume)
                {
                    if (pole[0, 0] == channel.ToString())
                    {
                        if (pole[0, 1] == adress.ToString())
                        {
                            // The break right after Remove ends the loop before the enumeration
                            // moves on over the changed collection.
                            FormMain.FormResume.Remove(pole);
                            break;
                        }
                    }
                }
            }

            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }

        /// <summary>
        /// channel must be set before CreateAndOpenChannelAndDriver, which indexes
        /// FormMain.COMCHANNEL with it; the station address is only filled in later, on Load.
        /// </summary>
        public FormR220_fw_0103(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
         
        /// <summary>
        /// Read-modify-write of one holding register: reads it, clears the bits in mask, ORs in
        /// setvalue and writes the result back. setvalue isn't masked, so callers pass values
        /// inside the mask. Example: register 3 holds 0x0D05, mask 0x00FF, setvalue 7: 0x0D05 &amp;
        /// ~0xFF = 0x0D00, OR 7 gives 0x0D07. A mask of 0 writes the register back unchanged.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue,int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);

            // Bit value 2 in the read's quality flags is treated as a failed read; a message is
            // shown and nothing is written.
            if (((int)attributes.Quality & 2) == 2)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;

                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the bits in mask in register 4: set bits are cleared, clear bits are set.
        /// Example: register 4 holds 0x0005 and mask is 0x0004; the bit is set, so the result is
        /// 0x0001. Each relay button passes a single bit.
        /// </summary>
        private void SetNegativeValue(long mask)
        {
            // Holds the form's monitor across the read and the write, so they run as one step
            // against other code that locks this form.
            System.Threading.Monitor.Enter(this);
            
            CreateAndRegisterVariables(4);
            mDriver.UpdateItem(mStatusItem);

            long value = mStatus.GetInt64(0, out attributes, ValueTransformation.Raw);

            // With a mask of several bits, any set bit clears the whole mask, and only an
            // all-clear mask sets it.
            if((value & mask)>0)
                value &= ~mask;
            else
                value |= mask;

            // After a failed read nothing is written and, unlike SetMaskValue, no message is
            // shown.
            if (((int)attributes.Quality & 2) != 2)
            {
                mStatus.SetInt64Value(ValueSelection.WriteValue, value, attributes, ValueTransformation.Raw);;
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Creates the driver for the channel type in column 0 of FormMain.COMCHANNEL. "Serial"
        /// binds the serial channel; "TCPGate" and "TCP" both bind the TCP channel of the same
        /// index. The telegram timeout set at the end, in milliseconds from
        /// FormTransferChannel.timeout, needs mDriver to have been created by one of these three
        /// branches.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel,0] == "Serial")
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
        /// Builds a new one-register variable for the given holding register at station
        /// realadresamodulu. It reads with ReadHoldingRegisters and writes with
        /// PresetMultipleRegisters at the same address, then registers the variable with the
        /// driver. It replaces mStatus and mStatusItem, which callers use right after.
        /// Convert.ToByte throws when the station address is above 255.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, System.Guid.Empty);

            UpdaterItemsList updaterItems = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();

            // Set the parameters of Modbus HW address
            address.StationNumber = System.Convert.ToByte(realadresamodulu);
            // Int16 analog type: the register is read as one 16-bit value.
            address.AnalogType = AnalogType.Int16;
            address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;

            // create communication parameters for variable
            mStatus.CommunicationParameters = address;

            // register ItemUpdater
            mStatusItem = new UpdaterItem(mStatus);
            updaterItems.Add(mStatusItem);

            mDriver.RegisterData(updaterItems);
        }

        /// <summary>
        /// Builds length variables for consecutive registers from startadress and registers them in
        /// one list. Variable i starts at startadress + i and asks for length - i registers, so
        /// each reads to the end of the block. Example with (5, 5): index 0 covers registers 5 to
        /// 9, index 4 only register 9. An extra variable on index 0's address becomes mStatus and
        /// mStatusItem, which callers pass to UpdateItem before reading m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[length];
            UpdaterItemsList updaterItems = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // mStatus is created only in the first pass and shares the first register's
                // address.
                if (i == 0)
                    mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, System.Guid.Empty);

                m100Variables[i] = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, System.Guid.Empty);

                ModbusHWAddress address = new ModbusHWAddress();

                // Set the parameters of Modbus HW address
                address.StationNumber = System.Convert.ToByte(realadresamodulu);
                address.AnalogType = AnalogType.Int16;
                address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                address.ReadStartingAddress = startadress+i;
                address.ReadQuantityInputs = length-i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = address;
                    // Inside the loop body the name mStatusItem refers to the local declared
                    // further down, so the field has to be reached through this.
                    this.mStatusItem = new UpdaterItem(mStatus);
                    updaterItems.Add(this.mStatusItem);
                }

                // create communication parameters for variable
                m100Variables[i].CommunicationParameters = address;
                // Per-element local item; only the field item from index 0 is kept for UpdateItem.
                UpdaterItem mStatusItem = new UpdaterItem(m100Variables[i]);
                updaterItems.Add(mStatusItem);
            }

            mDriver.RegisterData(updaterItems);
        }

        /// <summary>
        /// Refills every settings control from the module while allowwrite is false. It runs on
        /// Load, on F5, from the Refresh menu and after a successful initialization.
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

            // Stations above address 1 get the initialization group disabled; nothing in this form
            // enables it again.
            if (realadresamodulu > 1)
                GbInitialization.Enabled = false;

            // Writes are enabled again only once every control holds the module's values.
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 as the firmware number and shows it in decimal and hex. Example: 103 is
        /// shown as "103 (67)" on green, because 103 is in fwlist.
        /// </summary>
        private void readfirmware()
        {
            int value=0;
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            value = Convert.ToInt32(m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw));
            // On a failed read the field shows the error in red and the supported check is
            // skipped.
            if (((int)attributes.Quality & 2) == 2)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }

            if (fwlist.Contains(value))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            { 
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                       
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // {0:X} gives upper-case hex without a prefix.
            TbFirmwareHex.Text = Convert.ToString(value) + " (" + string.Format("{0:X}", value) + ")";
        }

        /// <summary>
        /// Reads register 0 and compares it with the one module id this form accepts, 33029. A
        /// match relabels LbModul; any other value is shown on red. The text is decimal plus hex
        /// either way, and no quality check is made here.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);
            if (value == 33029)
            {                
                string[] headersplit = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(value) + " (" + string.Format("{0:X}", value) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(value) + " (" + string.Format("{0:X}", value) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 in one block. Bit 0x100 of register 2 shows the address in
        /// yellow with an INIT marker. Otherwise the field turns red when the module's address
        /// differs from the station address this form polls. Example: register 3 = 0x0D05 gives
        /// address 5.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2,2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long value1 = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);
            long value2 = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Raw);

            // Only the low byte holds the address; the high byte is the baud code read in
            // readbaudrate.
            readadresamodulu = Convert.ToInt32(value2 & 0xff);

            if ((value1 & 0x100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
            // Runs while allowwrite is false, so a SelectedIndexChanged raised by this doesn't
            // write the address back.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        /// <summary>
        /// The baud code is the high byte of register 3. Example: 0x0D05 gives (0x0D05 &amp;
        /// 0xFF00) &gt;&gt; 8 = 13, shown as 9600. An unknown code leaves the text as it was and
        /// marks the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // Clears the red marking from an earlier unknown code before the new value is decoded.
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;

            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);
            br = Convert.ToInt16((longvalue & 0xff00) >> 8);
            switch (br)
            {
                case 10: CbBaudrate.Text = "1200";break;
                case 11: CbBaudrate.Text = "2400";break;
                case 12: CbBaudrate.Text = "4800"; break;
                case 13: CbBaudrate.Text = "9600"; break;
                case 14: CbBaudrate.Text = "19200"; break;
                case 15: CbBaudrate.Text = "38400"; break;
                case 16: CbBaudrate.Text = "57600"; break;
                case 17: CbBaudrate.Text = "115200"; break;
                default:
                    {
                        CbBaudrate.BackColor = System.Drawing.Color.Red;
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows or hides groups and fixes the form size by FormMain.programuser. "lite" keeps
        /// settings and disabled output buttons at 310 by 300. "user" adds the offline and start
        /// groups at 625 by 300. "service" adds initialization at 625 by 515. Any other value
        /// leaves the designer layout.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;

                // Disabling the outputs group stops relay toggling from this form for lite users.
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
        /// Reads registers 5 to 9 and decodes one bit per relay, from bit 0x0001 for relay 1 up to
        /// 0x0800 for relay 12. Index 0 is register 5, 1 is register 6, 2 is register 7, 3 is
        /// register 8 and 4 is register 9.
        /// </summary>
        private void readnastaveni()
        {
            System.Threading.Monitor.Enter(this);

            CreateAndRegisterVariables100(5,5);
            mDriver.UpdateItem(mStatusItem);

            // Offline action: register 6 picks On or Off for each relay, then a clear bit in
            // register 5 overrides it with None. Example for relay 2: register 5 has 0x0002 set
            // and register 6 has it clear, which gives "Relay Off".
            long value = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Raw);

            if ((value & 0x0001) > 0) TbOfflineActionRelay1.Text = "Relay On";
            if ((value & 0x0002) > 0) TbOfflineActionRelay2.Text = "Relay On";
            if ((value & 0x0004) > 0) TbOfflineActionRelay3.Text = "Relay On";
            if ((value & 0x0008) > 0) TbOfflineActionRelay4.Text = "Relay On";
            if ((value & 0x0010) > 0) TbOfflineActionRelay5.Text = "Relay On";
            if ((value & 0x0020) > 0) TbOfflineActionRelay6.Text = "Relay On";
            if ((value & 0x0040) > 0) TbOfflineActionRelay7.Text = "Relay On";
            
            if ((value & 0x0080) > 0) TbOfflineActionRelay8.Text = "Relay On";
            if ((value & 0x100) > 0) TbOfflineActionRelay9.Text = "Relay On";
            if ((value & 0x200) > 0) TbOfflineActionRelay10.Text = "Relay On";
            if ((value & 0x400) > 0) TbOfflineActionRelay11.Text = "Relay On";
            if ((value & 0x800) > 0) TbOfflineActionRelay12.Text = "Relay On";


            if ((value & 0x0001) == 0) TbOfflineActionRelay1.Text = "Relay Off";
            if ((value & 0x0002) == 0) TbOfflineActionRelay2.Text = "Relay Off";
            if ((value & 0x0004) == 0) TbOfflineActionRelay3.Text = "Relay Off";
            if ((value & 0x0008) == 0) TbOfflineActionRelay4.Text = "Relay Off";
            if ((value & 0x0010) == 0) TbOfflineActionRelay5.Text = "Relay Off";
            if ((value & 0x0020) == 0) TbOfflineActionRelay6.Text = "Relay Off";
            if ((value & 0x0040) == 0) TbOfflineActionRelay7.Text = "Relay Off";
            
            if ((value & 0x0080) == 0) TbOfflineActionRelay8.Text = "Relay Off";
            if ((value & 0x100) == 0) TbOfflineActionRelay9.Text = "Relay Off";
            if ((value & 0x200) == 0) TbOfflineActionRelay10.Text = "Relay Off";
            if ((value & 0x400) == 0) TbOfflineActionRelay11.Text = "Relay Off";
            if ((value & 0x800) == 0) TbOfflineActionRelay12.Text = "Relay Off";
           

            // The register 5 pass comes last, so None wins over On or Off.
            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);
            
            if ((value & 0x0001) == 0) TbOfflineActionRelay1.Text = "None";
            if ((value & 0x0002) == 0) TbOfflineActionRelay2.Text = "None";
            if ((value & 0x0004) == 0) TbOfflineActionRelay3.Text = "None";
            if ((value & 0x0008) == 0) TbOfflineActionRelay4.Text = "None";
            if ((value & 0x0010) == 0) TbOfflineActionRelay5.Text = "None";
            if ((value & 0x0020) == 0) TbOfflineActionRelay6.Text = "None";
            if ((value & 0x0040) == 0) TbOfflineActionRelay7.Text = "None";
                      
            if ((value & 0x0080) == 0) TbOfflineActionRelay8.Text = "None";
            if ((value & 0x100) == 0) TbOfflineActionRelay9.Text = "None";
            if ((value & 0x200) == 0) TbOfflineActionRelay10.Text = "None";
            if ((value & 0x400) == 0)  TbOfflineActionRelay11.Text = "None";
            if ((value & 0x800) == 0)  TbOfflineActionRelay12.Text = "None";
            
            // The offline time is the low byte of register 7.
            value = m100Variables[2].GetInt64(0, out attributes, ValueTransformation.Raw);
            TbOfflineActionRelayTime.Text = Convert.ToString(value & 0xff);

            // The start action follows the same scheme: register 9 gives On or Off, and a clear
            // bit in register 8 turns it into None.
            value = m100Variables[4].GetInt64(0, out attributes, ValueTransformation.Raw);
            
            if ((value & 0x0001) > 0) TbStartActionRelay1.Text = "Relay On";
            if ((value & 0x0002) > 0) TbStartActionRelay2.Text = "Relay On";
            if ((value & 0x0004) > 0) TbStartActionRelay3.Text = "Relay On";
            if ((value & 0x0008) > 0) TbStartActionRelay4.Text = "Relay On";
            if ((value & 0x0010) > 0) TbStartActionRelay5.Text = "Relay On";
            if ((value & 0x0020) > 0) TbStartActionRelay6.Text = "Relay On";
            if ((value & 0x0040) > 0) TbStartActionRelay7.Text = "Relay On";
            
            if ((value & 0x0080) > 0) TbStartActionRelay8.Text = "Relay On";
            if ((value & 0x100) > 0) TbStartActionRelay9.Text = "Relay On";
            if ((value & 0x200) > 0) TbStartActionRelay10.Text = "Relay On";
            if ((value & 0x400) > 0) TbStartActionRelay11.Text = "Relay On";
            if ((value & 0x800) > 0) TbStartActionRelay12.Text = "Relay On";
            
            if ((value & 0x0001) == 0) TbStartActionRelay1.Text = "Relay Off";
            if ((value & 0x0002) == 0) TbStartActionRelay2.Text = "Relay Off";
            if ((value & 0x0004) == 0) TbStartActionRelay3.Text = "Relay Off";
            if ((value & 0x0008) == 0) TbStartActionRelay4.Text = "Relay Off";
            if ((value & 0x0010) == 0) TbStartActionRelay5.Text = "Relay Off";
            if ((value & 0x0020) == 0) TbStartActionRelay6.Text = "Relay Off";
            if ((value & 0x0040) == 0) TbStartActionRelay7.Text = "Relay Off";
                       
            if ((value & 0x0080) == 0) TbStartActionRelay8.Text = "Relay Off";
            if ((value & 0x100) == 0) TbStartActionRelay9.Text = "Relay Off";
            if ((value & 0x200) == 0) TbStartActionRelay10.Text = "Relay Off";
            if ((value & 0x400) == 0) TbStartActionRelay11.Text = "Relay Off";
            if ((value & 0x800) == 0) TbStartActionRelay12.Text = "Relay Off";
           
          

            // The register 8 pass comes after register 9 for the same override.
            value = m100Variables[3].GetInt64(0, out attributes, ValueTransformation.Raw);

            if ((value & 0x0001) == 0) TbStartActionRelay1.Text = "None";
            if ((value & 0x0002) == 0) TbStartActionRelay2.Text = "None";
            if ((value & 0x0004) == 0) TbStartActionRelay3.Text = "None";
            if ((value & 0x0008) == 0) TbStartActionRelay4.Text = "None";
            if ((value & 0x0010) == 0) TbStartActionRelay5.Text = "None";
            if ((value & 0x0020) == 0) TbStartActionRelay6.Text = "None";
            if ((value & 0x0040) == 0) TbStartActionRelay7.Text = "None";
                      
            if ((value & 0x0080) == 0) TbStartActionRelay8.Text = "None";
            if ((value & 0x100) == 0) TbStartActionRelay9.Text = "None";
            if ((value & 0x200) == 0) TbStartActionRelay10.Text = "None";
            if ((value & 0x400) == 0) TbStartActionRelay11.Text = "None";
            if ((value & 0x800) == 0) TbStartActionRelay12.Text = "None";
           
        }
        
        /// <summary>
        /// Stops the timer for the whole sequence, including while the message box is open, and
        /// restarts it afterwards.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 and keeps the other bits of that register.
            SetMaskValue( 1, 1, 2 );
            // Mask 0 with value 0: register 3 is read and written back as it was.
            SetMaskValue( 0, 0, 3 );
           
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// The station address has to be set before readsettings, because every request and lookup
        /// uses it. The resume entry has to exist before the timer starts, because each tick writes
        /// into it through Popis.
        /// </summary>
        private void Form210_Load(object sender, System.EventArgs e)
        {
            realadresamodulu = FormTransferChannel.adress;
            readsettings();
            
            createresumedata();
            
            // Enabled last, once the resume entry exists.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Reverses Load: polling stops first, so no tick writes into the resume entry after it has
        /// been removed.
        /// </summary>
        private void Form210_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu);

            Popis clspopis = new Popis();
            clspopis.Remove(channel, realadresamodulu);
        }

        /// <summary>
        /// Reaches this form because KeyPreview is set in InitializeComponent. F5 rereads settings,
        /// F8 writes to EEPROM, and F1 opens help topic 400 from modcomtool.chm in the startup
        /// folder.
        /// </summary>
        private void Form210_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                readsettings();
            else
                if (e.KeyCode == Keys.F8)
                    writealltoeeprom();

            if (e.KeyCode == Keys.F1) Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
        }

        /// <summary>
        /// Builds the 3 by 12 resume entry. Row 0 holds channel, address, window title and "8"; row
        /// 1 the twelve relay names; row 2 the states that Popis.Update fills with "1" or "0" on
        /// each tick. Popis finds the entry by the channel and address text in row 0.
        /// </summary>
        private void createresumedata()
        {
            string[,] resumedata = new string[3, 12];
            resumedata[0,0] = channel.ToString();
            resumedata[0,1] = realadresamodulu.ToString();
            resumedata[0,2] = this.Text;
            resumedata[0, 3] = "8";

            resumedata[1,0] = "Relay1";
            resumedata[1,1] = "Relay2";
            resumedata[1,2] = "Relay3";
            resumedata[1,3] = "Relay4";
            resumedata[1,4] = "Relay5";
            resumedata[1,5] = "Relay6";
            resumedata[1,6] = "Relay7";
            resumedata[1,7] = "Relay8";

            resumedata[1, 8] = "Relay9"; 
            resumedata[1, 9] = "Relay10";
            resumedata[1, 10] = "Relay11";
            resumedata[1, 11] = "Relay12";


            // Added once per Load; Popis.Remove on close takes out the first entry for this
            // channel and address.
            FormMain.FormResume.Add(resumedata);
        }

        private void BtWriteAllToEeprom_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Writes 0x0010 to register 2, then reads register 2 again and reports success when bit
        /// 0x0400 is set, after which all settings are reread.
        /// </summary>
        private void BtInitialization_Click(object sender, System.EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n"); 
            
            long maskout = 0x0010;
            long si;

            CreateAndRegisterVariables(2);
            si = mStatus.GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            // The value just read is replaced, so the whole register becomes 0x0010 rather than
            // one bit being changed.
            si=maskout;
            mStatus.SetInt64Value(ValueSelection.WriteValue, si, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);;
            mDriver.WriteItem(mStatusItem);
            
            // The check read uses a new variable and an explicit UpdateItem.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            // Read with ValueTransformation.Running rather than Raw, then turned into text and
            // parsed back as an int for the bit test.
            string result = mStatus.GetInt64(0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Running).ToString();

            if ((Convert.ToInt32(result) & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n"); 
            }
        }

        /// <summary>
        /// Drawn from the shared FormMain.Blocks cache, not from the module directly, so a tick
        /// sends no Modbus request. Register 3: connection flag. Register 2: INIT flag.
        /// Register 5: relay bits. Registers 9 and 10: uptime. Register 11: EEPROM write count.
        /// </summary>
        private void ReadingTimer_Tick(object sender, System.EventArgs e)
        {
            // shared is reused for several registers through Update; a register missing from every
            // cached block keeps the previous lookup's value, and lookups that never match leave
            // 0.
            Register shared = new Register(channel,realadresamodulu,3);
            Register init = new Register(channel,realadresamodulu,2);
            Popis clspopis = new Popis();

            // ErrorValue comes from column 3 of the matched block's row 0. 1 shows Disconnected;
            // any other value, including 0 when nothing matched, shows Connected.
            if (shared.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 0x100 of register 2 shows the INIT label, the same bit readaddress checks.
            if ((init.LongValue & 0x0100) == 0)
                toolStripStatusINIT.Visible = false;
            else
                toolStripStatusINIT.Visible = true;

            shared.Update(channel,realadresamodulu, 5);

            // Each relay bit from 0x0001 for relay 1 to 0x0800 for relay 12 colours its button and
            // writes "1" or "0" into resume column 0 to 11.
            if ((shared.LongValue & 0x0001) > 0)
            {
                BtRelay1.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel,realadresamodulu,"1",0);
            }
            else
            {
                BtRelay1.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 0);
            }

            if ((shared.LongValue & 0x0002) > 0) 
            {
                BtRelay2.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 1);
            }

            if ((shared.LongValue & 0x0004) > 0)
            {
                BtRelay3.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                clspopis.Update(channel, realadresamodulu, "0", 2);
                BtRelay3.BackColor = System.Drawing.Color.Empty;
            }

            if ((shared.LongValue & 0x0008) > 0)
            {
                BtRelay4.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                BtRelay4.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 3);
            }

            if ((shared.LongValue & 0x0010) > 0)
            {
                BtRelay5.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 4);
            }
            else
            {
                BtRelay5.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 4);
            }

            if ((shared.LongValue & 0x0020) > 0)
            {
                BtRelay6.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 5);
            }
            else
            {
                BtRelay6.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 5);
            }

            if ((shared.LongValue & 0x0040) > 0)
            {
                BtRelay7.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 6);
            }
            else
            {
                BtRelay7.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 6);
            }
                       
            if ((shared.LongValue & 0x0080) > 0)
            {
                BtRelay8.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 7);
            }
            else
            {
                BtRelay8.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 7);
            }

            if ((shared.LongValue & 0x0100) > 0)
            {
                BtRelay9.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 8);
            }
            else
            {
                BtRelay9.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 8);
            }

            if ((shared.LongValue & 0x0200) > 0)
            {
                BtRelay10.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 9);
            }
            else
            {
                BtRelay10.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 9);
            }
           
            if ((shared.LongValue & 0x0400) > 0)
            {
                BtRelay11.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 10);
            }
            else
            {
                BtRelay11.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 10);
            }

            if ((shared.LongValue & 0x0800) > 0)
            {
                BtRelay12.BackColor = System.Drawing.Color.LightGreen;
                clspopis.Update(channel, realadresamodulu, "1", 11);
            }
            else
            {
                BtRelay12.BackColor = System.Drawing.Color.Empty;
                clspopis.Update(channel, realadresamodulu, "0", 11);
            }

            // Uptime is register 9 as the low word plus register 10 shifted up 16 bits. Example:
            // 16 and 2 give 16 + 131072 = 131088.
            shared.Update(channel, realadresamodulu, 9);
            uptime = Convert.ToInt64(shared.LongValue);
            shared.Update( channel, realadresamodulu, 10);

            // The shift is done on a long, so a high word of 0xFFFF stays positive: 0xFFFF << 16 =
            // 4294901760.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(shared.LongValue << 16));

            // Register 11 is shown unchanged in the EEPROM-writes label.
            shared.Update(channel,realadresamodulu, 11);

            toolStripStatusEEPROMWRITE.Text = Convert.ToString(shared.LongValue);
        }

        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }
        
        /// <summary>
        /// Opens a new chart window on each click.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            graph_demo.FormGraph frm = new graph_demo.FormGraph();
            frm.Show();
        }
        
        /// <summary>
        /// LbModul.Text is "Module id:" after a matching readmodule and the designer text "Module:"
        /// otherwise.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormRegisterList frm = new FormRegisterList(frmTransfer,LbModul.Text,realadresamodulu,channel,false);
            frm.Show();
        }

        /// <summary>
        /// Differs from the create item only in the final true passed to FormRegisterList.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormRegisterList frm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            frm.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Restores the wide layout: 625 by 300, or 625 by 515 with the initialization group for
        /// service users.
        /// </summary>
        private void PbMaxSize_Click(object sender, System.EventArgs e)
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
        /// Switches to the 310-wide compact layout by fixing the minimum, maximum and current size,
        /// the same result as ChangeFormSize(310, 300).
        /// </summary>
        private void PbMinSize_Click(object sender, System.EventArgs e)
        {
            this.MinimumSize = new Size(310+ FormMain.BorderWidth , 300);
            this.MaximumSize = new Size(310+ FormMain.BorderWidth, 300);
            this.Size = new Size(310 +FormMain.BorderWidth, 300);

            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;

            // Service users lose the initialization group in the compact layout; PbMaxSize_Click
            // shows it again.
            if (FormMain.programuser == "service")
                GbInitialization.Visible = false;
        }

        /// <summary>
        /// Relay button n toggles bit 1 &lt;&lt; (n - 1) of register 4, so relay 1 uses 0x0001 and
        /// relay 12 further down uses 0x0800.
        /// </summary>
        private void BtRelay1_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0001);
        }

        private void BtRelay2_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0002);
        }

        private void BtRelay3_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0004);
        }

        private void BtRelay4_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0008);
        }

        private void BtRelay5_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0010);
        }

        private void BtRelay6_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0020);
        }

        private void BtRelay7_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0040);
        }

        private void BtRelay8_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0080);
        }

        /// <summary>
        /// Offline action keeps a bit pair per relay. None clears the bit in registers 5 and 6,
        /// Relay On sets both, Relay Off sets register 5 and clears register 6, which matches how
        /// readnastaveni decodes them. Each SetMaskValue is its own read and write.
        /// </summary>
        private void TbOfflineActionRelay1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay1.Text == "None")
                {
                    SetMaskValue(0x0001, 0, 5);
                    SetMaskValue(0x0001, 0, 6);
                }
                if (TbOfflineActionRelay1.Text == "Relay On")
                {
                    // Relay 1's bit is 1, so setvalue 1 equals the mask here.
                    SetMaskValue(0x0001, 1, 5);
                    SetMaskValue(0x0001, 1, 6);
                }
                if (TbOfflineActionRelay1.Text == "Relay Off")
                {
                    SetMaskValue(0x0001, 1, 5);
                    SetMaskValue(0x0001, 0, 6);
                }
            }
        }

        /// <summary>
        /// Same pattern as relay 1 with bit 0x0002; relays 3 to 8 below use 0x0004 to 0x0080.
        /// </summary>
        private void TbOfflineActionRelay2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay2.Text == "None")
                {
                    SetMaskValue(0x0002, 0, 5);
                    SetMaskValue(0x0002, 0, 6);
                }
                if (TbOfflineActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(0x0002, 0x0002, 5);
                    SetMaskValue(0x0002, 0x0002, 6);
                }
                if (TbOfflineActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(0x0002, 0x0002, 5);
                    SetMaskValue(0x0002, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay3.Text == "None")
                {
                    SetMaskValue(0x0004, 0, 5);
                    SetMaskValue(0x0004, 0, 6);
                }
                if (TbOfflineActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(0x0004, 0x0004, 5);
                    SetMaskValue(0x0004, 0x0004, 6);
                }
                if (TbOfflineActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(0x0004, 0x0004, 5);
                    SetMaskValue(0x0004, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay4.Text == "None")
                {
                    SetMaskValue(0x0008, 0, 5);
                    SetMaskValue(0x0008, 0, 6);
                }
                if (TbOfflineActionRelay4.Text == "Relay On")
                {
                    SetMaskValue(0x0008, 0x0008, 5);
                    SetMaskValue(0x0008, 0x0008, 6);
                }
                if (TbOfflineActionRelay4.Text == "Relay Off")
                {
                    SetMaskValue(0x0008, 0x0008, 5);
                    SetMaskValue(0x0008, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay5.Text == "None")
                {
                    SetMaskValue(0x0010, 0, 5);
                    SetMaskValue(0x0010, 0, 6);
                }
                if (TbOfflineActionRelay5.Text == "Relay On")
                {
                    SetMaskValue(0x0010, 0x0010, 5);
                    SetMaskValue(0x0010, 0x0010, 6);
                }
                if (TbOfflineActionRelay5.Text == "Relay Off")
                {
                    SetMaskValue(0x0010, 0x0010, 5);
                    SetMaskValue(0x0010, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay6.Text == "None")
                {
                    SetMaskValue(0x0020, 0, 5);
                    SetMaskValue(0x0020, 0, 6);
                }
                if (TbOfflineActionRelay6.Text == "Relay On")
                {
                    SetMaskValue(0x0020, 0x0020, 5);
                    SetMaskValue(0x0020, 0x0020, 6);
                }
                if (TbOfflineActionRelay6.Text == "Relay Off")
                {
                    SetMaskValue(0x0020, 0x0020, 5);
                    SetMaskValue(0x0020, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay7.Text == "None")
                {
                    SetMaskValue(0x0040, 0, 5);
                    SetMaskValue(0x0040, 0, 6);
                }
                if (TbOfflineActionRelay7.Text == "Relay On")
                {
                    SetMaskValue(0x0040, 0x0040, 5);
                    SetMaskValue(0x0040, 0x0040, 6);
                }
                if (TbOfflineActionRelay7.Text == "Relay Off")
                {
                    SetMaskValue(0x0040, 0x0040, 5);
                    SetMaskValue(0x0040, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay8.Text == "None")
                {
                    SetMaskValue(0x0080, 0, 5);                   
                    SetMaskValue(0x0080, 0, 6);
                }
                if (TbOfflineActionRelay8.Text == "Relay On")
                {
                    SetMaskValue(0x0080, 0x0080, 5);
                    SetMaskValue(0x0080, 0x0080, 6);
                }
                if (TbOfflineActionRelay8.Text == "Relay Off")
                {
                    SetMaskValue(0x0080, 0x0080, 5);
                    SetMaskValue(0x0080, 0, 6);
                }
            }
        }

        /// <summary>
        /// Start action uses registers 8 and 9 the same way, except that None clears only the
        /// register 8 bit and leaves register 9. readnastaveni shows None whenever the register 8
        /// bit is clear, whatever register 9 holds.
        /// </summary>
        private void TbStartActionRelay1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay1.Text == "None")
                    SetMaskValue(0x0001, 0, 8);
                if (TbStartActionRelay1.Text == "Relay On")
                {
                    SetMaskValue(0x0001, 0x0001, 8);
                    SetMaskValue(0x0001, 0x0001, 9);
                }
                if (TbStartActionRelay1.Text == "Relay Off")
                {
                    SetMaskValue(0x0001, 0x0001, 8);
                    SetMaskValue(0x0001, 0, 9);
                }
            }
        }

        private void TbStartActionRelay2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay2.Text == "None")
                    SetMaskValue(0x0002, 0, 8);
                if (TbStartActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(0x0002, 0x0002, 8);
                    SetMaskValue(0x0002, 0x0002, 9);
                }
                if (TbStartActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(0x0002, 0x0002, 8);
                    SetMaskValue(0x0002, 0, 9);
                }
            }
        }

        private void TbStartActionRelay3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay3.Text == "None")
                    SetMaskValue(0x0004, 0, 8);
                if (TbStartActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(0x0004, 0x0004, 8);
                    SetMaskValue(0x0004, 0x0004, 9);
                }
                if (TbStartActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(0x0004, 0x0004, 8);
                    SetMaskValue(0x0004, 0, 9);
                }
            }
        }

        private void TbStartActionRelay4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay4.Text == "None")
                    SetMaskValue(0x0008, 0, 8);
                if (TbStartActionRelay4.Text == "Relay On")
                {
                    SetMaskValue(0x0008, 0x0008, 8);
                    SetMaskValue(0x0008, 0x0008, 9);
                }
                if (TbStartActionRelay4.Text == "Relay Off")
                {
                    SetMaskValue(0x0008, 0x0008, 8);
                    SetMaskValue(0x0008, 0, 9);
                }
            }
        }

        private void TbStartActionRelay5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay5.Text == "None")
                    SetMaskValue(0x0010, 0, 8);
                if (TbStartActionRelay5.Text == "Relay On")
                {
                    SetMaskValue(0x0010, 0x0010, 8);
                    SetMaskValue(0x0010, 0x0010, 9);
                }
                if (TbStartActionRelay5.Text == "Relay Off")
                {
                    SetMaskValue(0x0010, 0x0010, 8);
                    SetMaskValue(0x0010, 0, 9);
                }
            }
        }

        private void TbStartActionRelay6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay6.Text == "None")
                    SetMaskValue(0x0020, 0, 8);                    
                if (TbStartActionRelay6.Text == "Relay On")
                {
                    SetMaskValue(0x0020, 0x0020, 8);                   
                    SetMaskValue(0x0020, 0x0020, 9);
                }
                if (TbStartActionRelay6.Text == "Relay Off")
                {
                    SetMaskValue(0x0020, 0x0020, 8);
                    SetMaskValue(0x0020, 0, 9);
                }
            }
        }

        private void TbStartActionRelay7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay7.Text == "None")
                    SetMaskValue(0x0040, 0, 8);                    
                if (TbStartActionRelay7.Text == "Relay On")
                {
                    SetMaskValue(0x0040, 0x0040, 8);
                    SetMaskValue(0x0040, 0x0040, 9);
                }
                if (TbStartActionRelay7.Text == "Relay Off")
                {
                    SetMaskValue(0x0040, 0x0040, 8);
                    SetMaskValue(0x0040, 0, 9);
                }
            }
        }

        private void TbStartActionRelay8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay8.Text == "None")
                    SetMaskValue(0x0080, 0, 8);                                  
                if (TbStartActionRelay8.Text == "Relay On")
                {
                    SetMaskValue(0x0080, 0x0080, 8);
                    SetMaskValue(0x0080, 0x0080, 9);
                }
                if (TbStartActionRelay8.Text == "Relay Off")
                {
                    SetMaskValue(0x0080, 0x0080, 8);
                    SetMaskValue(0x0080, 0, 9);
                }
            }
        }

        /// <summary>
        /// Accepts 1 to 255 and writes it into the low byte of register 3, keeping the baud code in
        /// the high byte. Example: 7 turns 0x0D05 into 0x0D07. Out-of-range values, and text that
        /// Convert.ToInt16 can't parse, bring back lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Text that is not a number, or above 32767, throws in Convert.ToInt16 and
                    // lands in the catch, with the same outcome as an out-of-range value.
                    if (Convert.ToInt16(CbNewAddress.Text) > 0xff || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                        CbNewAddress.Text = lastvalue;
                    else
                    {
                        // The cast to ushort keeps 1 to 255 unchanged.
                        ushort val = (ushort) Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x00ff, val, 3);
                        lastvalue = CbNewAddress.Text;
                    }   
                }
                catch (System.Exception f)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Remembers the text before editing, so invalid input can be restored.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Return commits typed text; this path has no allowwrite check.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 0xff || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                        CbNewAddress.Text = lastvalue;
                    else
                    {
                        ushort val = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x00ff, val, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (System.Exception f)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the box commits as well, also without the allowwrite check, so a value already
        /// committed with Return is written again on leave.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 0xff || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    CbNewAddress.Text = lastvalue;
                else
                {
                    ushort val = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00ff, val, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (System.Exception f)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maps the chosen rate to code 10 to 17 and writes it into the high byte of register 3.
        /// Example: 9600 gives 13, and 13 &lt;&lt; 8 = 0x0D00; mask 0xFF00 keeps the address byte.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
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

                // When the text matches no rate, br keeps its previous value and that code is
                // written.
                ushort val = (ushort)(br << 8);
                SetMaskValue(0xff00, val, 3);

                // Clears the red marking readbaudrate leaves for an unknown code.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Fixes the window to one size by making the minimum, maximum and current size equal. The
        /// width gets FormMain.BorderWidth added; the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width,int height)
        {
            this.MinimumSize = new Size( width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Shares lastvalue with the address box, so whichever box was entered last sets the value
        /// that invalid input reverts to.
        /// </summary>
        private void TbOfflineActionRelayTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = TbOfflineActionRelayTime.Text;
        }

        /// <summary>
        /// Return commits the offline time into the low byte of register 7; example "5" writes 5
        /// with mask 0xFF. A negative number passes the &lt; 256 check, but Convert.ToUInt16 then
        /// throws, so the catch restores lastvalue.
        /// </summary>
        private void TbOfflineActionRelayTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(0xff, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 7);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (System.Exception f)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Relays 9 to 12 toggle bits 0x0100 to 0x0800 of register 4.
        /// </summary>
        private void BtRelay9_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0100);
        }

        private void BtRelay10_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0200);
        }

        private void BtRelay11_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x400);
        }

        private void BtRelay12_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(0x0800);
        }

        /// <summary>
        /// Relays 9 to 12 use bits 0x0100 to 0x0800 of the same registers 5 and 6.
        /// </summary>
        private void TbOfflineActionRelay9_SelectedIndexChanged(object sender, System.EventArgs e)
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
                    SetMaskValue(0x0100, 0x0100, 5);
                    SetMaskValue(0x0100, 0x0100, 6);
                }
                if (TbOfflineActionRelay9.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 0x0100, 5);
                    SetMaskValue(0x0100, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay10_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay10.Text == "None")
                {
                    SetMaskValue(0x0200, 0, 5);
                    SetMaskValue(0x0200, 0, 6);
                }
                if (TbOfflineActionRelay10.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 0x0200, 5);
                    SetMaskValue(0x0200, 0x0200, 6);
                }
                if (TbOfflineActionRelay10.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 0x0200, 5);
                    SetMaskValue(0x0200, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay11_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay11.Text == "None")
                {
                    SetMaskValue(0x0400, 0, 5);
                    SetMaskValue(0x0400, 0, 6);
                }
                if (TbOfflineActionRelay11.Text == "Relay On")
                {
                    SetMaskValue(0x0400, 0x0400, 5);
                    SetMaskValue(0x0400, 0x0400, 6);
                }
                if (TbOfflineActionRelay11.Text == "Relay Off")
                {
                    SetMaskValue(0x0400, 0x0400, 5);
                    SetMaskValue(0x0400, 0, 6);
                }
            }
        }

        private void TbOfflineActionRelay12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay12.Text == "None")
                {
                    SetMaskValue(0x0800, 0, 5);
                    SetMaskValue(0x0800, 0, 6);
                }
                if (TbOfflineActionRelay12.Text == "Relay On")
                {
                    SetMaskValue(0x0800, 0x0800, 5);
                    SetMaskValue(0x0800, 0x0800, 6);
                }
                if (TbOfflineActionRelay12.Text == "Relay Off")
                {
                    SetMaskValue(0x0800, 0x0800, 5);
                    SetMaskValue(0x0800, 0, 6);
                }
            }
        }

        /// <summary>
        /// Start actions for relays 9 to 12 use bits 0x0100 to 0x0800 of registers 8 and 9, with
        /// None again clearing only register 8.
        /// </summary>
        private void TbStartActionRelay9_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay9.Text == "None")
                    SetMaskValue(0x0100, 0, 8);

                if (TbStartActionRelay9.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 0x0100, 8);
                    SetMaskValue(0x0100, 0x0100, 9);
                }

                if (TbStartActionRelay9.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 0x0100, 8);
                    SetMaskValue(0x0100, 0, 9);
                }
            }
        }

        private void TbStartActionRelay10_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay10.Text == "None")
                    SetMaskValue(0x0200, 0, 8);                  

                if (TbStartActionRelay10.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 0x0200, 8);
                    SetMaskValue(0x0200, 0x0200, 9);
                }

                if (TbStartActionRelay10.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 0x0200, 8);
                    SetMaskValue(0x0200, 0, 9);
                }
            }
        }

        private void TbStartActionRelay11_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay11.Text == "None")
                    SetMaskValue(0x0400, 0, 8); 

                if (TbStartActionRelay11.Text == "Relay On")
                {
                    SetMaskValue(0x0400, 0x0400, 8);
                    SetMaskValue(0x0400, 0x0400, 9);
                }

                if (TbStartActionRelay11.Text == "Relay Off")
                {
                    SetMaskValue( 0x0400, 0x0400, 8);
                    SetMaskValue(0x0400, 0, 9);
                }
            }
        }

        private void TbStartActionRelay12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay12.Text == "None")
                    SetMaskValue(0x0800, 0, 8);                    
    
                if (TbStartActionRelay12.Text == "Relay On")
                {
                    SetMaskValue(0x0800, 0x0800, 8);
                    SetMaskValue(0x0800, 0x0800, 9);
                }

                if (TbStartActionRelay12.Text == "Relay Off")
                {
                    SetMaskValue(0x0800, 0x0800, 8);
                    SetMaskValue(0x0800, 0, 9);
                }
            }
        }

        /// <summary>
        /// Same commit as Return, run on losing focus and without the allowwrite check.
        /// </summary>
        private void TbOfflineActionRelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                {
                    SetMaskValue(0xff, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 7);
                    lastvalue = TbOfflineActionRelayTime.Text;
                }
                else
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
            catch (System.Exception f)
            {
                TbOfflineActionRelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same commit when one of the listed values 1 to 10 is picked, but only once allowwrite is
        /// set.
        /// </summary>
        private void TbOfflineActionRelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(0xff, Convert.ToUInt16(TbOfflineActionRelayTime.Text), 7);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (System.Exception f)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }

            }
        }

        /// <summary>
        /// Disposes the container holding the timer and tooltip before the base form cleanup.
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
        /// Designer layout and event wiring. The start action, offline action and initialization
        /// groups start hidden until readusermode shows them. KeyPreview lets Form210_KeyDown see
        /// keys first. The timer gets no Interval, so it runs at the Windows Forms default of 100
        /// ms. Action and baud boxes are fixed drop-down lists; the new address and offline time
        /// boxes take typed text, which is why they have Enter, KeyDown and Leave handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormR220_fw_0103));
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
            // FormR220_fw_0103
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
            this.Name = "FormR220_fw_0103";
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
    }
}
