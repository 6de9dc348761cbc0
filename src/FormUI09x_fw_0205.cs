/*
 * Provides a Windows Forms window that reads and writes the Modbus holding registers of one device
 * at a given station address, over a serial or TCP channel chosen in the constructor. Every
 * register access goes through the shared mStatus and mStatusItem fields.
 * CreateAndRegisterVariables or CreateAndRegisterVariables100 builds and registers a fresh
 * variable, and the caller then updates or writes mStatusItem, so these fields hold only the most
 * recently registered register. On load the form takes the station address, reads serial number,
 * firmware, model code, address and baud rate, and adapts the visible controls to the model. Edits
 * are written as read-modify-write of a byte or a whole register, and writealltoeeprom asks the
 * device to persist them, with retries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices; 


using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


namespace Caldelio
{
    public partial class FormUI09x_fw_0205 : System.Windows.Forms.Form
    {

        //-------- start source --------
        int statusLSB = 2;
        /// <summary>
        /// Register numbers of the device's settings. Several names share one number, so one
        /// register can hold more than one setting: statusLSB and statusMSB are both 2, relay and
        /// latchenable are both 6, and setpresencemode and setdaynightmode are both 19.
        /// SetRelayValue reads and writes the register given by relay.
        /// </summary>
        int statusMSB = 2;
        int serialportsettings = 4;
        int relay = 6;
        int latchenable = 6;     
        int settemp = 10;
        int setdaytemp = 11;
        int setnighttemp = 12;
        int setoutsidetemp = 13;
        int setdhwtemp = 14;
        int setheatingcurve = 15;
        int setrh = 17;
        int setpresencemode = 19;
        int setdaynightmode = 19;
        int setfanmode = 20;
        int settings = 22;
        int latchstate = 23;
        int relaystate = 24;
        int relaystartenable = 25;
        int relaystart = 25;
        int mintemp = 26;
        int maxtemp = 27;
        int minoutsidetemp = 28;
        int maxoutsidetemp = 29;
        int mindhwtemp = 30;
        int maxdhwtemp = 31;
        int corrtemp = 32;
        int minrh = 33;
        int maxrh = 34;
        int corrh = 35;
        int minremote0 = 36;
        int maxremote0 = 37;
        int minremote1 = 38;
        int maxremote1 = 39;
        int minremote2 = 40;
        int maxremote2 = 41;
        int minremote3 = 42;
        int maxremote3 = 43;
        int minremote4 = 44;
        int maxremote4 = 45;
        int decplaces1 = 48;
        int decplaces2 = 49;
        int decplaces3 = 50;
        int decplaces4 = 51;
        int decplaces5 = 52;
        int decplaces6 = 53;
        int decplaces7 = 54;
        int step1 = 56;
        int step2 = 57;
        int step3 = 58;
        int step4 = 59;
        int mbtimeout = 60;
        int showmode = 61;
        int showtime = 62;
        int editreturntime = 62;
        int instantedit = 63;
        int quckeditmodenumber = 63;
        int longpushtime = 64;
        int allowedoperationmodes = 65;
        int presencemodeeditmask = 66;
        int daynightmodeeditmask = 66;
        int fanmodeeditmask = 67;
        int remotelocalsymbols0 = 70;
        int remotelocalsymbols1 = 71;
        int remotelocalsymbols2 = 72;
        int displaysymbols0 = 73;
        int displaysymbols1 = 74;
        int displaysymbols2 = 75;
        int remote0 = 80;
        int remote0symbols0 = 81;
        int remote0symbols1 = 82;
        int remote0symbols2 = 83;
        int remote1 = 84;
        int remote1symbols0 = 85;
        int remote1symbols1 = 86;
        int remote1symbols2 = 87;
        int remote2 = 88;
        int remote2symbols0 = 89;
        int remote2symbols1 = 90;
        int remote2symbols2 = 91;
        int remote3 = 92;
        int remote3symbols0 = 93;
        int remote3symbols1 = 94;
        int remote3symbols2 = 95;
        int remote4 = 96;
        int remote4symbols0 = 97;
        int remote4symbols1 = 98;
        int remote4symbols2 = 99;
        //-------- end source --------
        
        
		private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int>(){205};

        private System.ComponentModel.IContainer components = null;
        
		#region Constructors
        /// <summary>
        /// The constructor of the form.
        /// </summary>
        public FormUI09x_fw_0205(FormTransferChannel frmTransfer)
        {
            // channel must be set before CreateAndOpenChannelAndDriver, which indexes
            // FormMain.COMCHANNEL with it. InitializeComponent must also run first, because that
            // method disables webSettingsToolStripMenuItem on a serial channel.
            channel = FormTransferChannel.kanal; //kanál komunikace
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
        #endregion
        //--------------------START FUNCTIONS--------------------


        //------- start source - write to register -------
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // Read-modify-write of one holding register. It registers a one-register variable at
            // adress and reads the device value; if quality bit 2 is set it shows an error and
            // writes nothing. Otherwise the bits in mask are cleared and setvalue is ORed in as
            // given, so any bits of setvalue outside mask are set too. Example: register 0x0D05,
            // mask 255 and setvalue 12 give 0x0D00 | 0x000C = 0x0D0C. The shared longvalue and
            // attributes fields carry the intermediate values.
            CreateAndRegisterVariables(adress); 
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
            if ((Convert.ToInt64(attributes.Quality) & 2) == 2 )
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);                  
            }
            else
            {
                // Clearing ~mask touches only the field being changed; the other bits keep the
                // value just read from the device.
                longvalue = longvalue & (~mask);
                longvalue = longvalue | setvalue;
                mStatus.SetInt64Value(ValueSelection.EdittedValue, longvalue, attributes, ValueTransformation.Scaled);
                mDriver.WriteItem(mStatusItem); 
            }
        }
        /// <summary>
        /// Toggles the bits in mask within the register numbered by relay. If any masked bit is
        /// currently 1, all masked bits are cleared; otherwise all of them are set. Example: value
        /// 0b0101 with mask 0b0100 gives 0b0001, and mask 0b0110 on the same value also gives
        /// 0b0001, because one masked bit was set. The lock on this is the same one SetValue and
        /// SetValuetoeeprom take.
        /// </summary>
        private void SetRelayValue(long mask)
        { 
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(relay); 
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            long value = mStatus.GetInt64(ValueSelection.DeviceValue, out valueattributes, ValueTransformation.Scaled);
            if ((value & mask)>0)
            { value &= (~mask); }
            else
            { value = value | mask; } 
            // The toggled value is written only if quality bit 2 of the read was clear, so a value
            // computed from a failed read is not sent.
            if ((Convert.ToInt64(valueattributes.Quality) & 2) != 2)
            {
                mStatus.SetInt64Value(ValueSelection.EdittedValue, value, valueattributes, ValueTransformation.Scaled); 
                mDriver.WriteItem(mStatusItem); 
            }
            System.Threading.Monitor.Exit(this);
        }
        /// <summary>
        /// Overwrites the whole register registr with hodnota. The device value is read first
        /// because SetInt64Value needs the valueattributes it returns; the value itself is replaced
        /// at once. The try/finally releases the lock even if the driver throws.
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            long value = mStatus.GetInt64(ValueSelection.DeviceValue, out valueattributes, ValueTransformation.Scaled);
            value =hodnota;
            mStatus.SetInt64Value(ValueSelection.EdittedValue, value, valueattributes, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem); 
            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Sets bit 0 of register 2 through SetMaskValue (the same flag writealltoeeprom sets),
        /// then reads register registr and writes the value it read straight back unchanged.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            System.Threading.Monitor.Enter(this);
            shortvalue = 1;
            SetMaskValue((byte)1, (byte)1, 2);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            long value = mStatus.GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
            mStatus.SetInt64Value(ValueSelection.EdittedValue, value, attributes, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);

        }
        /// <summary>
        /// Validates a text box and writes it into register reg - 1. The text is parsed as a double
        /// and must lie in [min, max]; Convert.ToInt64 then rounds it to the nearest integer, with
        /// halves going to even. pos picks the field: "MSB" shifts the value into bits 8–15 under
        /// mask 0xFF00, "LSB" uses bits 0–7 under mask 0xFF, and any other string writes all 16
        /// bits. Example: text "21" with pos "MSB" gives 21 &lt;&lt; 8 = 5376 (0x1500). On success
        /// lastvalue takes the text; otherwise a range message appears and the text reverts to
        /// lastvalue.
        /// </summary>
        void SetValueFromControl(TextBox control, int reg,string pos,int min,int max)
        {
            try
            {
                // A parse failure, and any exception thrown inside SetMaskValue, ends in the catch
                // below with the same range message and revert.
                double value = Convert.ToDouble(control.Text);
                if ((value >= min) && (value <= max))
                {
                    if (pos == "MSB")
                    {
                        shortvalue = (ushort)(Convert.ToInt64(value) << 8);
                        SetMaskValue(65280, shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        shortvalue = (ushort)Convert.ToInt64(value);
                        SetMaskValue(255, shortvalue, reg - 1);
                    }
                    else
                    {
                        shortvalue = (ushort)Convert.ToInt64(value);
                        SetMaskValue(65535, shortvalue, reg - 1);
                    }
                    lastvalue = control.Text;
                }
                else
                {
                    string message = "Only number (" + (min).ToString() + " -> " + (max).ToString() + ")";
                    string caption = "Only number (" + (min).ToString() + " -> " + (max).ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (" + (min).ToString() + " -> " + (max).ToString() + ")";
                string caption = "Only number (" + (min).ToString() + " -> " + (max).ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }
        }
        //------- end source - write to register -------

        /// <summary>
        /// Creates and opens the communication channel and driver.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {           
            // Picks the channel by the type string in FormMain.COMCHANNEL[channel, 0]. "Serial"
            // binds a new ModbusUpdateDriver to the serial channel with this index and disables
            // the web settings menu item. "TCP" and "TCPGate" both bind to the TCP channel with
            // the same index. The comparisons are exact, so any other string assigns no driver
            // here. Afterwards the maximum telegram duration is set from
            // FormTransferChannel.timeout, taken as milliseconds.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
                webSettingsToolStripMenuItem.Enabled = false;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            
            ((ModbusDriverParameters)(mDriver.DriverParameters)).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }


        /// <summary>
        /// Creates and registers variables for the communication.
        /// </summary>
        void CreateAndRegisterVariables(int registr) 
        { 
            // Builds one Int64 variable for holding register registr on station
            // realadresamoduluUI. It reads one register with function 03 and writes with function
            // 16 at the same address, and is registered alone with the driver. mStatus and
            // mStatusItem are replaced on every call, so a caller must update or write mStatusItem
            // before anything else calls this method or CreateAndRegisterVariables100.
            // Convert.ToByte throws if the station address is above 255 or negative.
            mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("", "", ValueAccess.Read, 0, System.Guid.Empty); 

            ModbusHWAddress mHWAddress = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress(); 
            mHWAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
            mHWAddress.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.Holding; 
            mHWAddress.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters; 
            mHWAddress.ReadStartingAddress = registr; 
            mHWAddress.ReadQuantityInputs = 1; 
            mHWAddress.WriteStartingAddress = registr; 
            mHWAddress.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.WriteMultipleRegisters; 
            ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)(mStatus)).CommunicationParameters = mHWAddress; 
            mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus); 
            ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList mUpdaterItemsList; 
            mUpdaterItemsList = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList(); 
            mUpdaterItemsList.Add(mStatusItem); 
            mDriver.RegisterData(mUpdaterItemsList);  
        } 
  
        /// <summary>
        /// Creates and registers a block of variables starting at the given address.
        /// </summary>
        void CreateAndRegisterVariables100(int startadress,int length)
        { 
            // Registers a read-only block of length consecutive holding registers starting at
            // startadress; no write address is set. Element i of m100Variables reads length - i
            // registers from startadress + i. mStatus gets the same address as element 0, and its
            // item is added to the list first. Callers update mStatusItem and then take the values
            // from m100Variables. Example: (213, 2) makes mStatus and element 0 read 2 registers
            // at 213, and element 1 read 1 register at 214. Length 0 registers an empty list and
            // leaves mStatus unchanged.
            int size = length; 
            m100Variables = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[size]; 
            UpdaterItemsList mUpdaterItemsList; 
            mUpdaterItemsList = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList(); 
            for (int i = 0; i < size;i++) 
            { 
                if (i == 0) 
                { 
                    mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0, System.Guid.Empty); 
                } 
                m100Variables[i] = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0, System.Guid.Empty); 

                ModbusHWAddress mHWAddress = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress(); 
                mHWAddress.StationNumber = Convert.ToByte(realadresamoduluUI);
                mHWAddress.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.Holding; 
                mHWAddress.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters; 
                mHWAddress.ReadStartingAddress = startadress+i; 
                mHWAddress.ReadQuantityInputs = size-i; 
                if (i == 0) 
                { 
                    ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)(mStatus)).CommunicationParameters = mHWAddress; 
                    mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus); 
                    mUpdaterItemsList.Add(mStatusItem); 
                } 
                ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)(m100Variables[i])).CommunicationParameters = mHWAddress; 
                UpdaterItem mStatus100Item = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(m100Variables[i]); 

                mUpdaterItemsList.Add(mStatus100Item); 
            } 
            mDriver.RegisterData(mUpdaterItemsList);    
        }

        //---- reading form UI9x ----- 
        /// <summary>
        /// Read the application settings.
        /// </summary>
        void readsettings()
        {
            // Refreshes every header field from the device, with allowwrite false for the whole
            // sequence and set back to true at the end. After the reads, the initialization group
            // box is disabled whenever the station address is above 1.
            allowwrite = false;

            readserial();
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();

            readnastaveni();
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }

            allowwrite = true;
        }

        /// <summary>
        /// Read the serial number of the device.
        /// </summary>
        void readserial()
        {
            // The serial number spans registers 213 (low word) and 214 (high word) and is
            // assembled as low + (high << 16). Example: 4660 and 2 give 2·65536 + 4660 = 135732.
            // No quality check is made on these reads.
            CreateAndRegisterVariables100(213, 2);
            mDriver.UpdateItem(mStatusItem);	
            long serialnumberlsb = m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
            long serialnumbermsb = m100Variables[1].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
            long serialnumber = serialnumberlsb + (serialnumbermsb << 16);
            PictureSerialNumber.Text = " "+Convert.ToString(serialnumber);
        }

        /// <summary>
        /// Read firmware.
        /// </summary>
        void readfirmware()
        {
            // Register 1 holds the firmware number. If quality bit 2 of the read is set, the box
            // shows a read error on red and the method returns before the version check.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
            if ((Convert.ToInt64(attributes.Quality) & 2) == 2)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // fwlist holds the firmware numbers this form supports, here only 205. Any other
            // number still gets displayed but is marked red with a warning. The display gives
            // decimal and hex, e.g. 205 becomes "205 (CD)".
            if (fwlist.Contains(firmware))
            {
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
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";
        }

        /// <summary>
        /// Read the device.
        /// </summary>
        void readmodule()
        {
            // Register 0 holds the model code. Each known code sets the window title and model
            // label, with the station address in parentheses, and removes or hides the tabs and
            // panels for that model. An unknown code only shows the value in decimal and hex on
            // red. Example: 0x997 (2455) removes the humidity tab, hides the DO3 panel and shows
            // the knob settings group. The shared longvalue field keeps the code afterwards.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
            TbModulHexa.Text = Convert.ToString(longvalue) + "(" + string.Format("{0:X}", longvalue) + ")";
            if (longvalue == 0x900)
            {
                tabControl1.TabPages.Remove(TPHumidity);
                this.Text = "UI010BL (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI010BL";
                GbCO2.Hide();
                // The count check keeps RemoveAt from throwing when fewer than 13 pages remain.
                if (tabControl1.TabPages.Count > 12) { tabControl1.TabPages.RemoveAt(12); }
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DO3.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else if (longvalue == 0x997)
            {
                tabControl1.TabPages.Remove(TPHumidity);
                Panel_DO3.Hide();
                this.Text = "UI 901BL (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI 901BL";
                GbKnobSettings.Show();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else if (longvalue == 0x998)
            {
                tabControl1.TabPages.Remove(TPHumidity);
                this.Text = "UI 903BL (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI 903BL";
                Panel_DO3.Hide();
                Panel_PushButton.Hide();
                GbKnobSettings.Hide();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else if (longvalue == 0x999)
            {
                tabControl1.TabPages.Remove(TPHumidity);
                this.Text = "UI 905BL (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI 905BL";
                Panel_DO3.Hide();
                GboxDO.Hide();
                GboxDI.Hide();
                tabControl1.TabPages.Remove(TPDigital);
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                GbKnobSettings.Hide();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else if (longvalue == 0x297)
            {
                tabControl1.TabPages.Remove(TPBacklight);
                this.Text = "UI901 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI901";
                Panel_DO3.Hide();
                TbModulHexa.BackColor = SystemColors.Control;
            }           
            else if (longvalue == 0x298)
            {
                tabControl1.TabPages.Remove(TPBacklight);
                this.Text = "UI903 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI903";
                Panel_DO3.Hide();
                Panel_PushButton.Hide();
                PanelLatchPUSH.Hide();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else if (longvalue == 0x299)
            {
                tabControl1.TabPages.Remove(TPBacklight);
                this.Text = "UI905 (" + Convert.ToString(realadresamoduluUI) + ")";
                LbModul.Text = "UI905";
                Panel_DO3.Hide();
                Panel_PushButton.Hide();
                PanelLatchPUSH.Hide();
                GboxDO.Hide();
                GboxDI.Hide();                
                tabControl1.TabPages.Remove(TPDigital);
                Panel_DO1.Hide();
                Panel_DO2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Read the address of the module.
        /// </summary>
        void readaddress()
        {
            // Dynamic ID Adresa       -------> z registru 2
            CreateAndRegisterVariables100(2, 2);
            // Registers 2 and 3 are read together. The module address is the low byte of register
            // 3, and bit 8 (value 256) of register 2 marks INIT mode, shown in yellow. Otherwise
            // the box turns red when the address read differs from realadresamoduluUI, the station
            // this form talks to. Example: register 3 = 0x0D05 gives address 5. The value is also
            // copied into CbNewAddress as the starting point for edits.
            mDriver.UpdateItem(mStatusItem);
            long statuslsb = m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
            long statusmsb = m100Variables[1].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
            readadresamoduluUI = Convert.ToInt32(statusmsb & (long)255);
            if ((statuslsb & (long)256) > 0)// INIT
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = SystemColors.Control;
                if (readadresamoduluUI != realadresamoduluUI) { TbAddress.BackColor = Color.Red; }
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }

        /// <summary>
        /// Read the baudrate settings.
        /// </summary>
        void readbaudrate()
        {
            // Comm.setings      -------> z registru 3
            CreateAndRegisterVariables100(3, 1);
            // The high byte of register 3 is a baud rate code; codes 10 to 17 map to 1200 through
            // 115200. Example: 0x0D05 → (0x0D05 & 0xFF00) >> 8 = 13 → 9600. Any other code leaves
            // the text as it was and colors the box red. The background is reset to Window first,
            // so a red mark from an earlier read is cleared.
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else  CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Read the mode settings.
        /// </summary>
        void readusermode()
        {
            // Sizes the form and shows or hides controls by FormMain.programuser. "lite" gives
            // 310×465 with the baud rate, initialization group, size buttons and tab control
            // hidden. "service" shows all of them at 760×590. "user" shows everything except the
            // initialization group at 760×465. Any other value changes nothing. On load it runs
            // twice: once directly and again inside readsettings.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 465);

                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;               
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                tabControl1.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(760, 590);

                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                tabControl1.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(760, 465);

                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                tabControl1.Visible = true;
            }
        }

        /// <summary>
        /// Read the applications settings.
        /// </summary>
        void readnastaveni()
        {
            // Nastaveni TP
            readTPTemperature();
        }

        //---- writing on UI9x ---- 
        /// <summary>
        /// Write all to eeprom.
        /// </summary>
        void writealltoeeprom()
        {
            // Asks the device to save its settings to EEPROM, with up to three attempts. The
            // reading timer is stopped during the attempts and restarted at the end. DoEvents lets
            // the button text repaint before the blocking sleeps. Each attempt sets bit 0 of
            // register 2, waits FormTransferChannel.timeout milliseconds, reads register 2 and
            // waits again; bit 9 (value 512) set means success. Thread.Sleep blocks the UI thread:
            // with a 500 ms timeout a failed attempt takes 1.5 s, and three failures take 4.5 s.
            ReadingTimer.Enabled = false;
            BtWriteAllToEeprom.Text = "Writing...";
            System.Windows.Forms.Application.DoEvents();
            for (int i = 0; i < 3; i++){
                // set the flag for writing all to EEPROM
                SetMaskValue((byte)1, (byte)1, 2);
                System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                // read register 2
                CreateAndRegisterVariables100(2,1);
                mDriver.UpdateItem(mStatusItem);
                System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                longvalue = m100Variables[0].GetInt64(ValueSelection.DeviceValue, out attributes, ValueTransformation.Scaled);
                // On success, register 3 is written back with mask 0 and value 0, which rewrites
                // its current content unchanged, before the finish message. The break skips any
                // remaining attempts.
                if ((longvalue & (long)512)>0)
                {
                    // write back register 3
                    SetMaskValue((byte)0, (byte)0, 3);
                    System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);                    
                    break;
                }
                System.Threading.Thread.Sleep(FormTransferChannel.timeout);
                // Reached only when the third attempt also did not see bit 9, since success breaks
                // out earlier.
                if (i == 2) { 
                    string message = "Cannot write to EEPROM!";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons); 
                }
            }
            BtWriteAllToEeprom.Text = "Write all to eeprom";
            System.Windows.Forms.Application.DoEvents();
            ReadingTimer.Enabled = true;

        }

        #region FormEvents

        /// <summary>
        /// The form load event.
        /// </summary>
        private void FormUI09x_Load(object sender, EventArgs e)
        {
            // realadresamoduluUI must be set before any read: every variable uses it as the Modbus
            // station number, and readaddress compares against it. The reading timer starts only
            // after the initial reads.
            realadresamoduluUI = FormTransferChannel.adress;
            readusermode();
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// The form close event.
        /// </summary>
        private void FormUI09x_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Passes the station address to frmTransfer.BlockRemove, and to Remove on a new Popis
            // together with the channel, then stops the reading timer.
            frmTransfer.BlockRemove(realadresamoduluUI);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluUI);
            ReadingTimer.Enabled = false;
        }

        /// <summary>
        /// The form activate event.
        /// </summary>
        private void FormUI09x_Activated(object sender, System.EventArgs e)
        {
            // When the form is activated while minimized, pending window messages are processed at
            // once.
            if (WindowState == FormWindowState.Minimized)
                Application.DoEvents();
        }

        /// <summary>
        /// The form key down event.
        /// </summary>
        private void FormUI09x_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F5 rereads all settings and then calls the tab-change handler as if the tab had
            // changed. F8 starts the EEPROM write. F1 opens modcomtool.chm from the application
            // folder at topic id "400".
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");                             
            }
        }

        #endregion 
        //----- CombobBox new address
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Remembers the text on entry, so invalid input can be reverted to it.
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// On Return, accepts addresses 1 to 255 and writes them into the low byte of register 3,
        /// keeping the baud rate code in the high byte. The XOR acts as OR here, because a value
        /// cannot be both above 255 and at most 0. Text that is not a number, or is outside the
        /// Int16 range, throws and is reverted to lastvalue. Example: 12 on register 0x0D05 gives
        /// 0x0D0C; the EEPROM message says a reboot applies the new address.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(255, newaddress, 3);
                        lastvalue = CbNewAddress.Text; 
                    }
                }
                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;    
                }
            }
        }

        /// <summary>
        /// Runs the same check and low-byte write as on Return when focus leaves the box, so a
        /// typed address is sent without pressing Return. An unchanged valid address is written
        /// again as well.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, newaddress, 3);
                    lastvalue = CbNewAddress.Text; 
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and low-byte write of register 3 as the Return handler, for a
        /// value picked from the list.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, newaddress, 3);
                    lastvalue = CbNewAddress.Text; 
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
    }//class
}//namespace
