/*
 * Provides a WinForms window that configures and monitors one Modbus module on a chosen channel.
 * On load it reads firmware, module id, address and baud rate straight from the device through a
 * ModbusUpdateDriver, building fresh Modbus variables for each read. Changes go back by
 * read-modify-write of single holding registers. A ReadingTimer then refreshes counters, times and
 * status from FormMain.Blocks (cached register blocks per channel) through the nested Register
 * class, and copies counter texts into FormMain.FormResume through Popis. The shared fields
 * mStatus, mStatusItem and m100Variables are rebuilt by each read or write, so every operation
 * must build its variables before it calls the driver.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Drawing;

namespace Caldelio
{
    public class FormR710_fw_0103 : Form
    {
        // variables
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register of the last block built by CreateAndRegisterVariables100;
        /// index 0 is the register at the start address.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// The item the driver reads or writes. Both CreateAndRegisterVariables methods replace it,
        /// so UpdateItem and WriteItem act on the most recently built variable.
        /// </summary>
        private UpdaterItem mStatusItem;
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Set by CreateAndOpenChannelAndDriver according to the channel type string.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out-parameter of the GetInt64 calls. SetMaskValue and readfirmware treat bit
        /// value 2 of its Quality as a failed read.
        /// </summary>
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// Station number used in every Modbus address built here, and the key into FormMain.Blocks
        /// and FormResume. Form710_Load sets it before any read.
        /// </summary>
        private int realadresamodulu710; // adress from list
        /// <summary>
        /// Low byte of register 3 as last read by readaddress; it is compared with
        /// realadresamodulu710 to flag a mismatch.
        /// </summary>
        private int readadresamodulu710; // adress from module - address switch
        private int channel;
        /// <summary>
        /// Baud-rate code 10–17 kept in the high byte of register 3; shared by readbaudrate and
        /// CbBaudrate_SelectedIndexChanged.
        /// </summary>
        private int br;
        /// <summary>
        /// Scratch register value shared by SetMaskValue and readbaudrate.
        /// </summary>
        private Int64 longvalue;
        private Int64 uptime;
        /// <summary>
        /// Last accepted CbNewAddress text, restored when a new entry fails validation.
        /// </summary>
        public string lastvalue;
        /// <summary>
        /// Two-digit minute and second strings rebuilt on each timer tick: the ctvrt pair from
        /// registers 13–14, the cas pair from register 19.
        /// </summary>
        public string ctvrtmin;
        public string ctvrtsec;
        public string cassec;
        public string casmin;
        
        //tool
        private List<int> fwlist = new List<int>() { 103 }; //firmware ready
        /// <summary>
        /// Expected value of register 0. readmodule paints the id box red when the device reports
        /// anything else.
        /// </summary>
        private int moduleid = 32881;

        //constructor
        public FormR710_fw_0103(FormTransferChannel frmTransfer) //constructor
        {
            // channel must be set before CreateAndOpenChannelAndDriver, which indexes the channel
            // tables with it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            
            // initialize components
            InitializeComponent();
            // The driver exists before Form710_Load starts reading. The station address is not
            // known yet and is only filled in at load.
            CreateAndOpenChannelAndDriver();
        }

        #region Set data – individual functions by register

        /// <summary>
        /// Read-modify-write of one holding register: read it from the device, clear the bits in
        /// mask, OR in setvalue, write the result. Example with mask 0xFF00, setvalue 0x0D00 and a
        /// read of 0x1203: 0x1203 &amp; ~0xFF00 = 0x0003, then | 0x0D00 = 0x0D03. setvalue is not
        /// masked, so any bits it has outside mask are set too. On a failed read nothing is
        /// written.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // create and register one variable
            CreateAndRegisterVariables(adress);

            // first - load the current value from the device
            this.mDriver.UpdateItem(this.mStatusItem);
            // ForceSourceReadFromDevice asks for the device value rather than a cached one, so the
            // mask is applied to the register's current contents.
            longvalue = this.mStatus.GetInt64(ValueSelection.ForceSourceReadFromDevice, out attributes, ValueTransformation.User);

            // Bit value 2 of Quality counts as a failed read. The method stops here rather than
            // write a value built from bad data.
            if (((int)attributes.Quality & 2) == 2)
            {
                // update error
                MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                // change the selected bits in the read value
                longvalue &= ~mask;
                longvalue |= setvalue;
                // set the new value
                this.mStatus.SetInt64Value(ValueSelection.Current, longvalue, attributes, ValueTransformation.User);
                // WriteItem sends the whole register with WriteMultipleRegisters at the same
                // address it was read from.
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }
        #endregion

        #region Create and open channel and driver

        /// <summary>
        /// Picks the channel object by the type string FormMain.COMCHANNEL[channel, 0]. Serial uses
        /// mSerialChannel, while TCPGate and TCP both use mTCPChannel. The string must be one of
        /// the three; otherwise mDriver stays null and the final line throws
        /// NullReferenceException. FormTransferChannel.timeout, in milliseconds, becomes the
        /// telegram limit for all three types.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // serial channel open
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                {
                    mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                    mDriver.InitDriver(null);
                }
            }

            // TCP gate open
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                {
                    mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                    mDriver.InitDriver(null);
                }
            }

            // TCP open
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                {
                    mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                    mDriver.InitDriver(null);
                }
            }

            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout); // max telegram duration
        }
        #endregion

        #region Create and register variables

        /// <summary>
        /// Builds a variable for one holding register on station realadresamodulu710, wraps it in
        /// mStatusItem and registers it with the driver. Reads use ReadHoldingRegister with
        /// quantity 1; writes use WriteMultipleRegisters at the same address. Each call replaces
        /// mStatus and mStatusItem, so callers invoke it right before UpdateItem or WriteItem for
        /// the register they mean.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            // variable create
            this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Write, 0, Guid.Empty);

            // variable address settings
            ModbusHWAddress CommunicationAddress = new ModbusHWAddress();
            {
                // Convert.ToByte throws OverflowException for a station address outside 0–255.
                CommunicationAddress.StationNumber = Convert.ToByte(realadresamodulu710);
                CommunicationAddress.AnalogType = AnalogType.HoldingRegister;
                CommunicationAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                CommunicationAddress.ReadStartingAddress = register;
                CommunicationAddress.ReadQuantityInputs = 1;
                CommunicationAddress.WriteStartingAddress = register;
                CommunicationAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
                this.mStatus.CommunicationParameters = CommunicationAddress;
            }

            this.mStatusItem = new UpdaterItem(this.mStatus);

            // Register variables to update
            UpdaterItemsList list = new UpdaterItemsList();
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }
        #endregion
        #region Create and register variables100 - portion version of CreateAndRegisterVariables

        /// <summary>
        /// Builds length variables for consecutive registers from startadress and registers them,
        /// plus mStatus, in one list. Element i reads from startadress + i with quantity length −
        /// i, so element 0 spans the whole block. Example (2, 2): element 0 reads registers 2–3 and
        /// element 1 reads register 3 alone; both write at 2. mStatus shares element 0's address
        /// object, and its item is listed first; that is the item callers pass to UpdateItem.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Replaced on every call, so indices always refer to the latest block.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // variable create & address settings          
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Write, 0, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Write, 0, Guid.Empty);
                ModbusHWAddress CommunicationAddress = new ModbusHWAddress();
                {
                    CommunicationAddress.StationNumber = Convert.ToByte(realadresamodulu710);
                    CommunicationAddress.AnalogType = AnalogType.HoldingRegister;
                    CommunicationAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                    CommunicationAddress.ReadStartingAddress = startadress + i;
                    CommunicationAddress.ReadQuantityInputs = length - i;
                    CommunicationAddress.WriteStartingAddress = startadress;
                    CommunicationAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
                    if (i == 0)
                    {
                        this.mStatus.CommunicationParameters = CommunicationAddress;
                        this.mStatusItem = new UpdaterItem(this.mStatus);
                        list.Add(this.mStatusItem);
                    }
                    this.m100Variables[i].CommunicationParameters = CommunicationAddress;
                }

                // Register variables to update
                UpdaterItem item100 = new UpdaterItem(this.m100Variables[i]);
                list.Add(item100);
            }
            // All items go to the driver in one RegisterData call.
            this.mDriver.RegisterData(list);
        }
        #endregion

        #region Read settings

        /// <summary>
        /// Refreshes the settings panel in a fixed order: firmware, module id, address, baud rate,
        /// user-mode layout, then app settings. Enabled is set last and after readusermode, which
        /// only changes visibility. Any station address above 1 leaves the Initialization group
        /// disabled.
        /// </summary>
        private void readsettings()
        {
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            if (realadresamodulu710 > 1)
            {
                GbInitialization.Enabled = false;
            }
        }

        /// <summary>
        /// Reads register 1 as the firmware value. On a failed read it shows an error and returns.
        /// Otherwise the box turns green if fwlist contains the value, or red with a warning if
        /// not. The value is shown in decimal and hex; for example, 200 shows as "200 (C8)".
        /// </summary>
        private void readfirmware()
        {
            // create & read & update
            CreateAndRegisterVariables100(1, 1);
            // Only mStatusItem goes to the driver; the value is then taken from m100Variables[0],
            // which shares its register address.
            this.mDriver.UpdateItem(this.mStatusItem);
            int fw = (int)this.m100Variables[0].GetInt64(ValueSelection.ForceSourceReadFromDevice, out attributes, ValueTransformation.User);
            if (((int)attributes.Quality & 2) == 2)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                this.toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                
                DialogResult result;
                result = MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                this.toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
                
            }

            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";
        }

        /// <summary>
        /// Reads register 0 and compares it with moduleid. On a match the box keeps the normal
        /// control colour; otherwise it turns red. Both branches show the value as decimal followed
        /// by hex.
        /// </summary>
        private void readmodule()
        {
            // create & read & update
            CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long modulid = this.m100Variables[0].GetInt64(ValueSelection.ForceSourceReadFromDevice, out attributes, ValueTransformation.User);
            if (modulid == moduleid)
            {
                string[] texttoform = this.Text.Split(new char[] { '(' });           
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modulid) + " (" + string.Format("{0:X}", modulid) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            { 
                TbModulHexa.Text = Convert.ToString(modulid) + " (" + string.Format("{0:X}", modulid) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 as one block: register 2 is a status word and the low byte of
        /// register 3 is the station address. Example: register 3 = 0x0D05 gives 0x05 = 5. With bit
        /// 0x100 of the status set, the address shows " (INIT)" in yellow. Otherwise it turns red
        /// if it differs from the address the form was opened with.
        /// </summary>
        private void readaddress()
        {
            // create & read & update
            CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            // A local attributes variable is used, so the shared attributes field keeps its
            // earlier value.
            RuntimeValueAttributes at;
            Int64 status = m100Variables[0].GetInt64(ValueSelection.ForceSourceReadFromDevice, out at, ValueTransformation.User);
            Int64 adress = m100Variables[1].GetInt64(ValueSelection.ForceSourceReadFromDevice, out at, ValueTransformation.User);
            readadresamodulu710 = Convert.ToInt32(adress & 255);
            if((status & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu710) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                
                TbAddress.Text = Convert.ToString(readadresamodulu710);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamodulu710 != realadresamodulu710)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }
                

            // Seeds the new-address box with the address just read from the device.
            CbNewAddress.Text = Convert.ToString(readadresamodulu710);
        }

        /// <summary>
        /// Takes the high byte of register 3 as a baud-rate code. Example: 0x0D05 &amp; 0xFF00 =
        /// 0x0D00, shifted right by 8 gives 13, shown as 9600. Codes 10–17 map to 1200–115200. Any
        /// other code leaves the text as it was and paints the box red.
        /// </summary>
        private void readbaudrate()
        {
            // create & read & update
            CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The colour is reset first, so a red mark from an earlier unknown code clears once a
            // valid code is read.
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = this.m100Variables[0].GetInt64(ValueSelection.ForceSourceReadFromDevice, out attributes, ValueTransformation.User);
          // Convert.ToInt16 cannot overflow here because the masked, shifted value is at most 255.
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
        /// Sets size and group visibility by FormMain.programuser. lite gets the small layout with
        /// counters disabled; service gets the largest layout with the Initialization group; user
        /// gets the middle layout. Any other string leaves the designer layout unchanged.
        /// </summary>
        private void readusermode() // each program user mode has different form shape
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 340);
                GbInitialization.Visible = false; // initialization set not visible
                PbMinSize.Visible = false; // no need to resize form
                PbMaxSize.Visible = false;
                GbCounters.Enabled = false;
                GbCountersClear.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(620, 460);
                GbInitialization.Visible = true;
                PbMinSize.Visible = true; // size switch can be used
                PbMaxSize.Visible = false; // start with small form, so button Maximize is not visible
                GbCounters.Enabled = true;
                GbCountersClear.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(475, 340);
                GbInitialization.Visible = false;
                PbMinSize.Visible = true; // size switch can be used
                PbMaxSize.Visible = false; // start with small form, so button Maximize is not visible
                GbCounters.Enabled = true;
                GbCountersClear.Visible = true;
            }
        }

        /// <summary>
        /// Has an empty body, so this step of readsettings reads nothing.
        /// </summary>
        private void readnastaveni() // app settings load
        {
        }
        #endregion

        #region Write all to EEPROM

        /// <summary>
        /// Stops the timer while writing. It first sets bit 0 of register 2 through SetMaskValue
        /// (mask 1, value 1). It then calls SetMaskValue on register 3 with mask 0 and value 0,
        /// which writes the read value back unchanged, since x &amp; ~0 = x and x | 0 = x. The
        /// message box blocks until closed, and only then is the timer restarted.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2); // EEPROM write
            SetMaskValue(0, 0, 3); // delete address and bitrate in menu - those are now stored in EEPROM

            // message box writing to EEPROM
            DialogResult result;
            result = MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }
        #endregion

        #region FormEvents and functions

        /// <summary>
        /// Takes the station address from FormTransferChannel.adress before any read, because every
        /// variable built afterwards uses it as the Modbus station number. It then reads the
        /// settings and adds this module's entry to FormMain.FormResume. The timer starts last, so
        /// Popis.Update calls on each tick find that entry to fill.
        /// </summary>
        private void Form710_Load(object sender, EventArgs e) //form load
        {
            realadresamodulu710 = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Stops the timer so no further tick reads blocks or writes to the summary. It then
        /// releases the block for this address through frmTransfer.BlockRemove and removes the
        /// module's entry from FormMain.FormResume.
        /// </summary>
        private void Form710_FormClosed(object sender, FormClosedEventArgs e) //closing
        {
            //end of readtimer
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu710);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamodulu710); //resume form refresh
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even when a child
        /// control has focus. F1 opens topic 400 of modcomtool.chm from the start-up folder.
        /// </summary>
        private void Form710_KeyDown(object sender, KeyEventArgs e) //buttons F...
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings(); // refresh
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom(); // save all settings to eeprom
            }
            if (e.KeyCode == Keys.F9)
            {
                reset(); // SW Reset
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Validates the typed address and writes it into the low byte of register 3. A value above
        /// 255 or at most 0 is rejected and the last accepted text restored; both tests cannot hold
        /// at once, so the exclusive-or acts as either-or. Non-numeric text, text outside Int16
        /// range, or a failure inside SetMaskValue lands in the catch, which also restores
        /// lastvalue. Example: "300" is restored; "12" writes 0x0C with mask 0xFF and keeps the
        /// baud byte.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e) // change address CB on index
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0) // allowed value
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, newaddress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue; // ret previous value
            }
        }

        /// <summary>
        /// Remembers the text on entry so a rejected edit can revert to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e) // function save last value
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Same validation and write as CbNewAddress_SelectedIndexChanged, run only when Enter is
        /// pressed.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e) // change address CB when key pressed
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0) // allowed value
                    {
                        CbNewAddress.Text = lastvalue; // ret previous value
                    }
                    else
                    {
                        ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xFF, newaddress, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue; // ret previous value
                }
            }
        }

        /// <summary>
        /// Same validation and write again on focus loss, so an address typed without Enter or a
        /// list choice is still applied. A value that did not change is written again as well.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e) // change address function on field leave
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0) // allowed value
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, newaddress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue; // ret previous value
            }
        }

        /// <summary>
        /// Adds a 3×7 string table to FormMain.FormResume. Row 0 holds channel, station address,
        /// window title and the column count "7"; row 1 holds the column headers. Row 2 is left
        /// empty here and filled by Popis.Update at column indexes 0 COUNT 1, 1 COUNT 2, 2 LAST, 3
        /// LAST1/4, 4 ACTUAL, 5 COUNT 3, 6 COUNT 4. Popis finds the table by the strings in [0,0]
        /// and [0,1].
        /// </summary>
        private void createresumedata() // write data to resume
        {
            //create description for resume
            string[,] description = new string[3, 7];
            description[0, 0] = channel.ToString();
            description[0, 1] = realadresamodulu710.ToString();
            description[0, 2] = this.Text;
            description[0, 3] = "7";
            description[1, 0] = "COUNT 1";
            description[1, 1] = "COUNT 2";
            description[1, 2] = "LAST";
            description[1, 3] = "LAST1/4";
            description[1, 4] = "ACTUAL";
            description[1, 5] = "COUNT 3";
            description[1, 6] = "COUNT 4";
            FormMain.FormResume.Add(description);
        }
        #endregion

        #region Buttons

        /// <summary>
        /// Opens a new chart window on each click; nothing here passes it this module's channel or
        /// address.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph ChartForm = new graph_demo.FormGraph();
            ChartForm.Show();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register-list window for this module with false as the last argument;
            // openSettingFile opens the same window with true.
            Caldelio.FormRegisterList FormRegisterListit = new FormRegisterList( this.frmTransfer, LbModul.Text, realadresamodulu710, channel, false);
            FormRegisterListit.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList FormRegisterListit = new FormRegisterList(this.frmTransfer, LbModul.Text, realadresamodulu710, channel, true);
            FormRegisterListit.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Switches to the small layout and swaps which resize picture is visible. Both pictures
        /// sit at the same spot, so only one is shown at a time.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e) // small form
        {
            ChangeFormSize(310, 340);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Returns to the larger layout; only the service user gets 620×460 and the Initialization
        /// group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e) // large form
        {
            ChangeFormSize(475, 340);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(620, 460);
                GbInitialization.Visible = true;
            }
        }
        #endregion

        #region Reading Timer

        /// <summary>
        /// Refreshes the status bar and counters from FormMain.Blocks rather than from the device.
        /// One Register object is reused and moved between registers with Update; when a register
        /// is in no block, Update keeps the previous value, which is shown again. Each 32-bit
        /// counter spans two registers, low word first. Example: low 16 and high 2 give 16 + (2
        /// &lt;&lt; 16) = 131088.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // serial connection icon
            Register status = new Register( channel, realadresamodulu710, 3);
            Register initRegister = new Register( channel, realadresamodulu710, 2);
            Popis popis = new Popis();
            // ErrorValue is the error flag of the whole block holding register 3, so it stands for
            // the link state of that block.
            if (status.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // eeprom init incompleted
            if ((initRegister.LongValue & 0x100) == 0)
            {
                // Bit 0x100 of register 2 is the same flag readaddress marks as INIT; the Init
                // icon is shown only while it is set.
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // counters
            // count1
            status.Update(channel, realadresamodulu710, 5);
            Int64 adress = status.LongValue;
            status.Update(channel, realadresamodulu710, 6);
            adress = adress + (status.LongValue << 16);
            TbCNT1.Text = Convert.ToString(adress);
            // Puts the text into column 0 of this module's FormResume entry; the later calls use
            // columns 1, 4, 2, 5 and 6.
            popis.Update(channel, realadresamodulu710, TbCNT1.Text, 0);

            // count2
            status.Update(channel, realadresamodulu710, 7);
            adress = status.LongValue;
            status.Update(channel, realadresamodulu710, 8);
            adress = adress + (status.LongValue << 16);
            TbCNT2.Text = Convert.ToString(adress);
            popis.Update(channel, realadresamodulu710, TbCNT2.Text, 1);

            // ACTUAL
            status.Update(channel, realadresamodulu710, 9);
            adress = status.LongValue;
            status.Update(channel, realadresamodulu710, 10);
            adress = adress + (status.LongValue << 16);
            TbACTUAL.Text = Convert.ToString(adress);
            popis.Update(channel, realadresamodulu710, TbACTUAL.Text, 4);

            // LAST
            status.Update(channel, realadresamodulu710, 11);
            adress = status.LongValue;
            status.Update(channel, realadresamodulu710, 12);
            adress = adress + (status.LongValue << 16);
            TbLAST.Text = Convert.ToString(adress);
            popis.Update(channel, realadresamodulu710, TbLAST.Text, 2);

            // count3
            status.Update(channel, realadresamodulu710, 15);
            adress = status.LongValue;
            status.Update(channel, realadresamodulu710, 16);
            adress = adress + (status.LongValue << 16);
            TbCNT3.Text = Convert.ToString(adress);
            popis.Update(channel, realadresamodulu710, TbCNT3.Text, 5);

            // count4
            status.Update(channel, realadresamodulu710, 17);
            adress = status.LongValue;
            status.Update(channel, realadresamodulu710, 18);
            adress = adress + (status.LongValue << 16);
            TbCNT4.Text = Convert.ToString(adress);
            popis.Update(channel, realadresamodulu710, TbCNT4.Text, 6);

            // get aktual time from module - REGISTER NEW
            status.Update(channel, realadresamodulu710, 19);
            // Each byte of register 19 is read as two decimal digits, low nibble units and high
            // nibble tens. Example 0x4537: seconds 7 + 3×10 = 37, minutes 5 + 4×10 = 45.
            double cassekundy = (status.LongValue & 0x000F) + (((status.LongValue & 0x00F0) >>4) * 10);        
            // Pads to two digits; the results are only stored in the public cassec and casmin
            // fields.
            if(cassekundy < 10)
            {
                cassec = "0" + Convert.ToString(cassekundy);
            }
            else
            {
                cassec = Convert.ToString(cassekundy);
            }

            double casminuty = ((status.LongValue & 0x0F00) >> 8) + (((status.LongValue & 0xF000) >> 12) * 10);
            if(casminuty < 10)
            {
                casmin = "0" + Convert.ToString(casminuty);
            }
            else
            {
                casmin = Convert.ToString(casminuty);
            }
            
            // get aktual count of quarter for 2nd tab
            status.Update(channel, realadresamodulu710, 20);
            // Registers 20–22 are decoded the same way, but the hour, minute and second values are
            // overwritten below by the figures computed from registers 13–14.
            double vypochodiny = (status.LongValue & 0x000F) + (((status.LongValue & 0x00F0) >> 4) * 10);
            double vypominuty = ((status.LongValue & 0x0F00) >> 8) + (((status.LongValue & 0xF000) >> 12) * 10);
            status.Update(channel, realadresamodulu710, 21);
            double vypocassekundy = (status.LongValue & 0x000F) + (((status.LongValue & 0x00F0) >> 4) * 10);
            double vypocasminuty = ((status.LongValue & 0x0F00) >> 8) + (((status.LongValue & 0xF000) >> 12) * 10);
            status.Update(channel, realadresamodulu710, 22);
            double vypoturn = (status.LongValue & 0x000F) + (((status.LongValue & 0x00F0) >> 4)*10);

            // time between ticks
            status.Update(channel, realadresamodulu710, 13);
            adress = status.LongValue;
            status.Update(channel, realadresamodulu710, 14);
            adress = adress + (status.LongValue << 16);

            // adress is Int64, so each division is integer before the result is stored as double.
            // Example 3725 s: 3725 / 3600 = 1 hour, 125 / 60 = 2 minutes, 125 % 60 = 5 seconds,
            // shown as 1:02:05.
            vypochodiny = adress / 3600;
            vypominuty = (adress % 3600) / 60;
            vypocassekundy = (adress % 3600) % 60;
            if (vypominuty < 10)
            {
                ctvrtmin = "0" + vypominuty.ToString();
            }
            else
            {
                ctvrtmin = Convert.ToString(vypominuty);
            }
            if (vypocassekundy < 10)
            {
                ctvrtsec = "0" + vypocassekundy.ToString();
            }
            else
            {
                ctvrtsec = Convert.ToString(vypocassekundy);
            }
            TbTimeQuarter.Text = vypochodiny.ToString() + ":" + ctvrtmin + ":" + ctvrtsec;
            // UPTIME
            status.Update(channel, realadresamodulu710, 1000);
            // Uptime joins register 1000 (low word) and register 1001 (high word) into one 32-bit
            // count.
            uptime = Convert.ToInt64(status.LongValue);
            status.Update(channel, realadresamodulu710, 1001);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(status.LongValue << 16));
          
            // eeprom writes
            status.Update(channel, realadresamodulu710, 9);
            // The value of register 9 is shown in the status bar under the "Eeprom writes"
            // tooltip.
            PictureEepromWrite.Text = status.LongValue.ToString();
        }
        #endregion

        #region Change values

        /// <summary>
        /// Maps the chosen rate back to its code 10–17 and writes it into the high byte of register
        /// 3. Example: 19200 gives 14, and 14 &lt;&lt; 8 = 0x0E00, written with mask 0xFF00 so the
        /// address byte stays. Text that matches no rate leaves br at its previous value, which is
        /// then written again.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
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
            ushort baudvalue = (ushort)(br << 8);
            SetMaskValue(0xFF00, baudvalue, 3);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// Setting minimum, maximum and current size to the same value fixes the window size. The
        /// width gets FormMain.BorderWidth added; the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height) //
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        #endregion

        #region Buttons
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Writes 16 to register 2 as a whole value; the value read just before is replaced and not
        /// used. It then reads register 2 raw through a freshly built item. Bit 0x400 set counts as
        /// success and triggers a full readsettings; otherwise a failure line is logged in TbInfo.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInfo.AppendText("");
            TbInfo.AppendText("Initializating eeprom...\r\n");
            Int64 newvalue = 16;
            CreateAndRegisterVariables(2);
            Int64 tempvalue = Convert.ToInt64(this.mStatus.GetInt64(ValueSelection.ForceSourceReadFromDevice, out attributes, ValueTransformation.User));
            tempvalue = newvalue;
            this.mStatus.SetInt64Value(ValueSelection.Current, tempvalue, attributes, ValueTransformation.User);
            this.mDriver.WriteItem(this.mStatusItem);

            // read test of REQ flag
            CreateAndRegisterVariables(2);
            this.mDriver.UpdateItem(this.mStatusItem);
            string temp = Convert.ToString(this.mStatus.GetInt64(ValueSelection.ForceSourceReadFromDevice, out attributes, ValueTransformation.Raw));
            if ((Convert.ToInt32(temp) & 0x400) > 0)
            {
                // successfull
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInfo.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        /// <summary>
        /// Pulses 0x0010 and then 0 into registers 4 and 5; mask 0xffff replaces the whole register
        /// each time. The other clear buttons do the same on registers 6–7, 14–15 and 16–17.
        /// </summary>
        private void BtClearCNT1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x0010, 4);
            SetMaskValue(0xffff, 0x0000, 4);
            SetMaskValue(0xffff, 0x0010, 5);
            SetMaskValue(0xffff, 0x0000, 5);
        }

        private void BtClearCNT2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x0010, 6);
            SetMaskValue(0xffff, 0x0000, 6);
            SetMaskValue(0xffff, 0x0010, 7);
            SetMaskValue(0xffff, 0x0000, 7);
        }

        private void BtClearCNT3_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x0010, 14);
            SetMaskValue(0xffff, 0x0000, 14);
            SetMaskValue(0xffff, 0x0010, 15);
            SetMaskValue(0xffff, 0x0000, 15);
        }

        private void BtClearCNT4_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x0010, 16);
            SetMaskValue(0xffff, 0x0000, 16);
            SetMaskValue(0xffff, 0x0010, 17);
            SetMaskValue(0xffff, 0x0000, 17);
        }

        /// <summary>
        /// Stops the timer and sets bit 1 of register 2 (mask 2, value 2). It then polls register 2
        /// up to three times, 100 ms apart, for bit 0x2000. On the first set bit it writes 1 into
        /// the low four bits of register 1001 and reports success; after three misses it reports an
        /// error. Thread.Sleep runs on the UI thread, so the window does not respond while waiting,
        /// up to 300 ms.
        /// </summary>
        private void reset()
        {
            this.ReadingTimer.Enabled = false;
             SetMaskValue(2, 2, 2);
             bool resetok = false;
             for (int i = 0; i < 3; i++)
             {
                // check reset flag
                CreateAndRegisterVariables100(2, 1);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int64 tempf = this.m100Variables[0].GetInt64(ValueSelection.ForceSourceReadFromDevice, out attributes, ValueTransformation.User);
                if ((tempf & 0x2000) > 0)
                {
                     // Mask 15 with value 1 clears bits 0–3 of register 1001 and sets bit 0; for
                     // example, 0x00F7 becomes 0x00F1.
                     SetMaskValue(15, 1, 1001);
                     DialogResult result;
                     result = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                     resetok = true;
                     break;
                 }
                System.Threading.Thread.Sleep(100);
             }
             if (!resetok)
             {
                 DialogResult result;
                 result = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
             }
             this.ReadingTimer.Enabled = true;
        }
        #endregion

        #region InitializeComponent
        private System.Windows.Forms.Button BtClearCNT1;
        private System.Windows.Forms.Button BtClearCNT2;
        private System.Windows.Forms.GroupBox GbCounters;
        /// <summary>
        /// InitializeComponent sets no Interval, so the Timer default of 100 ms applies. Load,
        /// EEPROM write, reset and closing switch Enabled.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox TbTimeQuarter;
        private System.Windows.Forms.TextBox TbLAST;
        private System.Windows.Forms.TextBox TbACTUAL;
        private System.Windows.Forms.TextBox TbCNT2;
        private System.Windows.Forms.TextBox TbCNT1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox GbCountersClear;
        private System.Windows.Forms.TextBox TbCNT4;
        private System.Windows.Forms.TextBox TbCNT3;
        private System.Windows.Forms.Button BtClearCNT3;
        private System.Windows.Forms.Button BtClearCNT4;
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
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LbAnalogInput2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LbAnalogInput1;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolStripStatusLabel PictureEepromWrite;
        private ToolStripMenuItem sWResetToolStripMenuItem;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer and tooltip that InitializeComponent created with it, so
            // disposing it releases both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides placing controls, this wires every event handler used above and sets KeyPreview,
        /// which Form710_KeyDown relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormR710_fw_0103));
            this.BtClearCNT1 = new System.Windows.Forms.Button();
            this.BtClearCNT2 = new System.Windows.Forms.Button();
            this.GbCounters = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TbTimeQuarter = new System.Windows.Forms.TextBox();
            this.TbLAST = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TbCNT4 = new System.Windows.Forms.TextBox();
            this.TbACTUAL = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.LbAnalogInput2 = new System.Windows.Forms.Label();
            this.TbCNT3 = new System.Windows.Forms.TextBox();
            this.TbCNT2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TbCNT1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LbAnalogInput1 = new System.Windows.Forms.Label();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.GbCountersClear = new System.Windows.Forms.GroupBox();
            this.BtClearCNT3 = new System.Windows.Forms.Button();
            this.BtClearCNT4 = new System.Windows.Forms.Button();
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
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.PictureEepromWrite = new System.Windows.Forms.ToolStripStatusLabel();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GbCounters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.GbInitialization.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.GbCountersClear.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtClearCNT1
            // 
            this.BtClearCNT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtClearCNT1.Location = new System.Drawing.Point(20, 15);
            this.BtClearCNT1.Name = "BtClearCNT1";
            this.BtClearCNT1.Size = new System.Drawing.Size(107, 21);
            this.BtClearCNT1.TabIndex = 6;
            this.BtClearCNT1.Text = "Clear CNT1";
            this.BtClearCNT1.UseVisualStyleBackColor = true;
            this.BtClearCNT1.Click += new System.EventHandler(this.BtClearCNT1_Click);
            // 
            // BtClearCNT2
            // 
            this.BtClearCNT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtClearCNT2.Location = new System.Drawing.Point(20, 36);
            this.BtClearCNT2.Name = "BtClearCNT2";
            this.BtClearCNT2.Size = new System.Drawing.Size(107, 21);
            this.BtClearCNT2.TabIndex = 7;
            this.BtClearCNT2.Text = "Clear CNT2";
            this.BtClearCNT2.UseVisualStyleBackColor = true;
            this.BtClearCNT2.Click += new System.EventHandler(this.BtClearCNT2_Click);
            // 
            // GbCounters
            // 
            this.GbCounters.BackColor = System.Drawing.Color.Transparent;
            this.GbCounters.Controls.Add(this.PbMinSize);
            this.GbCounters.Controls.Add(this.PbMaxSize);
            this.GbCounters.Controls.Add(this.label4);
            this.GbCounters.Controls.Add(this.TbTimeQuarter);
            this.GbCounters.Controls.Add(this.TbLAST);
            this.GbCounters.Controls.Add(this.label2);
            this.GbCounters.Controls.Add(this.TbCNT4);
            this.GbCounters.Controls.Add(this.TbACTUAL);
            this.GbCounters.Controls.Add(this.label7);
            this.GbCounters.Controls.Add(this.LbAnalogInput2);
            this.GbCounters.Controls.Add(this.TbCNT3);
            this.GbCounters.Controls.Add(this.TbCNT2);
            this.GbCounters.Controls.Add(this.label1);
            this.GbCounters.Controls.Add(this.TbCNT1);
            this.GbCounters.Controls.Add(this.label6);
            this.GbCounters.Controls.Add(this.LbAnalogInput1);
            this.GbCounters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbCounters.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GbCounters.Location = new System.Drawing.Point(159, 27);
            this.GbCounters.Name = "GbCounters";
            this.GbCounters.Size = new System.Drawing.Size(150, 247);
            this.GbCounters.TabIndex = 2;
            this.GbCounters.TabStop = false;
            this.GbCounters.Text = "Counters";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(127, 224);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 59;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMinSize, "Resize");
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(127, 224);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 58;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMaxSize, "Resize");
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(6, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 156;
            this.label4.Text = "Time 1/4:";
            // 
            // TbTimeQuarter
            // 
            this.TbTimeQuarter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbTimeQuarter.Location = new System.Drawing.Point(65, 140);
            this.TbTimeQuarter.Name = "TbTimeQuarter";
            this.TbTimeQuarter.ReadOnly = true;
            this.TbTimeQuarter.Size = new System.Drawing.Size(78, 20);
            this.TbTimeQuarter.TabIndex = 9;
            // 
            // TbLAST
            // 
            this.TbLAST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbLAST.Location = new System.Drawing.Point(65, 119);
            this.TbLAST.Name = "TbLAST";
            this.TbLAST.ReadOnly = true;
            this.TbLAST.Size = new System.Drawing.Size(78, 20);
            this.TbLAST.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(6, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 151;
            this.label2.Text = "Last:";
            // 
            // TbCNT4
            // 
            this.TbCNT4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbCNT4.Location = new System.Drawing.Point(65, 77);
            this.TbCNT4.Name = "TbCNT4";
            this.TbCNT4.ReadOnly = true;
            this.TbCNT4.Size = new System.Drawing.Size(78, 20);
            this.TbCNT4.TabIndex = 6;
            // 
            // TbACTUAL
            // 
            this.TbACTUAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbACTUAL.Location = new System.Drawing.Point(65, 98);
            this.TbACTUAL.Name = "TbACTUAL";
            this.TbACTUAL.ReadOnly = true;
            this.TbACTUAL.Size = new System.Drawing.Size(78, 20);
            this.TbACTUAL.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(6, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 150;
            this.label7.Text = "CNT 4:";
            // 
            // LbAnalogInput2
            // 
            this.LbAnalogInput2.AutoSize = true;
            this.LbAnalogInput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput2.Location = new System.Drawing.Point(6, 39);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new System.Drawing.Size(41, 13);
            this.LbAnalogInput2.TabIndex = 150;
            this.LbAnalogInput2.Text = "CNT 2:";
            // 
            // TbCNT3
            // 
            this.TbCNT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbCNT3.Location = new System.Drawing.Point(65, 56);
            this.TbCNT3.Name = "TbCNT3";
            this.TbCNT3.ReadOnly = true;
            this.TbCNT3.Size = new System.Drawing.Size(78, 20);
            this.TbCNT3.TabIndex = 5;
            // 
            // TbCNT2
            // 
            this.TbCNT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbCNT2.Location = new System.Drawing.Point(65, 36);
            this.TbCNT2.Name = "TbCNT2";
            this.TbCNT2.ReadOnly = true;
            this.TbCNT2.Size = new System.Drawing.Size(78, 20);
            this.TbCNT2.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(6, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 153;
            this.label1.Text = "Actual:";
            // 
            // TbCNT1
            // 
            this.TbCNT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbCNT1.Location = new System.Drawing.Point(65, 15);
            this.TbCNT1.Name = "TbCNT1";
            this.TbCNT1.ReadOnly = true;
            this.TbCNT1.Size = new System.Drawing.Size(78, 20);
            this.TbCNT1.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(6, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 152;
            this.label6.Text = "CNT 3:";
            // 
            // LbAnalogInput1
            // 
            this.LbAnalogInput1.AutoSize = true;
            this.LbAnalogInput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput1.Location = new System.Drawing.Point(6, 18);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new System.Drawing.Size(41, 13);
            this.LbAnalogInput1.TabIndex = 152;
            this.LbAnalogInput1.Text = "CNT 1:";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Enabled = true;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 4000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 40;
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
            this.CbNewAddress.Location = new System.Drawing.Point(84, 83);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(60, 21);
            this.CbNewAddress.TabIndex = 34;
            this.CbNewAddress.Text = "1";
            this.toolTip1.SetToolTip(this.CbNewAddress, "Number (1-255)");
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.TbInfo);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(0, 280);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(618, 119);
            this.GbInitialization.TabIndex = 14;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // TbInfo
            // 
            this.TbInfo.Location = new System.Drawing.Point(6, 19);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new System.Drawing.Size(456, 94);
            this.TbInfo.TabIndex = 1;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(468, 90);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(144, 23);
            this.BtInitialization.TabIndex = 0;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CbNewAddress);
            this.groupBox3.Controls.Add(this.TbAddress);
            this.groupBox3.Controls.Add(this.TbFirmwareHex);
            this.groupBox3.Controls.Add(this.TbModulHexa);
            this.groupBox3.Controls.Add(this.LbAddress);
            this.groupBox3.Controls.Add(this.LbBaudrate);
            this.groupBox3.Controls.Add(this.LbModul);
            this.groupBox3.Controls.Add(this.CbBaudrate);
            this.groupBox3.Controls.Add(this.LbFirmware);
            this.groupBox3.Controls.Add(this.LbNewAddress);
            this.groupBox3.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox3.Location = new System.Drawing.Point(3, 27);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(150, 247);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbAddress.Location = new System.Drawing.Point(84, 60);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(60, 21);
            this.TbAddress.TabIndex = 157;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbFirmwareHex.Location = new System.Drawing.Point(65, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(80, 21);
            this.TbFirmwareHex.TabIndex = 156;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbModulHexa.Location = new System.Drawing.Point(65, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(80, 21);
            this.TbModulHexa.TabIndex = 155;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAddress.Location = new System.Drawing.Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(48, 13);
            this.LbAddress.TabIndex = 29;
            this.LbAddress.Text = "Address:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.LbBaudrate.TabIndex = 31;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbModul.Location = new System.Drawing.Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(56, 13);
            this.LbModul.TabIndex = 25;
            this.LbModul.Text = "Module id:";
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
            this.CbBaudrate.Location = new System.Drawing.Point(84, 106);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(60, 21);
            this.CbBaudrate.TabIndex = 33;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(52, 13);
            this.LbFirmware.TabIndex = 26;
            this.LbFirmware.Text = "Firmware:";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new System.Drawing.Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
            this.LbNewAddress.TabIndex = 32;
            this.LbNewAddress.Text = "New address:";
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 35;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // GbCountersClear
            // 
            this.GbCountersClear.Controls.Add(this.BtClearCNT3);
            this.GbCountersClear.Controls.Add(this.BtClearCNT4);
            this.GbCountersClear.Controls.Add(this.BtClearCNT1);
            this.GbCountersClear.Controls.Add(this.BtClearCNT2);
            this.GbCountersClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbCountersClear.Location = new System.Drawing.Point(312, 27);
            this.GbCountersClear.Name = "GbCountersClear";
            this.GbCountersClear.Size = new System.Drawing.Size(150, 105);
            this.GbCountersClear.TabIndex = 69;
            this.GbCountersClear.TabStop = false;
            this.GbCountersClear.Text = "Counters clear";
            // 
            // BtClearCNT3
            // 
            this.BtClearCNT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtClearCNT3.Location = new System.Drawing.Point(20, 57);
            this.BtClearCNT3.Name = "BtClearCNT3";
            this.BtClearCNT3.Size = new System.Drawing.Size(107, 21);
            this.BtClearCNT3.TabIndex = 6;
            this.BtClearCNT3.Text = "Clear CNT3";
            this.BtClearCNT3.UseVisualStyleBackColor = true;
            this.BtClearCNT3.Click += new System.EventHandler(this.BtClearCNT3_Click);
            // 
            // BtClearCNT4
            // 
            this.BtClearCNT4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtClearCNT4.Location = new System.Drawing.Point(20, 78);
            this.BtClearCNT4.Name = "BtClearCNT4";
            this.BtClearCNT4.Size = new System.Drawing.Size(107, 21);
            this.BtClearCNT4.TabIndex = 7;
            this.BtClearCNT4.Text = "Clear CNT4";
            this.BtClearCNT4.UseVisualStyleBackColor = true;
            this.BtClearCNT4.Click += new System.EventHandler(this.BtClearCNT4_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(625, 25);
            this.menuStrip1.TabIndex = 148;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.sWResetToolStripMenuItem,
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
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom   (F8)";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.closeToolStripMenuItem.Text = "Close   (Alt+F4)";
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
            this.toolStripStatusUPTIME,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT,
            this.PictureEepromWrite});
            this.statusStrip1.Location = new System.Drawing.Point(0, 408);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(625, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 149;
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
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 22;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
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
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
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
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Image = ((System.Drawing.Image)(resources.GetObject("PictureEepromWrite.Image")));
            this.PictureEepromWrite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(20, 20);
            this.PictureEepromWrite.ToolTipText = "Eeprom writes";
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sWResetToolStripMenuItem.Image")));
            this.sWResetToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.sWResetToolStripMenuItem.Text = "SW reset    (F9)";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // FormR710_fw_0103
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 433);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbCountersClear);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbCounters);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(320, 280);
            this.Name = "FormR710_fw_0103";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "R710";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form710_FormClosed);
            this.Load += new System.EventHandler(this.Form710_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form710_KeyDown);
            this.GbCounters.ResumeLayout(false);
            this.GbCounters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.GbCountersClear.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        #region Classes
        /// <summary>
        /// Class for updating array with values for reset info
        /// </summary>
        private class Register // class for search of register value
        {
            /// <summary>
            /// Holds one register snapshot looked up in FormMain.Blocks[channel]. Each block is a
            /// long[,] with a header in row 0, values in row 1, and row 2 read back as text.
            /// </summary>
            private int channel;
            private int adress;
            private int register;
            private Int64 longvalue;
            private string stringvalue;
            /// <summary>
            /// Copied from block[0,3]; stays 0 when no block matched.
            /// </summary>
            private int errorvalue;

            //constructor
            public Register(int channel, int adress, int register) //constructor
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // scan values with updater
                foreach (long[,] block in FormMain.Blocks[this.channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))  //adress
                    {
                        // The range test uses <, so it accepts no register past the block
                        // length; block[0,1] is the first register, block[0,2] the count,
                        // block[0,0] the station address and block[0,3] the error flag of the
                        // whole block.
                        if ((block[0, 1] <= register) & (register < (block[0, 2] + block[0, 1])))
                        {
                            // The column is the register's offset in the block. Example: a block
                            // starting at 5 with count 10 holds registers 5–14, and register 7
                            // comes from column 2.
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            // Stops at the first matching block. A register in no block leaves
                            // longvalue 0, stringvalue null and errorvalue 0.
                            return;
                        }
                    }
                }
            } // case somethins wrong

            /// <summary>
            /// Same lookup as the constructor for another register. A miss keeps the values from
            /// the previous lookup.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                {
                    // scan values
                    foreach (long[,] block in FormMain.Blocks[channel])
                    {
                        if (block[0, 0] == Convert.ToInt64(adress))  //adress
                        {
                            if ((block[0, 1] <= register) & (register < (block[0, 2] + block[0, 1])))
                            {
                                longvalue = block[1, register - block[0, 1]];
                                stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                                errorvalue = Convert.ToInt32(block[0, 3]);
                                return;
                            }
                        }
                    }
                }
            } // case somethins wrong

            public Int64 LongValue // test property
            {
                get { return longvalue; }
            }
            public string StringValue // test property
            {
                get { return stringvalue; }
            }

            public int ErrorValue // test property
            {
                get { return errorvalue; }
            }
        }

        // Class for updating Resume
        private class Popis
        {
            /// <summary>
            /// Writes display texts into, and removes, this module's table in FormMain.FormResume;
            /// the fields only record the arguments of the last call.
            /// </summary>
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            //constructor
            public Popis() //constructor
            {
                // nothing to do
            }

            /// <summary>
            /// Write text to resume
            /// </summary>
            /// <param name="channel"></param>
            /// <param name="adress"></param>
            /// <param name="statusvalue"></param>
            /// <param name="statusindex"></param>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                {
                    // Entries are matched by comparing channel and address, as strings, with [0,0]
                    // and [0,1]. The first match gets statusvalue in row 2 at column statusindex;
                    // without a match nothing is written.
                    foreach (string[,] value in FormMain.FormResume)
                    {
                        if (value[0, 0] == channel.ToString())
                        {

                            if (value[0, 1] == adress.ToString())
                            {

                                value[2, statusindex] = statusvalue;
                                return;
                            }
                        }
                    }
                }
            } // spatny zapis

            /// <summary>
            /// Remove update from resume
            /// </summary>
            /// <param name="channel"></param>
            /// <param name="adress"></param>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                {
                    foreach (string[,] value in FormMain.FormResume)
                    {
                        if (value[0, 0] == channel.ToString())
                        {

                            if (value[0, 1] == adress.ToString())
                            {
                                // Returning right after Remove ends the loop before its
                                // enumeration goes on over the changed collection; only the first
                                // matching entry is removed.
                                FormMain.FormResume.Remove(value);
                                return;
                            }
                        }
                    }
                }
            } // vymazani

            public string StringValue // test property
            {
                get { return statusvalue; }
            }
        }
        #endregion
    }
}
