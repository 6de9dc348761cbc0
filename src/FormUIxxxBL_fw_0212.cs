/*
 * A Windows Forms dialog that reads and writes one Modbus device's holding registers through a
 * single update driver. The constructor takes the channel index from FormTransferChannel.kanal and
 * builds the driver; every later access first registers fresh communication variables and then
 * updates or writes them at once. Every helper shares the fields mStatus, mStatusItem,
 * m100Variables, longvalue and attributes, so each read must follow its own registration with
 * nothing in between. readsettings runs the readers in a fixed order while allowwrite is false.
 * The write helpers read the register first and then write back a modified value.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0212 : Form
    {      
        
        /**********************************************
         * SETINGS
         * ********************************************/
        //settings addresses

        private int statusLSB = 2;
        /// <summary>
        /// Some names share a number, such as these two, so they address the same register.
        /// SetValueFromControl picks which byte it writes with its pos argument.
        /// </summary>
        private int statusMSB = 2;
        private int serialportsettings = 4;
        private int relay = 6;
        private int latchenable = 6;
        
        /// <summary>
        /// Setpoint registers 10 to 15, each used as one whole register.
        /// </summary>
        private int settemp = 10;
        private int setdaytemp = 11;
        private int setnighttemp = 12;
        private int setoutsidetemp = 13;
        private int setdhwtemp = 14;
        private int setheatingcurve = 15;

        private int setrh = 17;
        private int setpresencemode = 19;
        private int setdaynightmode = 19;
        private int setfanmode = 20;
        private int settings = 22;

        private int latchstate = 23;
        private int relaystate = 24;
        private int relaystartenable = 25;

        /// <summary>
        /// Limit and correction registers from 26 to 35, given as min/max pairs followed by a
        /// correction value.
        /// </summary>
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

        /// <summary>
        /// Five min/max pairs for the remotes, two registers each: remote n uses 36 + 2n and 37 +
        /// 2n, so remote 3 uses 42 and 43.
        /// </summary>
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

        //                46 - jsou rezerva

        private int decplaces1 = 48;
        private int decplaces2 = 49;
        private int decplaces3 = 50;
        private int decplaces4 = 51;
        private int decplaces5 = 52;
        private int decplaces6 = 53;
        private int decplaces7 = 54;

        //                55 je rezerva

        private int step1 = 56;
        private int step2 = 57;
        private int step3 = 58;
        private int step4 = 59;

        /// <summary>
        /// From here on, a name that shares a number with the one before it names another part of
        /// the same register.
        /// </summary>
        private int mbtimeout = 60;
        private int showmode = 61;

        private int showtime = 62;
        private int editreturntime = 62;

        private int instantedit = 63;
        private int quckeditmodenumber = 63;

        private int longpushtime = 64;
        private int allowedoperationmodes = 65;

        private int presencemodeeditmask = 66;
        private int daynightmodeeditmask = 66;
        private int fanmodeeditmask = 67;

        /// <summary>
        /// Two blocks of three: the remote/local symbol registers 70 to 72, then the display symbol
        /// registers 73 to 75.
        /// </summary>
        private int remotelocalsymbols0 = 70;
        private int remotelocalsymbols1 = 71;
        private int remotelocalsymbols2 = 72;
        private int displaysymbols0 = 73;
        private int displaysymbols1 = 74;
        private int displaysymbols2 = 75;

        /// <summary>
        /// Clock registers: hours and day share 77, and date and month share 78.
        /// </summary>
        private int rtcsekundy = 76;
        private int rtchodiny = 77;
        private int rtcden = 77;
        private int rtcdatum = 78;
        private int rtcmesic = 78;
        private int rtcrok = 79;

        /// <summary>
        /// Each remote takes a block of four registers, its value followed by three symbol
        /// registers, so remote n starts at 80 + 4n. For example, remote 2 is at 88 and its symbols
        /// are at 89 to 91.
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
        /// These two registers sit far above the 0 to 99 block that the other fields use.
        /// </summary>
        private int extcorrtemp = 217;
        private int showmode2 = 218;


        //fw list
        List<int> fwlist = new List<int> { 212 };

        //id list
        List<long> idlist = new List<long>() 
        {   2304, //t
           2305, //th
        2306, //t rh co2
        2336, //th co2
        2385, //t 5V          ->berou 2304
        2304,
        2386, //th co2 5V  
        2389, //co2 5V rozsireny
        2455, //t h/ph l/pl
        2456, //th co2 24V rozsireny
        2457, //t 24V AT PIR
        662,  //DvPuLuPr 
        663,  //DvLuLuPr
        664,  //DvLuLu
        665,  //t pwm
        666,  //th DO2 5V
         2309,  //UIxxxBL universal
       515,//firmware 214
      2307,//firmware 214
        516,//firmware 214 vyp 12V
        518,//firmware 214 out 10V
        517,//firmware 214 out 10V
        514, //OUT 5V 214
        544, //OUT 12V                  
        593,//UIP PIR
        594,//UIP AT PIR
        597 //UIT AT PIR
        };

        /// <summary>
        /// Designer-managed container for components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /************************
         * Forms initialization
         * ********************
         * BL
         * *********************/
        public FormUIxxxBL_fw_0212(FormTransferChannel frmTransfer)
        {
            // The channel index comes from the static FormTransferChannel.kanal, not from the
            // frmTransfer argument. It must be set before CreateAndOpenChannelAndDriver, which
            // uses it to index FormMain.COMCHANNEL and the channel arrays.
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            // InitializeComponent has to run before the driver is created, because the Serial
            // branch disables webSettingsToolStripMenuItem.
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /*************************
         * UI set mask value
         * **********************
         * BL
         * ***********************/
        private void SetMaskValue(long mask, long setvalue,int adress)
        {
            // Read-modify-write of one register. The method reads it, clears the mask bits and ORs
            // in setvalue. setvalue is not masked, so callers pass it already shifted into place.
            // For example, a current value of 0x1234 with mask 0xFF00 and setvalue 0x0500 gives
            // 0x0034 | 0x0500 = 0x0534. With mask 0 and setvalue 0, the value read is written back
            // unchanged.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = 0;
            longvalue = mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            // On a bad-quality read nothing is written and only a message box is shown, so a
            // failed read never overwrites the device register.
            if (((attributes.Quality & RuntimeDataQuality.BadValue) == RuntimeDataQuality.BadValue))
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);
            }


        }

        /*************************
         * UI set relay value
         * **********************
         * BL
         * ***********************/
        private void SetRelayValue(long mask)
        {
            // Holds the lock on this form for the whole register read and write, the same lock
            // that SetValue and SetValuetoeeprom take.
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long longvalue = mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            // Toggles the masked bits. If any of them is set, all of them are cleared; otherwise
            // all of them are set. For mask 0x04, a value of 0x06 becomes 0x02 and a value of 0x02
            // becomes 0x06.
            if ((longvalue & mask) > 0) { longvalue &= ~mask; }
            else { longvalue |= mask; }
            // The toggled value is written only if the read had good quality. This method uses a
            // local attributes variable instead of the shared field.
            if ((attributes.Quality & RuntimeDataQuality.BadValue) != RuntimeDataQuality.BadValue)
            {
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }

        /*************************
         * UI set value
         * **********************
         * BL review
         * ***********************/
        private void SetValue(long hodnota,int registr)
        {
            // Replaces the whole register with hodnota. The value read first is thrown away and
            // only its attributes are passed on to the write. There is no quality check, so the
            // write goes out even after a bad read.
            System.Threading.Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long longvalue = mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            longvalue = hodnota;
            mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);
        }

        /****************************************
         * UI set value 
         *                                      */
        private void SetValuetoeeprom(int registr) //BL
        {
            // The lock is re-entrant, and SetMaskValue takes no lock of its own, so calling it
            // here while holding the lock is fine.
            System.Threading.Monitor.Enter(this);
            shortvalue = 1;
            // Sets bit 0 of register 2 first. The code's own comment marks this as the
            // write-to-EEPROM request.
            SetMaskValue(1, 1, 2); //zapsat do eepromu
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            // Reads registr and writes the same value straight back, but only when the read had
            // good quality.
            long longvalue = mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            if ((attributes.Quality & RuntimeDataQuality.BadValue) != RuntimeDataQuality.BadValue)
            {
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }



        /**************************
         * Set value fromControl
         * ************************
         * BL
         * ************************/
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                double value = Convert.ToDouble(control.Text);
                // The min and max bounds are both inclusive. A value out of range restores the
                // last accepted text and writes nothing.
                if ((value >= min) && (value <= max))
                {
                    // Each branch writes to register reg - 1. MSB shifts the value into the high
                    // byte and replaces only bits 8 to 15. LSB replaces bits 0 to 7. Any other pos
                    // replaces all 16 bits. For example, text "25" with pos "MSB" and reg 11
                    // writes 0x1900 under mask 0xFF00 to register 10.
                    if (pos == "MSB")
                    {
                        // Convert.ToInt64 rounds to the nearest whole number, with halves going to
                        // the even one, so 2.5 becomes 2. The cast to ushort then keeps only the
                        // low 16 bits.
                        shortvalue = (ushort)(Convert.ToInt64(value) << 8);
                        SetMaskValue(0xFF00, shortvalue, reg - 1);
                    }
                    else
                    {
                        if (pos == "LSB")
                        {
                            shortvalue = (ushort)Convert.ToInt64(value);
                            SetMaskValue(0xFF, shortvalue, reg - 1);
                        }
                        else
                        {
                            shortvalue = (ushort)Convert.ToInt64(value);
                            SetMaskValue(0xFFFF, shortvalue, reg - 1);
                        }
                            
                    }
                        
                    // lastvalue keeps the last text that was written, so both error paths can
                    // restore it.
                    lastvalue = control.Text;
                }
                else
                {
                    string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    control.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }

        }

        /*************************
         * Drivers settings 
         * **********************
         * Review BL
         * ***********************/
        private void CreateAndOpenChannelAndDriver()
        {
            //** Serial ***//
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                // The first element of the channel's row picks the transport. Serial uses the
                // serial channel array and disables the web settings menu item.
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
                webSettingsToolStripMenuItem.Enabled = false;
            }

            //** TCP **//
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                // TCP and TCPGate build the same kind of driver on the same TCP channel array.
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            //** TCPgate ***//
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);

        }

        /*************************
         * Drivers registers 
         * **********************
         * Review BL
         * ***********************/
        private void CreateAndRegisterVariables(int registr)
        {
            // Create new variable for store received value
            mStatus = new Int64CommunicationVariable("",
                                                   "",
                                                   ValueAccess.ReadWrite,   //přístupová práva
                                                   0,
                                                   Guid.Empty);


            // Setup communication parameters
            ModbusHWAddress parameters = new ModbusHWAddress();
            // The station number comes from realadresamoduluUI, and Convert.ToByte throws for
            // values above 255. readaddress separately reads the address the device itself
            // reports.
            parameters.StationNumber = Convert.ToByte(realadresamoduluUI);

            // adresa Odczyt/zapis Analogowa
            parameters.AnalogType = AnalogType.InputRegister;
            // Reads one holding register and writes back to the same address with the
            // multiple-register write function.
            parameters.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;
            parameters.ReadStartingAddress = registr;
            parameters.ReadQuantityInputs = 1;
            parameters.WriteStartingAddress = registr;
            parameters.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters;

            // Update data object with communication parameters
            mStatus.CommunicationParameters = parameters;

            // Create simple item (variable) and append to activated list
            mStatusItem = new UpdaterItem(mStatus);

            // Create list for memory variable and register data
            UpdaterItemsList itemList = new UpdaterItemsList();
            // Each call registers a new one-item list and replaces mStatus and mStatusItem.
            // Callers must update or write mStatusItem right after this call, before any other
            // registration replaces it.
            itemList.Add(mStatusItem);
            mDriver.RegisterData(itemList);
        }

        /*** BL review ***/
        private void CreateAndRegisterVariables100(int  startadress, int length)
        {
            // Builds one variable per register, starting at startadress. Variable i reads from
            // startadress + i with quantity length - i, so the first one covers the whole block.
            // For example, (213, 2) gives variable 0 reading 213..214 and variable 1 reading 214
            // alone.
            m100Variables = new Int64CommunicationVariable[length];
            // Create list for memory variable and register data
            UpdaterItemsList itemList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // At i = 0, mStatus is given the same parameters as variable 0 and becomes the
                // item callers update. Callers then read m100Variables, so they depend on the
                // driver filling those items from that single update.
                if (i == 0) mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);
                // Setup communication parameters
                ModbusHWAddress parameters = new ModbusHWAddress();
                parameters.StationNumber = Convert.ToByte(realadresamoduluUI);
                parameters.AnalogType = AnalogType.InputRegister;
                parameters.ReadFunctionCode = FunctionCode.ReadMultipleHoldingRegisters;

                parameters.ReadStartingAddress = startadress + i;
                parameters.ReadQuantityInputs = length - i;

                // Update data object with communication parameters
                if (i == 0)
                {
                    mStatus.CommunicationParameters = parameters;
                    // Create simple item (variable) and append to activated list
                    mStatusItem = new UpdaterItem(mStatus);
                    itemList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = parameters;
                // Create simple item (variable) and append to activated list
                UpdaterItem mVariableItem = new UpdaterItem(m100Variables[i]);
                itemList.Add(mVariableItem);
            }

            // Every variable, mStatus included, is registered together in one list.
            mDriver.RegisterData(itemList);
        
        }


        /*************************
         * Nastaveni po otevreni formu 
         * **********************
         * BL review
         * ***********************/
        private void readsettings()
        {
            // allowwrite is cleared while the readers fill the controls and is set again after the
            // last one.
            allowwrite = false;

            // The order matters: readmodule's call to showcontrol removes tab pages before
            // readnastaveni fills the remaining controls.
            readserial();
            readfirmware(); //BL read
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();

            readnastaveni();

            // The initialization group stays enabled only while communicating at address 0 or 1.
            if (realadresamoduluUI > 1)
            {
                GbInitialization.Enabled = false;
            }

            allowwrite = true;


        }

        private void readserial()  //BL rewiev I
        {
            
            
            // The serial number spans registers 213 and 214, low word first. For example, 1 at 213
            // and 2 at 214 give 1 + (2 << 16) = 131073. No quality check is made.
            CreateAndRegisterVariables100(213, 2); 
            
            mDriver.UpdateItem(mStatusItem);

            long longvalue1 = m100Variables[0].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            long longvalue2 = m100Variables[1].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);

            PictureSerialNumber.Text = " " + Convert.ToString(longvalue1 + (longvalue2 << 16));
            

        }

        private void readfirmware() //BL review II
        {
            
            // Register 1 holds the firmware number. The local shortvalue here hides the shortvalue
            // field.
            CreateAndRegisterVariables100(1, 1);

            mDriver.UpdateItem(mStatusItem);

            int shortvalue = (int)m100Variables[0].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            // A bad read shows an error and returns early, skipping the support check.
            if ((attributes.Quality & RuntimeDataQuality.BadValue) == RuntimeDataQuality.BadValue)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            
            // Only numbers in fwlist are marked as supported. The text shows the number in decimal
            // and hex, so 212 is shown as "212 (D4)".
            if (fwlist.Contains(shortvalue))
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
            TbFirmwareHex.Text = Convert.ToString(shortvalue) + " (" + String.Format("{0:X}", shortvalue) + ")";            
        }


        private void readmodule()
        {
           
            // Register 0 holds the module id.
            CreateAndRegisterVariables100(0, 1); //BL
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = SystemColors.Control;
            // showcontrol runs before the idlist check, so an unlisted id still gets panels chosen
            // by showcontrol and is then marked red.
            showcontrol((ushort)longvalue);
            if (!idlist.Contains(longvalue))
            {
                TbModulHexa.Text = Convert.ToString(longvalue) + " (" + String.Format("{0:X}", longvalue) + ")";
                TbModulHexa.BackColor = Color.Red;
                toolTip1.SetToolTip(TbModulHexa, "Module unsupported");
            }

        }

        /// <summary>
        /// Each feature group is shown or hidden by whether the id is in its array. The tab pages
        /// removed here are never added back, so a later call with another id cannot restore them.
        /// </summary>
        private void showcontrol(ushort id)
        {
            //2309 UIxxx universal βeta, coming like 2304
            //2389 UIxxxBL_CO2 5V уже как 2336
            //2304
             ushort[] pushButtonIds = { 2304, 2305, 2306, 2336, 2455, 2457,
                                          2309, 515, 2307, 517, 2309, 519, 2311, 521, 2313,
                                          61483, 61484, 61487, 61488, 61490, 61493};
            //2336
            ushort[] rtcIds = { 2306, 2336, 2386, 2389, 
                                 61487, 61488, 61493, 61482};
            //2336
            ushort[] do1Ids = {2306, 2311, 2336, 2386,
            2389, 2455, 2456, 2309, 515, 2307, 516, 518, 519, 520, 517, 666, 663, 664, 521, 2313, 522, 544, 514, 594, 597,
                                 61487, 61488, 61493, 61482};
            //2336
            ushort[] do2Ids = { 2336, 2389, 2455,
            2456, 666, 663, 664, 544, 597, 61488, 61493, 61482};
            //2336, 
            ushort[] di1Ids = {2306, 2311, 2336, 2386,
            2389, 2455, 2456, 663,
            664, 666,
            2309, 515, 2307, 516, 518, 517, 519, 520, 666, 521, 2313, 522, 544, 514, 594, 597,
                                 61487, 61488, 61493, 61482};
            ushort[] co2Ids = { 662, 663, 664, 666, 665, 2455, 2456, 2457,
                                 2309, 518, 517, 521, 2313, 522,
                                 61490, 61491, 61492, 61493, 61482};
            //2336
            ushort[] blIds = { 2304, 2305, 2306, 2336, 2385, 2386, 2389, 
                              2455, 2456, 2457, 2309, 2307, 2311, 2313};
            //2336 
            ushort[] aiIds = { 2309, 2311, 515, 2307, 516, 518, 519, 517,
                                519, 520, 521, 2311, 2313, 522};
             //2336 
            ushort[] pirIds = { 519, 520, 521, 2311, 2313, 522};

           
            // Push-button ids show the button, latch and knob panels together with the digital
            // input group.
            if (pushButtonIds.Contains(id))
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

            // Ids without a clock hide the clock group and remove the TPTPG page.
            if (rtcIds.Contains(id))
            {
                GboxRTC.Show();
            }
            else
            {
               GboxRTC.Hide();
               tabControl1.TabPages.Remove(TPTPG);
            }

            // Both DO blocks show Gb_Digital_DigitalOutputs but never hide it.
            if (do1Ids.Contains(id))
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

            if (do2Ids.Contains(id))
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

            // The order matters: this block runs after the two DO blocks, and its else branch
            // hides DO2 and Gbox_Digital. With the current arrays, every id in do1Ids and do2Ids
            // is also in di1Ids, so this branch never undoes what they showed.
            if (di1Ids.Contains(id))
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
                // GboxDI stays visible for push-button ids, because the push-button block shows it
                // too.
                if (!pushButtonIds.Contains(id))
                    GboxDI.Hide();
                Gbox_Digital.Hide();
            }

            if (!co2Ids.Contains(id))
            {
                GbCO2.Hide();
                tabControl1.TabPages.Remove(TPCO2);
            }
            if (!blIds.Contains(id)) //not supported
            {    
                tabControl1.TabPages.Remove(TPBL);
            }

            // Ids without analog inputs also lose the AI page, and ChbPt1000 is unchecked.
            if (!aiIds.Contains(id)) //not supported
            {
                GbAI.Hide();
                tabControl1.TabPages.Remove(TPAI);
                ChbPt1000.Checked = false;
            }

            if (pirIds.Contains(id))
            {
                Panel_PIR.Show();
            }
            else
                Panel_PIR.Hide();

        
           
        }

        private void readaddress() //BL review
        {
            // Reads registers 2 and 3 together. The address is the low byte of register 3, so
            // 0x0D05 gives address 5. readbaudrate reads the high byte of that same register.
            CreateAndRegisterVariables100(2, 2); 

            mDriver.UpdateItem(mStatusItem);
            long lvalue1 = m100Variables[0].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            long lvalue2 = m100Variables[1].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            //få nær adressen fra registret
            readadresamoduluUI = Convert.ToInt32(lvalue2 & 0xFF); 

            // Bit 8 (0x100) of register 2 marks the INIT state, which is shown in yellow.
            if ((lvalue1 & 256) > 0) //obsah registru módu
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluUI);
                TbAddress.BackColor = SystemColors.Control;
                // Red means the address the device reports differs from the address this form uses
                // to reach it.
                if (readadresamoduluUI != realadresamoduluUI) //comparison of the real address with the address
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box is preset to the address the device reports.
            CbNewAddress.Text = Convert.ToString(readadresamoduluUI);
        }

        private void readbaudrate() //BL review
        {
            
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);

            CbBaudrate.BackColor = SystemColors.Window;

            longvalue = m100Variables[0].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
            // The baud code is the high byte of register 3. Codes 10 to 17 map to 1200 through
            // 115200. Any other code leaves the text unchanged and turns the box red.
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
            CbBaudrate.BackColor = Color.Red;
        }

        private void readusermode()
        {
            // Each of "lite", "service" and "user" sets a window size and which controls are
            // visible. Any other value leaves the designer layout as it is.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 465); //BL

                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                tabControl1.Visible = false;
            }

            // Only "service" makes GbInitialization visible, and readsettings still disables it
            // afterwards when the address is above 1.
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

        private void readnastaveni()
        {
            // The settings read is handed to readTPTemperature.
            readTPTemperature();
        }



        /********************************************************
         * Zapisani do eepromu
         * ************************************
         * BL
         * *****************************************************/

        /*************************************************
        * Write all to eeprom
        */
        private void writealltoeeprom()
        {

            // Stops ReadingTimer so its ticks cannot run during the DoEvents calls and sleeps
            // here. The timer is turned back on at the end.
            ReadingTimer.Enabled = false;
            BtWriteAllToEeprom.Text = "Writing...";
            // DoEvents repaints the button caption before the blocking loop starts.
            Application.DoEvents();
            // Up to three attempts. Each one sets bit 0 of register 2, waits, reads register 2
            // back and treats bit 9 (0x200) as done. Each attempt sleeps three times the timeout,
            // so with a 500 ms timeout the UI can block for about 4.5 s in total.
            for (int i = 0; i < 3; i++)
            {
                SetMaskValue(1, 1, 2); //zapsat do eepromu
                Thread.Sleep(FormTransferChannel.timeout);
                CreateAndRegisterVariables100(2, 1); //zjistit hodnoty
                mDriver.UpdateItem(mStatusItem);
                Thread.Sleep(FormTransferChannel.timeout);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.None);
                if ((longvalue & 0x200) > 0)
                {
                    // With mask 0 and setvalue 0, this reads register 3 and writes the same value
                    // back.
                    SetMaskValue(0, 0, 3); //zapise všechny parametry registry z eepromu

                    Thread.Sleep(FormTransferChannel.timeout);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    break;
                }
                Thread.Sleep(FormTransferChannel.timeout);
                // The failure message appears only after the third attempt also sees bit 9 clear.
                if (i == 2)
                {
                    string message = "Cannot write to EEPROM!";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    break;
                }

            }
            // Restores the button caption and restarts ReadingTimer, whether the write succeeded
            // or failed.
            BtWriteAllToEeprom.Text = "Write all to eeprom";
            Application.DoEvents();
            ReadingTimer.Enabled = true;

            
        }

    }
}
