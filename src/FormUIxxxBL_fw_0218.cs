/*
 * A form that reads and writes holding registers of one Modbus controller module, using a
 * ModbusUpdateDriver bound to the channel chosen in FormTransferChannel. Every register access
 * first calls CreateAndRegisterVariables or CreateAndRegisterVariables100. These build new
 * communication variables into the shared fields mStatus, mStatusItem and m100Variables and
 * register them with the driver. UpdateItem then reads from the device and WriteItem writes to it.
 * readsettings fills the form from the device in a fixed order, and showcontrol shows or hides
 * panels and tab pages by module id. The constructor must open the driver before any of these
 * helpers run, because they all use mDriver.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using System.Collections.Generic;

    public partial class FormUIxxxBL_fw_0218 : Form
    {
        /// <summary>
        /// Holding register numbers handed to the register helpers. Fields with equal numbers (for
        /// example statusLSB and statusMSB) address one register and differ only in the byte mask
        /// used when writing. SetValueFromControl writes to the number minus one, while
        /// SetRelayValue and SetValue use the number as given.
        /// </summary>
        private int statusLSB = 2;
        private int statusMSB = 2;
        private int serialportsettings = 4;
        private int relay = 6;
        private int latchenable = 6;
        private int settemp = 10;
        private int setdaytemp = 11;
        private int setnighttemp = 12;
        private int setoutsidetemp = 13;
        private int setdhwtemp = 14;
        private int setheatingcurve = 15;
        private int setrh = 17;
        private int setpresencemode = 19;
        private int setdaynightmode = 19;   //same reg as presence..
        private int setfanmode = 20;
        private int settings = 22;
        private int latchstate = 23;
        private int relaystate = 24;
        private int relaystartenable = 25;
        private int mintemp = 26;
        private int maxtemp = 27;
        private int minoutsidetemp = 28;
        private int maxoutsidetemp = 29;
        private int mindhwtemp = 30;
        private int maxdhwtemp = 31;
        private int corrtemp = 32;
        private int minrh = 33;
        private int maxrh = 34;
        private int corrh = 35;
        private int minremote0 = 36;
        private int maxremote0 = 37;
        private int minremote1 = 38;
        private int maxremote1 = 39;
        private int minremote2 = 40;
        private int maxremote2 = 41;
        private int minremote3 = 42;
        private int maxremote3 = 43;
        private int minremote4 = 44;
        private int maxremote4 = 45;

        /// <summary>
        /// Seven consecutive registers, 48 through 54, one per field.
        /// </summary>
        private int decplaces1 = 48;
        private int decplaces2 = 49;
        private int decplaces3 = 50;
        private int decplaces4 = 51;
        private int decplaces5 = 52;
        private int decplaces6 = 53;
        private int decplaces7 = 54;
        private int step1 = 56;
        private int step2 = 57;
        private int step3 = 58;
        private int step4 = 59;
        private int mbtimeout = 60;
        private int showmode = 61;
        private int showtime = 62;  // same reg as editreturntime
        private int editreturntime = 62;
        private int instantedit = 63;  // same reg as quickedit...
        private int quckeditmodenumber = 63;
        private int longpushtime = 64;
        private int allowedoperationmodes = 65;
        private int presencemodeeditmask = 66;   
        private int daynightmodeeditmask = 66;   //same reg as presence
        private int fanmodeeditmask = 67;
        private int remotelocalsymbols0 = 70;
        private int remotelocalsymbols1 = 71;
        private int remotelocalsymbols2 = 72;
        private int displaysymbols0 = 73;
        private int displaysymbols1 = 74;
        private int displaysymbols2 = 75;

        /// <summary>
        /// Registers 76 to 79. Fields that share 77 or 78 name the two bytes of one register.
        /// </summary>
        private int rtcsekundy = 76;
        private int rtchodiny = 77;
        private int rtcden = 77;  // den v tydnu = MSB
        private int rtcdatum = 78;
        private int rtcmesic = 78;
        private int rtcrok = 79;

        /// <summary>
        /// Each remote block takes four registers: the value register at 80 + 4 × index, then three
        /// symbol registers. For example remote3 = 80 + 12 = 92, and its symbols are 93 to 95.
        /// </summary>
        private int remote0 = 80;
        private int remote0symbols0 = 81;
        private int remote0symbols1 = 82;
        private int remote0symbols2 = 83;

        private int remote1 = 84;
        private int remote1symbols0 = 85;
        private int remote1symbols1 = 86;
        private int remote1symbols2 = 87;

        private int remote2 = 88;
        private int remote2symbols0 = 89;
        private int remote2symbols1 = 90;
        private int remote2symbols2 = 91;

        private int remote3 = 92;
        private int remote3symbols0 = 93;
        private int remote3symbols1 = 94;
        private int remote3symbols2 = 95;

        private int remote4 = 96;
        private int remote4symbols0 = 97;
        private int remote4symbols1 = 98;
        private int remote4symbols2 = 99;

        /// <summary>
        /// These registers lie well above the 76 to 99 block and are kept as separate fields.
        /// </summary>
        private int extcorrtemp = 217;
        private int showmode2 = 218;
        
        private int pirsensoractivestatus = 220;
        private int pirsensordelay = 221;
        

        //hard supported firmwares define in list
        List<int> fwlist = new List<int> { 218 };

        //this list is for defining modules that are supported
        List<long> idlist = new List<long> {0x275,0x272,0x271,0x201,0x200,
            0x900,0x901,0x902,0x920,0x951,0x900,0x952,0x955,0x997,0x998,0x999,
            0x296,0x297,0x298,0x299,0x29A,0x905,0x203,0x903,0x204,0x206,0x205,0x202,0x220,0x251,0x252,0x255,
            0xF02B,0xF02C,0xF02D,0xF02E,0xF02F,0xF030,0xF032,0xF033,0xF034,0xF035,0xF02A,0x207,0x907,0x208,
            0x209,0x909,0x20A};
        /// <summary>
        /// Designer component container.
        /// </summary>
        private IContainer components = null;

        public FormUIxxxBL_fw_0218(FormTransferChannel frmTransfer)
        {
            // The channel index is taken from the static FormTransferChannel.kanal before anything
            // else, because CreateAndOpenChannelAndDriver indexes the channel tables with it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            // Runs after InitializeComponent because the serial branch disables
            // webSettingsToolStripMenuItem, which must already exist.
            this.CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one register: clear the bits in mask, then OR in setvalue. Example:
        /// device value 0x1234, mask 0xFF00, setvalue 0x0500 gives 0x0034 and then 0x0534. setvalue
        /// is not masked, so any bits it has outside mask are set as well. This method takes no
        /// lock itself; callers that hold Monitor on this may call it, since Monitor is re-entrant.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.longvalue = 0L;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
            // When bit value 2 of the read quality is set, the read is treated as failed: a
            // message is shown and nothing is written, so stale data is never merged into the
            // register.
            if ((((int)this.attributes.Quality) & 2) == 2)
            {
                string text = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
            else
            {
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ValueSelection.ToDevice, this.longvalue, this.attributes, ValueTransformation.Raw);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }
        
        /// <summary>
        /// Toggles the bits of mask in the relay register under a lock on this form. If any bit of
        /// mask is set, all mask bits are cleared; otherwise all of them are set. Example: value
        /// 0b0101, mask 0b0100 gives 0b0001.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(relay); 
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long value = this.mStatus.GetInt64(ValueSelection.FromDevice, out attributes, ValueTransformation.Raw);
            if ((value & mask) > 0L)
            {
                value &= ~mask;
            }
            else
            {
                value |= mask;
            }
            // The toggled value is written only when the read quality does not carry bit value 2.
            if ((((int)attributes.Quality) & 2) != 2)
            {
                this.mStatus.SetInt64Value(ValueSelection.ToDevice, value, attributes, ValueTransformation.Raw);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }
        
        /// <summary>
        /// Writes hodnota to registr under the lock. The preceding read only refreshes attributes,
        /// which are then passed with the new value; the value read is discarded, and the write is
        /// sent whatever quality the read reported.
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long log = this.mStatus.GetInt64(ValueSelection.FromDevice, out attributes, ValueTransformation.Raw);
            log = hodnota;  //  nejsexy reseni...
            this.mStatus.SetInt64Value(ValueSelection.ToDevice, log, attributes, ValueTransformation.Raw);
            this.mDriver.WriteItem(this.mStatusItem);
            System.Threading.Monitor.Exit(this);
        }

        //Write all data to EEPROM
        private void SetValuetoeeprom(int registr)
        {
            // Sets bit 0 of register 2 through SetMaskValue, which shows its own error on a failed
            // read. Then, if the read of registr succeeds, writes that register back with the
            // value just read. The Monitor lock is held across both steps.
            System.Threading.Monitor.Enter(this);
            this.shortvalue = 1;
            SetMaskValue(0x0001, 0x0001, 2);
            CreateAndRegisterVariables(registr);
            this.mDriver.UpdateItem(this.mStatusItem);
            long log = this.mStatus.GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
            if ((((int)this.attributes.Quality) & 2) != 2)
            {
                this.mStatus.SetInt64Value(ValueSelection.ToDevice, log, this.attributes, ValueTransformation.Raw);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Parses the text box as a double (current culture), range-checks it against min and max
        /// inclusive, and writes it to register reg - 1 in the byte chosen by pos. Example: "25"
        /// with pos "MSB" and reg 21 gives 25 &lt;&lt; 8 = 0x1900 under mask 0xFF00 in register 20.
        /// Convert.ToInt64 rounds to the nearest even integer, so 22.5 becomes 22. On success the
        /// text is kept in lastvalue. On a range or any other failure a message is shown and the
        /// box reverts to lastvalue.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double val = Convert.ToDouble(control.Text);
                if ((val >= min) && (val <= max))
                {
                    // Any pos other than "MSB" or "LSB" writes the whole 16-bit register with mask
                    // 0xFFFF.
                    if (pos == "MSB")
                    {
                        this.shortvalue = (ushort)(Convert.ToInt64(val) << 8);
                        this.SetMaskValue(0xFF00, this.shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        this.shortvalue = (ushort)Convert.ToInt64(val);
                        this.SetMaskValue(0xFF, this.shortvalue, reg - 1);
                    }
                    else
                    {
                        this.shortvalue = (ushort)Convert.ToInt64(val);
                        this.SetMaskValue(0xFFFF, this.shortvalue, reg - 1);
                    }
                    this.lastvalue = control.Text;
                }
                else
                {
                    string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    control.Text = this.lastvalue;
                }

            }
            catch (Exception)
            {
                string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                control.Text = this.lastvalue;

            }


        }

        /// <summary>
        /// Chooses the channel table from the string in FormMain.COMCHANNEL[channel, 0]. "Serial"
        /// uses mSerialChannel and disables the web settings menu item; "TCP" and "TCPGate" both
        /// use mTCPChannel. Every branch creates a fresh ModbusUpdateDriver and initialises it with
        /// null.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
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
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        //Create and register Variables for controller
        private void CreateAndRegisterVariables(int registr)
        {
            // Replaces mStatus and mStatusItem on every call, so only the most recently registered
            // register can be read or written through them. The station number comes from
            // realadresamoduluUI; Convert.ToByte throws OverflowException outside 0 to 255. Reads
            // use one UInt16 holding register, and writes use WriteMultipleRegisters at the same
            // register.
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0L, Guid.Empty);
            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = Convert.ToByte(this.realadresamoduluUI);  //modul address
            address.AnalogType = AnalogType.UInt16;
            address.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
            address.ReadStartingAddress = registr;
            address.ReadQuantityInputs = 1;		 // U16 value
            address.WriteStartingAddress = registr;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = address;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            UpdaterItemsList list = new UpdaterItemsList();
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);


        }

        
        //Create100 and register Variables for controller
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Builds length variables for consecutive registers starting at startadress. Variable
            // i reads from startadress + i with quantity length - i. Example: 0xD5 with length 2
            // gives 0xD5 with quantity 2 and 0xD6 with quantity 1. Element 0's address is also
            // given to a new mStatus, so callers update only mStatusItem and then read the
            // m100Variables entries. No write address is set, so these variables serve reads.
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);

                }

                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);


                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(this.realadresamoduluUI);  //modul address
                address.AnalogType = AnalogType.UInt16;
                address.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                address.ReadStartingAddress = startadress + i;
                address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = address;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    list.Add(this.mStatusItem);


                }
                this.m100Variables[i].CommunicationParameters = address;	 
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                list.Add(item);


            }
            this.mDriver.RegisterData(list);

        }

        //read all settings from controller
        private void readsettings()
        {
            // allowwrite stays false for the whole read pass and is set true only at the end. The
            // calls run in order: readaddress stores readadresamoduluUI, which readaddress itself
            // compares with realadresamoduluUI.
            this.allowwrite = false;
            readserial();       //read serial number
            readfirmware();     //read firmware version
            readmodule();       //type and product number of module
            readaddress();      //read address of module
            readbaudrate();     //read baudrate of module
            readusermode();     //show items on form by user mode
            readnastaveni();    //read all settings of module
            // Only station addresses 0 and 1 leave the initialization group enabled. This sets
            // Enabled, independently of the Visible flag that readusermode sets.
            if (realadresamoduluUI > 1)
                GbInitialization.Enabled = false;
            
            this.allowwrite = true;

        }

        //Read serial number
        private void readserial()
        {
            // Registers 0xD5 and 0xD6 form one 32-bit serial number. The first register supplies
            // the low 16 bits despite its variable name. Example: 0x0001 and 0x0002 give 1 + (2 <<
            // 16) = 131073.
            this.CreateAndRegisterVariables100(0xD5, 2);
            this.mDriver.UpdateItem(this.mStatusItem);          
            long serMSB = this.m100Variables[0].GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
            long serLSB = this.m100Variables[1].GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
            PictureSerialNumber.Text = " " + Convert.ToString(serMSB + (serLSB << 16));
        }
  
        //Read version of firmware
        private void readfirmware()
        {
            // Register 1 holds the firmware number. A quality with bit value 2 shows a read error
            // and returns before the support check.
            this.CreateAndRegisterVariables100(1, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            int firmware = (int)this.m100Variables[0].GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
            if ((((int)this.attributes.Quality) & 2) == 2)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            // Support is a plain membership test against fwlist. The box then shows decimal and
            // hex, so 218 displays as "218 (DA)".
            if (fwlist.Contains(firmware))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string text = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");

            }

            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = (Convert.ToString(firmware) + " (" + String.Format("{0:X}", firmware) + ")");
        }

        //Read module ID
        private void readmodule()
        {
            // Register 0 holds the module id. showcontrol runs for every id, including unsupported
            // ones, and the idlist test afterwards only recolours the box and sets its tooltip.
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            longvalue = this.m100Variables[0].GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
            TbModulHexa.Text = (Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")");
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = System.Drawing.SystemColors.Control;

            showcontrol((ushort)longvalue);
            //show suported controls by module id

            if (!idlist.Contains(longvalue))
            {
                TbModulHexa.Text = (Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")");
                TbModulHexa.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbModulHexa, "Module unsupported");
            }

        }

        /// <summary>
        /// Each array lists the module ids that have one feature group; duplicate entries have no
        /// effect on Contains. The blocks run in order and later ones can undo earlier ones. For
        /// example, the digital input else branch hides Panel_DO2 even when the DO2 block showed
        /// it, and hides GboxDI only if the push block did not need it. Example: id 0x900 is only
        /// in the push and BL arrays. It keeps GboxDI, hides Gbox_Digital, and removes the RTC, CO2
        /// and AI tab pages while keeping TPBL. This method never adds removed tab pages back.
        /// </summary>
        private void showcontrol(ushort id)
        {
            //Firmware 2.18
            UInt16[] arrayFwPush = { 0x900, 0x901, 0x902, 0x920, 0x997, 0x999, 0x905, 0x203, 0x903, 0x205, 0x905, 0x207, 0x907, 0x209, 0x909, 0xF02B, 0xF02C, 0xF02F, 0xF030, 0xF032, 0xF035 };
            ushort[] arrayFwRTC = { 0x202, 0x220, 0x252, 0x255, 0x955, 0x902, 0x920, 0x952, 0x955, 0xF02F, 0xF030, 0xF035, 0xF02A };
            ushort[] arrayFwDigitalOutput = { 0x902, 0x907, 0x920, 0x952, 0x955, 0x997, 0x998, 0x905, 0x203, 0x903, 0x204, 0x206, 0x207, 0x208, 0x205, 0x29A, 0x297, 0x298, 0x209, 0x909, 0x20A, 0x220, 0x202, 0x252, 0x255, 0xF02F, 0xF030, 0xF035, 0xF02A };
            ushort[] arrayFwDigitalDO = { 0x920, 0x955, 0x997, 0x998, 0x29A, 0x297, 0x298, 0x220, 0x255, 0xF030, 0xF035, 0xF02A };
            ushort[] arrayFwDigitalInput = { 0x902, 0x907, 0x920, 0x952, 0x955, 0x997, 0x998, 0x297, 0x298, 0x29A, 0x905, 0x203, 0x903, 0x204, 0x206, 0x205, 0x207, 0x208, 0x29A, 0x209, 0x909, 0x20A, 0x220, 0x202, 0x252, 0x255, 0xF02F, 0xF030, 0xF035, 0xF02A };
            ushort[] arrayFwCO2 = { 0x296, 0x297, 0x298, 0x29A, 0x299, 0x997, 0x998, 0x999, 0x905, 0x206, 0x205, 0x209, 0x909, 0x20A, 0xF032, 0xF033, 0xF034, 0xF035, 0xF02A };
            ushort[] arrayFwBL = { 0x900, 0x901, 0x902, 0x920, 0x951, 0x952, 0x955, 0x997, 0x998, 0x999, 0x905, 0x903, 0x907, 0x909 };
            ushort[] arrayFwAI = { 0x905, 0x907, 0x203, 0x903, 0x204, 0x206, 0x207, 0x205, 0x207, 0x208, 0x209, 0x907, 0x909, 0x20A };
            ushort[] arrayFwPIR = { 0x207, 0x208, 0x209, 0x907, 0x909, 0x20A };

            //PUSH
            if (arrayFwPush.Contains(id))
            {
                Panel_PushButton.Show();
                PanelLatchPUSH.Show();
                GbKnobSettings.Show();
                GboxDI.Show();
            }    
            else
            {
                Panel_PushButton.Hide();
                PanelLatchPUSH.Hide();
                GbKnobSettings.Hide();
                GboxDI.Hide();
            }
            //RTC            
            if (arrayFwRTC.Contains(id))
                GboxRTC.Show();
            else
            {
                GboxRTC.Hide();
                tabControl1.TabPages.Remove(TPTPG);
            }
            //DigitalOutput 1
            if (arrayFwDigitalOutput.Contains(id))
            {
                Panel_DO1.Show();
                PanelDO1.Show();
                Gb_Digital_DigitalOutputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                Panel_DO1.Hide();
                PanelDO1.Hide();
            }
            //DigitalOutput 2
            if (arrayFwDigitalDO.Contains(id))
            {
                Panel_DO2.Show();
                PanelDO2.Show();
                Gb_Digital_DigitalOutputs.Show();
                Gbox_Digital.Show();
            }
            else
            {
                Panel_DO2.Hide();
                PanelDO2.Hide();
            }
            //DIGITALINPUT2=>1
            if (arrayFwDigitalInput.Contains(id))
            {
                PanelLatchDI1.Show();
                PanelLatchDI2.Show();
                Panel_DI1.Show();
                Panel_DI2.Show();
                GboxDI.Show();
                Gbox_Digital.Show();
            }
            else
            {
                PanelLatchDI1.Hide();
                PanelLatchDI2.Hide();
                Panel_DI1.Hide();
                Panel_DI2.Hide();
                Panel_DO2.Hide();
                PanelDO2.Hide();
                if (!arrayFwPush.Contains(id))
                    GboxDI.Hide();
                Gbox_Digital.Hide();
            }
            //Co2 display
            if (!arrayFwCO2.Contains(id))
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
            }

            //bol
            if (!arrayFwBL.Contains(id))
            {
                tabControl1.TabPages.Remove(TPBL);
            }
            if (!arrayFwAI.Contains(id))
            {
                // Modules without analog inputs get the Pt1000 check box shown but unchecked, and
                // the AI group and tab are removed.
                ChbPt1000.Visible = true;
                GbAI.Hide();
                tabControl1.TabPages.Remove(TPAI);
                ChbPt1000.Checked = false;
            }
            //PIR
            if (arrayFwPIR.Contains(id))
            {
                Panel_PIR.Show();
                GbPIR.Show();
            }
            else
            {
                Panel_PIR.Hide();
                GbPIR.Hide();
            }

        }

        //Read modbus address
        private void readaddress()
        {
            // Reads registers 2 and 3. The module address is the low byte of register 3; bit
            // 0x0100 of register 2 marks the module as in INIT state, shown in yellow. Example:
            // register 3 = 0x0D05 gives address 5. Outside INIT, an address that differs from
            // realadresamoduluUI turns the box red.
            this.CreateAndRegisterVariables100(0x02, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long shortvalueMSB = this.m100Variables[0].GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
            long shortvalueLSB = this.m100Variables[1].GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
            readadresamoduluUI = Convert.ToInt32(shortvalueLSB & 0xFF);
            if ((shortvalueMSB & 0x0100) > 0L)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {

                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamoduluUI != realadresamoduluUI)
                    TbAddress.BackColor = System.Drawing.Color.Red;
            }
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);

        }

        //Read values of baud
        private void readbaudrate()
        {
            // The baud rate code is the high byte of register 3; codes 10 to 17 map to 1200
            // through 115200. Example: 0x0D05 gives code 13, which is "9600". Any other code
            // leaves the previous text and turns the box red.
            this.CreateAndRegisterVariables100(0x03, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = this.m100Variables[0].GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            
            if (br == 10)
                CbBaudrate.Text = "1200";
            else if (br == 11)
                CbBaudrate.Text = "2400";
            else if (br == 12)
                CbBaudrate.Text = "4800";
            else if (br == 13)
                CbBaudrate.Text = "9600";
            else if (br == 14)
                CbBaudrate.Text = "19200";
            else if (br == 15)
                CbBaudrate.Text = "38400";
            else if (br == 16)
                CbBaudrate.Text = "57600";
            else if (br == 17)
                CbBaudrate.Text = "115200";
            else
                CbBaudrate.BackColor = System.Drawing.Color.Red;

        }

        
        /// <summary>
        /// Lays out the form for FormMain.programuser. "lite" shrinks the form and hides the tab
        /// control, "service" shows everything, and "user" shows the tabs but hides initialization.
        /// Any other string leaves the layout unchanged.
        /// </summary>
        private void readusermode()
        {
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
        /// Settings reading consists only of readTPTemperature.
        /// </summary>
        private void readnastaveni()
        {
            readTPTemperature();
        }


        /// <summary>
        /// Write all variables to EEPROM
        /// </summary>
        private void writealltoeeprom()
        {
            //write bit.00 = writing all to eeprom
            ReadingTimer.Enabled = false;
            // ReadingTimer is stopped before this line and restarted at the end. DoEvents repaints
            // the button text before the blocking loop starts on the UI thread.
            BtWriteAllToEeprom.Text = "Writing...";
            Application.DoEvents();  
            bool written = false;
            // Up to three attempts. Each sets bit 0 of register 2, waits, reads register 2 back,
            // and checks bit 9 (value 512). A full failed pass sleeps nine times timeout; with a
            // 500 ms timeout that blocks about 4.5 s.
            for (int i = 0; i < 3; i++)
            {
               SetMaskValue(0x0001, 0x0001, 2); 
               Thread.Sleep(FormTransferChannel.timeout);
               CreateAndRegisterVariables100(0x02, 0x01);
               this.mDriver.UpdateItem(this.mStatusItem);
               Thread.Sleep(FormTransferChannel.timeout);
               longvalue = this.m100Variables[0].GetInt64(ValueSelection.FromDevice, out this.attributes, ValueTransformation.Raw);
               if ((longvalue & 512) > 0L)      //signal that all data are wrote to eepro
               {
                   // Mask 0 and value 0 leave the read value unchanged, so register 3 is written
                   // back exactly as read.
                   SetMaskValue(0x0000, 0x0000, 3);
                   Thread.Sleep(FormTransferChannel.timeout);
                   string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                   string caption = "Writing to EEPROM finished";
                   MessageBoxButtons buttons = MessageBoxButtons.OK;
                   DialogResult result = MessageBox.Show(text, caption, buttons);
                   written = true;
                   break;
               }
               Thread.Sleep(FormTransferChannel.timeout); 
            }
            // The failure message appears only after all three attempts pass without bit 9 being
            // seen.
            if (!written)
            {
                string text = "Cannot write to EEPROM!";
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
            BtWriteAllToEeprom.Text = "Write all to eeprom";
            Application.DoEvents();  
            ReadingTimer.Enabled = true;
        }

    }
}
