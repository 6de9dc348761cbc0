/*
 * Form that reads and edits the settings of one Modbus module over a channel chosen by the static
 * FormTransferChannel.kanal. The constructor builds the driver for that channel, and Load reads
 * the module through a chain of reader methods. Each reader first registers a fresh set of
 * variables with the driver, then calls UpdateItem on mStatusItem and reads the values from
 * m100Variables. Writes go through SetMaskValue, which reads a register, replaces the masked bits
 * and writes the register back. Closing the form releases the module's address in the shared
 * transfer and description tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Drawing;
using graph_demo;


namespace Caldelio
{
    public partial class Form_id_F021_fw_0113 : Form
    {
        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported. The value read from register 1
        /// is checked with Contains, so only 113 gives a green field; any other number brings up
        /// the warning dialog and a red field.
        /// </summary>
        List<int> fwlist = new List<int> { 113 };
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters here. channel must be set before CreateAndOpenChannelAndDriver indexes
        /// FormMain.COMCHANNEL with it, and InitializeComponent must run first because that method
        /// sets toolStripStatusUPTIME.Visible.
        /// </summary>
        public Form_id_F021_fw_0113(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();

        }

        #region Registry - Read, Write

        /// <summary>
        ///  Read current value, insert mask and set new value
        /// </summary>
        /// <param name="mask"></param>
        /// <param name="setvalue"></param>
        /// <param name="adresa"></param>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            // Read-modify-write of one register. The variable is rebuilt for adresa, and the
            // register is read first so that bits outside the mask keep their current values.
            // Example: mask 0xFF, setvalue 5, register 0x0D03 gives 0x0D00 and then 0x0D05.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes e;
            value = mStatus.GetInt64(ValueSelection.Value, out e);
            // Only the bit with value 2 of the read quality is tested. If it is set, a dialog is
            // shown and nothing is written.
            var err = (int)e.Quality & 2; //test if comunication is fine

            if (err == 2)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Clearing the masked bits before the OR lets a smaller value replace a larger
                // one. setvalue is not masked, so callers keep it inside mask.
                value &= ~mask;
                value |= setvalue;
                // The merged value goes into NewValue with the attributes from the read. WriteItem
                // then sends it to WriteStartingAddress, which CreateAndRegisterVariables set to
                // the same register as the read.
                mStatus.SetInt64Value(ValueSelection.NewValue, value, e);
                mDriver.WriteItem(mStatusItem);
            }
        }
        #endregion

        #region Driver setting
        /// <summary>
        /// Create or connect channel, initialize driver and its parameters
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // The channel kind is the text in column 0 of FormMain.COMCHANNEL for this channel.
            // Serial uses the serial channel table, and both TCPGate and TCP use the TCP channel
            // table and show the uptime label.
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
                toolStripStatusUPTIME.Visible = true;
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }
            ((mDriver.DriverParameters as ModbusDriverParameters)).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Create variablem only one and set parameters from FormTransfer variables
        /// </summary>
        /// <param name="register"></param>
        private void CreateAndRegisterVariables(int register)
        {
            // Each call makes a new variable, item and list and registers them with the driver.
            // mStatus and mStatusItem are replaced, and SetMaskValue then updates and writes
            // through those fields.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0);
            UpdaterItemsList mVariablesList = new UpdaterItemsList();
            ModbusHWAddress modbusHWAddress = new ModbusHWAddress();

            // The station number is the address this form was opened for. Convert.ToByte throws
            // OverflowException for values above 255.
            modbusHWAddress.StationNumber = Convert.ToByte(realadresamoduluFC010);
            modbusHWAddress.AnalogType = AnalogType.Unknown;
            modbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;  // u kompakt modelu cteni
            modbusHWAddress.ReadStartingAddress = register;
            // One holding register is read with function code 3, and the same register is written
            // with the multiple-register write code.
            modbusHWAddress.ReadQuantityInputs = 1;
            modbusHWAddress.WriteStartingAddress = register;
            modbusHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters; // maximalni rezimu, zapis
            mStatus.CommunicationParameters = modbusHWAddress;
            mStatusItem = new UpdaterItem(mStatus);
            mVariablesList.Add(mStatusItem);
            mDriver.RegisterData(mVariablesList);
        }

        /// <summary>
        ///  Create MOD100 variables, only one is asociated with update item, other have refferance to it
        /// </summary>
        /// <param name="startadress"></param>
        /// <param name="length"></param>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Variable i reads from startadress + i with quantity length - i. For startadress 2
            // and length 2, item 0 covers registers 2–3 and item 1 covers register 3.
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mVariablesListM100 = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is created only on the first pass. It gets the same ModbusHWAddress
                    // object as m100Variables[0], and its item is added first to the list, ahead
                    // of the array items.
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0);
                ModbusHWAddress mModbusHWAddress = new ModbusHWAddress();
                mModbusHWAddress.StationNumber = Convert.ToByte(realadresamoduluFC010);
                mModbusHWAddress.AnalogType = AnalogType.Unknown;
                mModbusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;  // FC 3 u kompakt modelu cteni
                mModbusHWAddress.ReadStartingAddress = startadress + i;
                mModbusHWAddress.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = mModbusHWAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    mVariablesListM100.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = mModbusHWAddress;
                UpdaterItem mStatusItemM100 = new UpdaterItem(m100Variables[i]);
                mVariablesListM100.Add(mStatusItemM100);
            }

            mDriver.RegisterData(mVariablesListM100);
        }
        #endregion

        #region Reading function
        /// <summary>
        /// Main reading function, reads all settings of the module
        /// </summary>
        private void readsettings()
        {
            // allowwrite is false while the reads fill the controls. readnastaveni sets it back to
            // true before readUCfw runs, and the last line sets it to true again.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            readUCfw(); //read uncompressed firmware version, index 146     
            // The initialization group is switched off when the form's station address is above 1.
            // Stations 0 and 1 leave it in the state the designer or readusermode left it.
            if (realadresamoduluFC010 > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        /// <summary>
        /// Method is for reading firmware version
        /// </summary>
        private void readfirmware()
        {
            // Read firmware number (1 in Caldelio Device MOD102)

            CreateAndRegisterVariables100(1, 1);
            // Register 1 is read alone (startadress 1, length 1). Only the update of mStatusItem
            // is requested, and the value is taken from m100Variables[0].
            mDriver.UpdateItem(mStatusItem);
            int fw = (int)m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // On bad quality the method returns before the fwlist check, so the field shows "Read
            // error!" and no support tooltip is set.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // The number is shown in decimal and then in hex. For example, 113 shows as "113
            // (71)".
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }

        /// <summary>
        /// Method is for reading module id
        /// </summary>
        private void readmodule()
        {
            // Read module number (0 in Caldelio Device MOD102)
            CreateAndRegisterVariables100(0, 1);
            // Register 0 holds the module number. No quality check is made here, so the value is
            // shown as read.
            mDriver.UpdateItem(mStatusItem);
            long module = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);
            // 1289 is the only module number shown on the normal control colour, as "1289(509)".
            // Any other number is shown the same way but on red.
            if (module == 1289)
            {
                string[] findvendorname = this.Text.Split('(');

                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + "(" + String.Format("{0:X}", module) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + "(" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(module) + "(" + String.Format("{0:X}", module) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + "(" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = System.Drawing.Color.Red;                
            }
        }

        /// <summary>
        /// Method is for reading uncompressed firmware version
        /// </summary>
        private void readUCfw()
        {
            // Register 146 is read and shown in the status bar as "UC fw" followed by the decimal
            // value.
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);
            long UCfw = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);

            toolStripStatusLabelUCFw.Text = "UC fw " + Convert.ToString(UCfw);
        }

        /// <summary>
        ///  Method is for reading address
        /// </summary>
        private void readaddress()
        {
            // Registers 2 and 3 are read in one request. Register 2 carries the init flag and
            // register 3 carries the address.
            CreateAndRegisterVariables100(2, 2);

            mDriver.UpdateItem(mStatusItem);
            long init = m100Variables[0].GetInt64(ValueSelection.Value, out attributes); //read init checkbox
            long address = m100Variables[1].GetInt64(ValueSelection.Value, out attributes); // read address byte
            // Only the low byte of register 3 is the address. For example, 0x0D05 gives 5, and the
            // high byte is left for readbaudrate.
            readadresamoduluFC010 = Convert.ToInt32(address & 255);
            // Bit 0x100 of register 2 marks init. In that case the field turns yellow with
            // "(INIT)" and the address mismatch check is skipped.
            if ((init & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                // Red means the address stored in the module differs from the station address the
                // form is talking to.
                if (readadresamoduluFC010 != realadresamoduluFC010)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }
            }

            // The new-address box starts from the address that was read, so editing starts from
            // the module's current value.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        /// <summary>
        /// Method is for reading baudrate
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);

            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.Value, out attributes); // read byte with baudrate index,byte with init selction
            // The baud index is the high byte of register 3. For example, 0x0D05 gives 13, which
            // shows as 9600. Indices 10 to 17 map to 1200 through 115200, and any other index
            // leaves CbBaudrate unchanged.
            br = Convert.ToInt16((value & 65280) >> 8);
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
        }

        /// <summary>
        /// Method is checking, to change visibility
        /// </summary>
        private void readusermode()
        {
            // Three user modes set the window size and which controls are visible. Any other value
            // of FormMain.programuser leaves the layout as it is.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            else if (FormMain.programuser == "service")
            {
                // Only service mode shows the initialization group. User mode gets the same
                // controls without it and a shorter window.
                ChangeFormSize(715, 640);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            else if (FormMain.programuser == "user")
            {
                ChangeFormSize(715, 515);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        /// <summary>
        /// Read actual tab
        /// </summary>
        private void readnastaveni()
        {
            // allowwrite is held false while the two methods run and is set true at the end.
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }
        #endregion

        #region Write function
        /// <summary>
        /// Method is for writing all to eeprom, sets address, baudrate and debug
        /// </summary>
        private void writealltoeeprom()
        {
            // The reading timer is stopped so that timer reads do not run between the two register
            // writes and the dialog. It restarts only after the dialog is closed.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2, leaving its other bits as they are.
            SetMaskValue(0x01, 0x01, 2);   //Send EEPROM INIT  
            // A zero mask and zero value write register 3 back with the value just read.
            SetMaskValue(0X00, 0X00, 3);      // Sent Init to eeprom

            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }
        #endregion

        #region FormFc010 Form Events

        /// <summary>
        /// Method is for reading all needed variables and settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The station address must be set before any read, because every variable takes its
            // station number from realadresamoduluFC010.
            realadresamoduluFC010 = FormTransferChannel.adress;
            readusermode();   //check which user mode is allowed        
            readsettings();
            // The resume data is built after readsettings, so it uses the form title as it stands
            // at that point.
            createresumedata();    
            serialPort1 = FormMain.calibratorport;
            // The timer is started last, once the settings have been read.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Method is for removing form from displayed and removing values from static array
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The address is released in both the transfer form and the description table, each
            // keyed by this form's channel and station address.
            frmTransfer.BlockRemove(realadresamoduluFC010);
            Popis p = new Popis();
            p.Remove(channel, realadresamoduluFC010);
        }

        /// <summary>
        /// Method is for reading all variables again on F5 key and writing to eeprom on F8
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 rereads everything and then runs both tab handlers so the open tabs refresh too.
            // F8 writes to EEPROM, F9 resets, and F1 opens help topic 400 from modcomtool.chm in
            // the startup folder.
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F9)
            {
                reset();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Method is for processing pending events when the minimized form is activated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // Pending messages are processed when the form is activated while minimized.
                Application.DoEvents();
            }
        }
        #endregion

        #region Number field control on  address

        /// <summary>
        /// Method is for saving last value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // The text on entry is kept so that rejected input can be put back.
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Method is for allow only numbers in numeric unsigend range
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The XOR works like OR here because both tests cannot be true at once, so 0 and
                // values above 255 are rejected. Text that is not a number, or is outside the
                // Int16 range, throws and is caught below.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) == 0x00))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    // A negative value such as -5 passes the test above, but then Convert.ToUInt16
                    // throws OverflowException, and the catch restores lastvalue.
                    ushort NewAdress = Convert.ToUInt16(CbNewAddress.Text);
                    // Only the low byte of register 3 is replaced, so the baud index in the high
                    // byte stays. For example, entering 7 turns 0x0D05 into 0x0D07.
                    SetMaskValue(0xFF, NewAdress, 3);
                    // lastvalue moves to the new text only after SetMaskValue returns, so a throw
                    // during the write restores the previous text.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Method is for allow only numbers in numeric unsigend range, with return key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the same check and write as a selection change. Other keys do nothing
            // here.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) == 0x00))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort NewAdress = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(0xFF, NewAdress, 3);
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
        /// Methos is for alloe onlnumbers in numeric unsiged range, when leaving a control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box runs the same check and write again, so a value confirmed with
                // Return is written a second time on leave.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) == 0x00))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort NewAdress = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, NewAdress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        #endregion

        #region Resume string for visualizer
        /// <summary>
        /// at last one string has to be number this string is ment for combobox where ! is sign for automatic number setting
        /// </summary>
        private void createresumedata()
        {
            // Row 0 holds channel, station address, window title and the source number 13. Row 1
            // holds the 16 signal names, and row 2 is left empty.
            string[,] bufferDataResume = new string[3, 16];
            bufferDataResume[0, 0] = channel.ToString();
            bufferDataResume[0, 1] = realadresamoduluFC010.ToString();
            bufferDataResume[0, 2] = this.Text;//soupiska source
            bufferDataResume[0, 3] = "13";  // cislo zdroje
            bufferDataResume[1, 0] = "DI1"; //  popis
            bufferDataResume[1, 1] = "DI2"; //  popis
            bufferDataResume[1, 2] = "OUTHEAT"; //  popis
            bufferDataResume[1, 3] = "OUTCOOL"; //  popis
            bufferDataResume[1, 4] = "OUTFAN1"; //  popis
            bufferDataResume[1, 5] = "OUTFAN2"; //  popis
            bufferDataResume[1, 6] = "OUTFAN3"; //  popis
            bufferDataResume[1, 7] = "PIDOUTHEAT"; //  popis
            bufferDataResume[1, 8] = "PIDOUTCOOL"; //  popis
            bufferDataResume[1, 9] = "FANSPEED"; //  popis
            bufferDataResume[1, 10] = "UCCOMSTATE"; //  popis
            bufferDataResume[1, 11] = "ACTUALTEMP"; //  popis
            bufferDataResume[1, 12] = "ACTUALOUTTEMP"; //  popis
            bufferDataResume[1, 13] = "AO1"; //  popis
            bufferDataResume[1, 14] = "A02"; //  popis 
            bufferDataResume[1, 15] = "A03"; //  popis 
            // The array is added to the list in FormMain.FormResume.
            FormMain.FormResume.Add(bufferDataResume);
        }
        #endregion

        #region Main menu
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new graph window.
            FormGraph frmgraph = new FormGraph();
            frmgraph.Show();
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Create and open (below) build the same register list form and differ only in the
            // last argument, false here and true there.
            FormRegisterList RegList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            RegList.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList RegList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            RegList.Show();
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does the same as F5.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }
        #endregion

    }
}
