/*
 * Opens a Modbus connection to one input/output module through a shared channel and reads the
 * module's identity and settings into the form. The user can then change the outputs, address,
 * baud rate and analog output, and can drive an external calibrator over a serial port. Writes go
 * through SetMaskValue or SetNegativeValue, which read one holding register, change the masked
 * bits and write the register back. Settings are read on load, on F5 or the Refresh menu, and
 * after initialization. A one-second timer shows live values taken from the cached register blocks
 * in FormMain.Blocks rather than from the driver, and copies each shown value into this module's
 * summary block in FormMain.FormResume through Popis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;



namespace Caldelio
{
    public partial class FormMLIO : Form
    {
        //Global object variables
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100, one variable per consecutive register; the read
        /// methods take their values from index 0 upward after updating only mStatusItem.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// The updater item passed to UpdateItem and WriteItem; each Create call replaces it, so a
        /// read or write always targets the register set up by the latest call.
        /// </summary>
        UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        /// <summary>
        /// Created once in the constructor for the channel's transport; stays null if the channel
        /// type matches none of the three known names.
        /// </summary>
        ModbusUpdateDriver mDriver = null;
        /// <summary>
        /// Shared out-parameter for the read methods and the calibration reads; SetMaskValue,
        /// SetNegativeValue, readnastaveni and BtInitialization_Click declare their own local of
        /// the same name instead.
        /// </summary>
        RuntimeValueAttributes attributes;
        /// <summary>
        /// Port names are taken once when the form object is built, so a port that appears later is
        /// not probed by this form.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Firmware numbers that readfirmware accepts as supported; any other value from register 1
        /// is shown in red with a warning.
        /// </summary>
        List<int> fwlist = new List<int> { 4 };
        /// <summary>
        /// Kept false while readsettings fills the combo boxes, so the SelectedIndexChanged
        /// handlers of CbAO1 and CbBaudrate, which check it, do not write the values just read back
        /// to the module.
        /// </summary>
        bool allowwrite;
        /// <summary>
        /// br holds the baud code kept in the high byte of register 3; realadresamoduluMiniIO is
        /// the station the form talks to, readadresamoduluMiniIO the address the module reports in
        /// the low byte of register 3.
        /// </summary>
        int br, channel, realadresamoduluMiniIO, readadresamoduluMiniIO;
        long longvalue;
        double doublevalue;
        /// <summary>
        /// Text restored when an entry is rejected; it is shared by CbNewAddress and CbAO1, and
        /// each box's Enter handler overwrites it.
        /// </summary>
        string lastvalue;
        



        //FUNKCE
        #region FUNKCE

        public FormMLIO(FormTransferChannel frmTransfer)
        {
            // The channel index is read from the static FormTransferChannel.kanal before the
            // controls exist, because CreateAndOpenChannelAndDriver indexes FormMain.COMCHANNEL
            // and the channel arrays with it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }//FormConfigurationMini

        //SET NA VŠECHNY BITY
        private void SetMaskValue(long mask, UInt16 setvalue, int adress)
        {
            //načtení aktuální hodnoty před nastavením hodnoty
            CreateAndRegisterVariables(adress);          
            // Read-modify-write of one holding register at adress: the register is registered anew
            // and read, the bits in mask are cleared, setvalue is ORed in and the result is
            // written back, so bits outside mask keep the module's current state. setvalue itself
            // is not masked, so callers keep it inside mask.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            longvalue = mStatus.GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
            // On a read with Bad quality nothing is written; the user sees a message and the call
            // returns normally, so callers go on with their next step.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            { 
            //nastavení hodnoty
            longvalue = longvalue & ~mask; //smazání bitu na nastavovaných pozicích
            // Example: the register holds 0x0D05, mask is 0x00FF and setvalue is 7. Then 0x0D05 &
            // ~0x00FF = 0x0D00, and OR 7 gives 0x0D07, so only the low byte changes.
            longvalue = longvalue | setvalue;  //Nastavení bitu na nastavovaných pozicích
            mStatus.SetInt64Value(ValueSelection.Process, longvalue, attributes, ValueTransformation.SCADARuntimeStandard);
            // Writes with function code WriteMultipleRegisters to the same register the value was
            // read from, as set up in CreateAndRegisterVariables.
            mDriver.WriteItem(mStatusItem);
            }
        }

        //TOGLE BEZ EEPROMU - nastavení jednoho bitu na invertední hodnotu
        private void SetNegativeValue(long mask, int register)
        {
            // Toggles the bits of mask in one register under a lock on the form: if any bit of
            // mask is set, all of them are cleared, otherwise all are set. A read with Bad quality
            // shows a message and writes nothing.
            Monitor.Enter(this);
            CreateAndRegisterVariables(register);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            longvalue = mStatus.GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
           
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Example with mask 0x02: value 0x03 gives 0x03 & 0x02 = 2 > 0, so the bit is
                // cleared and the value becomes 0x01; value 0x01 gives 0, so the bit is set and
                // the value becomes 0x03.
                if ((longvalue & mask) > 0)
                {
                    longvalue &= ~mask; 
                }
                else
                {
                    longvalue |= mask;                    
                }
                mStatus.SetInt64Value(ValueSelection.Process, longvalue, attributes, ValueTransformation.SCADARuntimeStandard); 
                mDriver.WriteItem(mStatusItem);
            }
            Monitor.Exit(this);
            
        }//SetNegativeValue

        //Create and open channel and driver
        private void CreateAndOpenChannelAndDriver()
        {
            // Picks the transport by the first column of FormMain.COMCHANNEL for this channel:
            // "Serial" uses the serial channel array, while "TCPGate" and "TCP" both use the TCP
            // channel array. After the branches, the telegram limit is taken from
            // FormTransferChannel.timeout in milliseconds; if no branch matched, mDriver is still
            // null and that line throws.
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
        }//CreateAndOpenChannelAndDriver

        //CreateAndRegisterVariables
        private void CreateAndRegisterVariables(int registr)
        {
            //create communication variable
            mStatus = new Int64CommunicationVariable("M200 Stavy", "",
               ValueAccess.ReadOnly);
            // Builds a fresh single-register variable for the holding register at registr on the
            // current station, wraps it in a new mStatusItem and registers it with the driver.
            // Each call replaces mStatus and mStatusItem, so callers must call UpdateItem after
            // this and before reading.
            ModbusHWAddress communication_params = new ModbusHWAddress();

            // Convert.ToByte throws OverflowException for a station above 255;
            // realadresamoduluMiniIO stays 0 until the Load handler sets it.
            communication_params.StationNumber = Convert.ToByte(realadresamoduluMiniIO);
            communication_params.AnalogType = AnalogType.Analog;
            // Reads use the holding-register function code with quantity 1; writes go to the same
            // register with WriteMultipleRegisters.
            communication_params.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            communication_params.ReadStartingAddress = registr;
            communication_params.ReadQuantityInputs = 1;
            communication_params.WriteStartingAddress = registr;
            communication_params.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = communication_params;
            //create updater item
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList items = new UpdaterItemsList();
            items.Add(mStatusItem);
            mDriver.RegisterData(items);
        }//CreateAndRegisterVariables

        // CreateAndRegisterVariables100 - registrs 100 - načtají se postupně 
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            //create communication variable
            m100Variables = new Int64CommunicationVariable[length];
            // Builds length variables for consecutive registers starting at startadress; variable
            // r reads register startadress + r with quantity length - r. mStatus and mStatusItem
            // get the parameters of index 0, and all items, mStatusItem included, are registered
            // in one list. Example: (2, 2) gives register 2 with quantity 2 and register 3 with
            // quantity 1.
            UpdaterItemsList items = new UpdaterItemsList();

            for (int r = 0; r < length; r++)
            {
                // mStatus is rebuilt only for the first register, so the item that callers update
                // starts at startadress.
                if (r == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "",
                   ValueAccess.ReadOnly);
                }
                m100Variables[r] = new Int64CommunicationVariable(r.ToString(), "",
                ValueAccess.ReadOnly);
                ModbusHWAddress communication_params = new ModbusHWAddress();


                communication_params.StationNumber = Convert.ToByte(realadresamoduluMiniIO);
                communication_params.AnalogType = AnalogType.Analog;
                communication_params.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                communication_params.ReadStartingAddress = startadress + r;
                // The quantity counts down to 1, so each variable asks for the registers from its
                // own start to the end of the range.
                communication_params.ReadQuantityInputs = length - r;
                if (r == 0)
                {

                    mStatus.CommunicationParameters = communication_params;
                    //create updater item
                    mStatusItem = new UpdaterItem(mStatus);
                    items.Add(mStatusItem);
                }
                m100Variables[r].CommunicationParameters = communication_params;
                UpdaterItem mm100Item = new UpdaterItem(m100Variables[r]); ;
                items.Add(mm100Item);
            }
          
            mDriver.RegisterData(items);
        }//CreateAndRegisterVariables100

        #endregion
        //KONEC FUNKCE





        //USTAVENI PARAMETRU
        #region Hodnoty

        private void readsettings()
        {
            // Reads the module's settings into the controls in a fixed order. allowwrite is
            // cleared first because setting the text of CbBaudrate and CbAO1 can raise their
            // SelectedIndexChanged events, which would otherwise write the values back.
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
            // Only a station address of 0 or 1 leaves the initialization group enabled; at 2 or
            // above it is greyed out, and nothing in this form enables it again.
            if (realadresamoduluMiniIO > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }//readsettings

        //Firmware
        private void readfirmware()
        {
            // Register 1 holds the firmware number. On a Bad read a message is shown and the field
            // is marked red with no number.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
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
            // Shown as decimal and then hex, so firmware 4 appears as "4 (4)" and 26 as "26 (1A)".
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";
        }//readfirmware

        //Modul
        private void readmodule()
        {
            // Register 0 holds the module type. Only 260 sets LbModul to "MLIO" and shows "260
            // (104)"; any other value is shown red and LbModul keeps its previous text, which the
            // register-list forms later receive. Read quality is not checked here.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long modul = m100Variables[0].GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
            if (modul == 260)
            {
                LbModul.Text = "MLIO";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + string.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }//readmodule

        //Address
        private void readaddress()
        {
            // Reads registers 2 and 3 together: index 0 is register 2, whose bit 0x100 marks INIT,
            // and index 1 is register 3, whose low byte is the address stored in the module.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long statusadress = m100Variables[0].GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
            long adress = m100Variables[1].GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
            // Only the low byte is kept, because the high byte of register 3 is the baud code that
            // readbaudrate reads. Example: 0x0D05 gives address 5.
            readadresamoduluMiniIO = Convert.ToInt32(adress & 0xFF);
            ///INIT
            if ((statusadress & 0x100)>0) 
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamoduluMiniIO);
                TbAddress.BackColor = SystemColors.Control;
                // Outside INIT, a stored address that differs from the station the form talks to
                // is marked red, for example a form opened on station 1 while register 3 holds 5.
                if (readadresamoduluMiniIO != realadresamoduluMiniIO)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // The title shows the station in use, while CbNewAddress shows the stored address so
            // that it can be changed from there.
            Text = "MLIO (" + Convert.ToString(realadresamoduluMiniIO) + ")";
            CbNewAddress.Text = Convert.ToString(readadresamoduluMiniIO);
        }//readaddress

        //Baudrate
        private void readbaudrate()
        {
            // The high byte of register 3 is a baud code from 10 to 17, mapped here to the list
            // entries; CbBaudrate_SelectedIndexChanged uses the same table in reverse.
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor =  SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
            // Example: 0x0D05 & 0xFF00 = 0x0D00, which shifted right by 8 gives 13, shown as 9600.
            // Any code outside 10 to 17 leaves the text unchanged and marks the box red.
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            #region vyhodnoceniBR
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
            else CbBaudrate.BackColor = Color.Red;
            #endregion
        }//readbaudrate

        //ZMENA UZIVATELSKEHO REZIMU
        private void readusermode()
        {
            FormMLIO thisForm = this;
            // FormMain.programuser picks the layout. "lite" and "user" give the narrow window
            // without initialization, "service" gives the wide one with the size buttons, and only
            // "lite" hides the baud rate. Any other value leaves sizes and visibility as they are.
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
                ChangeFormSize(635, 620);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            else if (FormMain.programuser == "user")
            {
                ChangeFormSize(310, 490);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbInitialization.Visible = false;
            }
        }//readusermode

        //Nacteni parametru analogových výstupů
        private void readnastaveni()
        {
            // Register 11 holds the analog output value in tenths.
            Monitor.Enter(this);
            // The register 11 variable is created first and then updated, so the value shown is
            // read from the module.
            CreateAndRegisterVariables100(11, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long rawvalue = m100Variables[0].GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
            // Example: raw 75 gives 7.5, shown with two decimals as 7.50 using the current
            // culture's separator. The extra argument to String.Format is ignored.
            CbAO1.Text = String.Format("{0:F2}", rawvalue / 10.0, 2);            
        }//readnastaveni

        #endregion
        //KONEC Hodnoty







        //AKCE
        #region Akce


        //zápis všeho na řadič
        private void writealltoeeprom()
        {
            //vypnuti timeru
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2, then rewrites register 3 unchanged: mask 0 clears nothing
            // and value 0 adds nothing, so the value read goes back as it is. The timer is off
            // while the message box is open, since the box's modal loop would still deliver timer
            // ticks.
            SetMaskValue(0x01, 1, 2);
            SetMaskValue(0x00, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }//WriteAllToEeprom


        #endregion
        //KONEC Akce



        //EVENTS
        #region Page events

        private void FormMiniMulti_Load(object sender, EventArgs e)
        {
            // The station address comes from the static FormTransferChannel.adress at load time.
            // Every register access depends on it, so readsettings runs only after it is set.
            // createresumedata adds the summary block that the timer's Popis updates fill in.
            realadresamoduluMiniIO = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }//FormMiniMulti_Load

        private void FormMiniMulti_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys work while a child control has focus:
            // F5 rereads the settings, F8 writes to EEPROM, and F1 opens the help file beside the
            // executable at topic 400.
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                //Help
               Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }//FormMiniMulti_KeyDown

        private void FormMiniMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first, so no tick writes into the summary block after
            // Popis.Remove takes it out of FormMain.FormResume.
            ReadingTimer.Enabled = false;              
            frmTransfer.BlockRemove(realadresamoduluMiniIO);
            Popis popisremove= new Popis();
            popisremove.Remove(channel, realadresamoduluMiniIO);
        }//FormMiniMulti_FormClosed

        private void FormMiniMulti_Activated(object sender, EventArgs e)
        {
            // When the form is activated while minimized, pending window messages are processed at
            // once.
            if (this.WindowState == FormWindowState.Minimized)
            {//call doevents to avoid wait 
                Application.DoEvents();
            }
        }//FormMiniMulti_Activated

        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Accepts 1 to 255 and writes it into the low byte of register 3, keeping the baud
                // code in the high byte. Example: "300" and "0" are out of range, so the old text
                // comes back; "abc" or "40000" make Convert.ToInt16 throw, and the catch restores
                // the old text the same way.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text)) <= 0)
                { CbNewAddress.Text = lastvalue; }
                else
                {
                    UInt16 adress = (UInt16) Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, adress,3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }//CbNewAdress_SelectedIndexChanged

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Remembers the text on focus so that a rejected entry can be put back.
            lastvalue = CbNewAddress.Text;
        }//CbNewAdress_Enter

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            // Same check and write as the selection handler, run when Enter is pressed in the box.
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text)) <= 0)
                    { CbNewAddress.Text = lastvalue; }
                    else
                    {
                        UInt16 adress = (UInt16) Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xFF, adress, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }// CbNewAddress_KeyDown

        //Leave  - pro vykonani akce při tabulace 
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check and write again when focus leaves the box, so a typed address is
                // applied by tabbing away; after Enter, this can write the same value a second
                // time.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text)) <= 0)
                { CbNewAddress.Text = lastvalue; }
                else
                {
                    UInt16 adress = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, adress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }//CbNewAdress_Leave
        
        //Vytvoření popisu pro výpis na úrovni informací 
        private void createresumedata()
        {
            // Builds the summary block for this module. Row 0 holds the channel, station, type and
            // entry count, row 1 the entry names, and row 2 is left for the values. Column indexes
            // 0 to 14 here match the statusindex values that the timer passes to Popis.Update.
            string[,] blok = new string[3, 15];
            blok[0, 0] = Convert.ToString(channel);
            blok[0, 1] = Convert.ToString(realadresamoduluMiniIO);
            blok[0, 2] = "MLIO";
            blok[0, 3] = "15";
            blok[1, 0] = "DO1"; //stavy
            blok[1, 1] = "DO2"; //stavy
            blok[1, 2] = "DO3"; //stavy
            blok[1, 3] = "AI1 - Voltage";
            blok[1, 4] = "AI1 - Resistance ";
            blok[1, 5] = "AI1 - Pt1000 ";
            blok[1, 6] = "AI2 - Voltage";
            blok[1, 7] = "AI2 - Resistance";
            blok[1, 8] = "AI2 - Pt1000";
            blok[1, 9] = "AI3 - Voltage";
            blok[1, 10] = "AI3 - Resistance";
            blok[1, 11] = "AI3 - Pt1000";
            blok[1, 12] = "AI4 - Voltage";
            blok[1, 13] = "AI4 - Resistance";
            blok[1, 14] = "AI4 - Pt1000";
            // Popis.Update and Popis.Remove find this block again by its channel and station
            // strings in row 0.
            FormMain.FormResume.Add(blok);
        }//konec nastavení bloku pro popis

        #endregion
        //KONEC		Page events







        //MENU EVENTS
        #region MENU EVENTS

        //CLOSE
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }//closeToolStripMenuItem_Click

        //GRAPH
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph fg = new graph_demo.FormGraph();
            fg.Show();
        }//graphToolStripMenuItem_Click


        //REFRESH
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }//refreshToolStripMenuItem_Click

        //WRITE ALL
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }//writeAllToEepromToolStripMenuItem_Click

        //CREATE REGISTER FILE
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument is false here and true for the open command. The form receives the
            // module name from LbModul, so it reflects the last readmodule result.
            FormRegisterList regfile = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluMiniIO, channel, false);
            regfile.Show();
        }//createRegisterFileToolStripMenuItem_Click

      
        //OPEN REGISTER FILE
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList regfile = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluMiniIO, channel, true);
            regfile.Show();
        }//openSettingFileToolStripMenuItem_Click
        #endregion
        //KONEC MENU events
        
        //ZMENA VELIKOSTI OKNA
        #region SIZE CHANGE
        ///ZMENA VELIKOSTI OKNA

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Always shrinks first; only the service user is then widened and given the
            // initialization group, so for other users this just swaps the two size buttons.
            ChangeFormSize(310, 490);
            PbMinSize.Visible = true;
            PbMaxSize.Visible = false;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(635, 620);
                GbInitialization.Visible = true;
                 
            }
            

        }//PbMaxSize_Click

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // PbMinSize and PbMaxSize sit at the same spot, so showing one and hiding the other
            // acts as a toggle.
            ChangeFormSize(310, 490);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }//PbMinSize_Click

        #endregion
        //KONEC zmena velikosti okna







        //TIMER EVENTS
        #region TIMER EVENTS
               
        //timer události čtení a zápisu
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            //načtení universálního registru uložených hodnot - pokud není načten uloženy registr;
            Register TempRegister = new Register(channel, realadresamoduluMiniIO, 3);
            // Each tick reads only cached values from FormMain.Blocks through Register, with no
            // Modbus traffic of its own. Register 3 supplies the block's error flag, register 2
            // the INIT bit 0x100 and register 10 the relay bits. Registers 14 to 17 supply the
            // voltages, 18 to 21 the resistances and 22 to 25 the Pt1000 temperatures of AI1 to
            // AI4. Each value is also passed to Popis with its column index.
            Register init = new Register(channel, realadresamoduluMiniIO, 2);

            //updatovaní stavu zda je na prislusnem kanalu a adrese zarizeni online
            Popis pop = new Popis();

            // ErrorValue is the block's flag at [0,3]; if no cached block holds register 3 for
            // this station, it stays 0 and the form shows Connected.
            if (TempRegister.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            //status Initialization
            if ((init.LongValue & 0x100) == 0x00)
            { toolStripStatusINIT.Visible = false; }
            else
            { toolStripStatusINIT.Visible = true; }


            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 10);

            //načtení statusu relé
            if ((TempRegister.LongValue &1) > 0)
            {
                // Bits 0 to 2 of register 10 colour relay buttons 1 to 3 and fill summary columns
                // 0 to 2 with "1" or "0".
                BtRelay1.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluMiniIO, "1", 0);
            }
            else
            {
                BtRelay1.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluMiniIO, "0", 0);
            }

            if ((TempRegister.LongValue & 0x02) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluMiniIO, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluMiniIO, "0", 1);
            }

            if ((TempRegister.LongValue & 0x04) > 0)
            {
                BtRelay3.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluMiniIO, "1", 2);
            }
            else
            {
                BtRelay3.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluMiniIO, "0", 2);
            }

            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 14);
            // Voltage in thousandths: raw 4567 shows as 4.567.
            Double d = Convert.ToDouble(TempRegister.LongValue);
            Double value = d / 1000;
            LbAI1_Voltage.Text = String.Format("{0:F3}", value, 3);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F3}", value, 3), 3);
            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 18);
            // Resistance in tenths: raw 12345 shows as 1234.50.
            d = Convert.ToDouble(TempRegister.LongValue);
            value = d / 10;
            LbAI1_Resistance.Text = String.Format("{0:F2}", value, 2);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F2}", value, 2), 4);

            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 22);
            // The cast to Int16 turns the 16-bit raw value into a signed one, so 65436 becomes
            // -100 and shows as -1.00; the values are in hundredths.
            value = (Int16) TempRegister.LongValue;
            value = value / 100;
            LbAI1_Pt1000.Text = String.Format("{0:F2}", value, 2);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F2}", value, 2), 5);


            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 15);
            // If Update finds no cached block holding this register, LongValue keeps the previous
            // register's value and that number is shown here.
            d = Convert.ToDouble(TempRegister.LongValue);
            value = d / 1000;
            LbAI2_Voltage.Text = String.Format("{0:F3}", value, 3);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F3}", value, 3), 6);
            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 19);
            d = Convert.ToDouble(TempRegister.LongValue);
            value = d / 10;
            LbAI2_Resistance.Text = String.Format("{0:F2}", value, 2);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F2}", value, 2), 7);
            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 23);
            value = (Int16)TempRegister.LongValue;
            value = value / 100;
            LbAI2_Pt1000.Text = String.Format("{0:F2}", value, 2);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F2}", value, 2), 8);


            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 16);
            d = Convert.ToDouble(TempRegister.LongValue);
            value = d / 1000;
            LbAI3_Voltage.Text = String.Format("{0:F3}", value, 3);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F3}", value, 3), 9);
            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 20);
            d = Convert.ToDouble(TempRegister.LongValue);
            value = d / 10;
            LbAI3_Resistance.Text = String.Format("{0:F2}", value, 3);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F2}", value, 3), 10);
            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 24);
            value = (Int16)TempRegister.LongValue;
            value = value / 100;
            LbAI3_Pt1000.Text = String.Format("{0:F2}", value, 2);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F2}", value, 2), 11);

            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 17);
            d = Convert.ToDouble(TempRegister.LongValue);
            value = d / 1000;
            LbAI4_Voltage.Text = String.Format("{0:F3}", value, 3);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F3}", value, 3), 12);
            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 21);
            d = Convert.ToDouble(TempRegister.LongValue);
            value = d / 10;
            LbAI4_Resistance.Text = String.Format("{0:F2}", value, 2);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F2}", value, 2), 13);
            //vytvoření prakticky vodicího reg - pro aktualizaci registru - kvůli jiným funkcím
            TempRegister.Update(channel, realadresamoduluMiniIO, 25);
            value = (Int16)TempRegister.LongValue;
            value = value / 100;
            LbAI4_Pt1000.Text = String.Format("{0:F2}", value, 2);
            pop.Update(channel, realadresamoduluMiniIO, String.Format("{0:F2}", value, 2), 14);
        }//ReadingTimer_Tick

        #endregion
        //KONEC Timer Events






        //KALIBRACE
        #region Kalibrace
        //KALIBRACE__________________________________Kalibrace__________________________________
        //KALIBRACE__________________________________Kalibrace__________________________________
        //KALIBRACE__________________________________Kalibrace__________________________________

       



        /// <summary>
        /// Kalibrace calys 10
        /// </summary>
        private void kalibrujCalys10()
        {
            try
            {
                // Runs the calibration steps chosen by the three check boxes, with the calibrator
                // already open and in remote state on CalibratorSerialPort. For each range it sets
                // the calibrator to zero and issues the writes of povolenikal and offsetkalib. It
                // then sets full scale and issues the writes of povolenikal and spankalib, then
                // sets a mid value and reads one register to judge the result. Each step ends with
                // a fixed sleep on the UI thread, so the form repaints only where Refresh is
                // called.
                string message = "Connect calibrator on clips AI1 - AGND";
                string caption = "Connect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                TbInfo.AppendText("Calibrating...\r\n");

                // The dialog form takes its picture and message through static fields, so these
                // are set before ShowDialog, which blocks until the user closes it.
                if (Chb1600Ohm.Checked == true) //ATOL kalibrace
                {
                    //***********Kalibrace ATOL
                    FormMMIOChangeinputs frmMMIOchain = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 12;
                    FormMMIOChangeinputs.message = "Set resistance range! 0-1600Ohm";
                    frmMMIOchain.ShowDialog();
                    Refresh();
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    // Example: register 2 at 0x01 becomes 0x81 with bit 0x80 set. The next write
                    // clears bits 4 to 7, 0x80 among them, and sets 0x20, giving 0x21.
                    this.SetMaskValue(0x80, 128, 2);

                    this.SetMaskValue(0xF0, 32, 2);
                    System.Threading.Thread.Sleep(4000);
                    // Full-scale point for this range, with the same settle-and-write pattern but
                    // value 64 in bits 4 to 7.
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    System.Threading.Thread.Sleep(2000);
                    this.SetMaskValue(0x80, 128, 2);
                    this.SetMaskValue(0xF0, 64, 2);
                    System.Threading.Thread.Sleep(4000);
                    //**************kalibrace Pt1000
                    CalibratorSerialPort.Write("RANGE_OUT RT,TYP_PT1000,CEL\n");
                    
                    CalibratorSerialPort.Write("OUT +2.5000e+0001\n");
                    System.Threading.Thread.Sleep(5000);

                    //Createregister to read
                    CreateAndRegisterVariables(21);
                    mDriver.UpdateItem(mStatusItem);
                    // The register is cast to Int16 and compared with 2500, a target of 25.00 in
                    // hundredths.
                    doublevalue = (Int16)mStatus.GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
                    // h is the absolute deviation in raw counts and hh the signed deviation
                    // divided by 100. Example: raw 2512 gives h 12 and hh 0.12, below the limit of
                    // 25, so the line ends in OK.
                    double h = Math.Abs(doublevalue - 2500);
                    double hh = doublevalue - 2500;
                    hh = hh / 100;
                    string h_ = String.Format("{0:F3}", hh, 3);
                    if (h < 25) TbInfo.AppendText("AI1-AI4 (Pt 1000)" + "\t" + "Dev. pieces: " + Convert.ToString(h) + "\t" + "Devi. range: " + Convert.ToString(hh) + " °C" + "\t" + "|OK|" + "\r\n");
                    else TbInfo.AppendText("AI1-AI4 (Pt 1000)" + "\t" + "Dev. pieces: " + Convert.ToString(h) + "\t" + "Devi. range: " + Convert.ToString(hh) + " °C" + "\t" + "|BAD|" + "\r\n");
                }

                // Same offset and span sequence on the 5000 range, then checked with the
                // calibrator at 2500 against register 17.
                if (Chb5000Ohm.Checked == true) //Atol kalibrace
                {//kalibrace 5000 ohmu
                    FormMMIOChangeinputs frmMMIOchain = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 13;
                    FormMMIOChangeinputs.message = "Set resistance range! 0-5000 Ohm";
                    frmMMIOchain.ShowDialog();
                    Refresh();
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    this.SetMaskValue(0x80, 128, 2);
                    this.SetMaskValue(0xF0, 32, 2);
                    System.Threading.Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    System.Threading.Thread.Sleep(3000);
                    this.SetMaskValue(0x80, 128, 2);
                    this.SetMaskValue(0xF0, 64, 2);
                    System.Threading.Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    System.Threading.Thread.Sleep(5000);
                    //Createregister to read
                    CreateAndRegisterVariables(17);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (Int16)mStatus.GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
                    // Target 25000 raw counts in tenths. Example: raw 25013 gives h 13, shown as
                    // 1.3, which is under the limit of 20.
                    double h = Math.Abs(doublevalue - 25000);
                    double hh = doublevalue - 25000;
                    hh = hh / 10;
                    string h_ = String.Format("{0:F1}", hh, 1);
                    if (h < 20) TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Convert.ToString(h) + "\t" + "Devi. range: " + Convert.ToString(h_) + " Ohm" + "\t" + "|OK|" + "\r\n");
                    else TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Convert.ToString(h) + "\t" + "Devi. range: " + Convert.ToString(h_) + " Ohm" + "\t" + "|BAD|" + "\r\n");
                    // The calibrator is left at RANGE_OUT V5 with zero output before the next
                    // step.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                // Voltage calibration with the offset at 0 and the span at 10, then a check at 5
                // against register 13.
                if (Chb10V.Checked == true)
                {
                    //***********KALIBRACE NAPĚTÍ
                    FormMMIOChangeinputs frmMMIOchain3 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 14;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    frmMMIOchain3.ShowDialog();
                    Refresh();
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    this.SetMaskValue(0x80, 128, 2);
                    this.SetMaskValue(0xF0, 32, 2);
                
                    System.Threading.Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    System.Threading.Thread.Sleep(3000);
                    this.SetMaskValue(0x80, 128, 2);
                    this.SetMaskValue(0xF0, 64, 2);
                    System.Threading.Thread.Sleep(4000);
               
                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                    System.Threading.Thread.Sleep(5000);
                    //*************KALIBRACE napětí - čtení kanálu do registru
                    CreateAndRegisterVariables(13);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (Int16)mStatus.GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
                    // Target 5000 in thousandths. Example: raw 5150 gives h 150 and 0.150, under
                    // the limit of 200, so OK.
                    double h = Math.Abs(doublevalue - 5000);
                    double hh = doublevalue - 5000;
                    hh = hh / 1000;
                    string h_ = String.Format("{0:F3}", hh, 3);
                    if (h < 200) TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\t" + "Dev. pieces: " + Convert.ToString(h) + "\t" + "Devi. range: " + Convert.ToString(h_) + " V" + "\t" + "|OK|" + "\r\n");
                    else TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\t" + "Dev. pieces: " + Convert.ToString(h) + "\t" + "Devi. range: " + Convert.ToString(h_) + " V" + "\t" + "|BAD|" + "\r\n"); 
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                   
                }

                // The message reuses the variables from the first prompt; the calibrator output is
                // set to zero only after the user confirms.
                message = "Disconnect calibrator!";
                caption = "Disconnect calibrator";
                buttons = MessageBoxButtons.OK;
                Refresh();
                result = MessageBox.Show(message, caption, buttons);
                Refresh();
                //Disable calibration
                TbInfo.AppendText("Calibrator disconnected!" + "\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V" + "\r\n");
                System.Threading.Thread.Sleep(1000);
                // Zero output on RANGE_OUT V50, then LOC, before the port is closed.
                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                System.Threading.Thread.Sleep(1000);
                CalibratorSerialPort.Write("LOC\n");
               
                CalibratorSerialPort.Close();
                //Nastaveni analogových výstupů na 5 V pomoci reálních hodnot
                if (ChbSetAO.Checked == true)
                {
                    TbInfo.AppendText("Setting analog outputs..." + "\r\n");
                    // Writes 50 to register 11, which by the tenths scale used in readnastaveni
                    // reads back as 5.00.
                    SetMaskValue(0xFFFF, 50, 11);
                    CbAO1.Text = "5,00";   
                }

                // The timer is off while bit 0 of register 2 is set, as writealltoeeprom does, and
                // while readsettings reloads the controls.
                ReadingTimer.Enabled = false;
                this.SetMaskValue(0x01, 1,2); //zapis do eepromu
                //kalibrace zavřena
                this.Refresh();
                //Nacteni novych hodnot z readeru
                readsettings();
                ReadingTimer.Enabled = true;
            }
            catch (System.Exception ex)
            {
                // Any exception, including a write failure on the port, skips the remaining steps.
                // The log gets the message, a box shows it, and the timer is re-enabled.
                TbInfo.AppendText(ex.Message + "\r\n");
			    string message = ex.Message;
		        string caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                ReadingTimer.Enabled = true;
        }
            // Runs on both the normal and the exception path, so the port is closed whichever way
            // the try block ends.
            CalibratorSerialPort.Close(); //vypnutí portu -separátní nevypíná....
        }//kalibrace calys10


        /// <summary>
        /// Nastaveni bitu
        /// </summary>
        private void povolenikal()
        {
            // Sets bit 0x80 of register 2 only; the calibration sequence repeats this write inline
            // before each offset or span step.
            this.SetMaskValue(0x80, 128, 2); // spustí kalibraci
        }//povolenikal


        /// <summary>
        /// Nastavení kalibrace
        /// </summary>
        private void offsetkalib()
        {
            // Writes 0x20 into bits 4 to 7 of register 2, clearing 0x80 along with the others.
            this.SetMaskValue(0xF0, 32, 2);
        }//offsetkalib


        /// <summary>
        /// Nastavení sirkovy kalibrace
        /// </summary>
        private void spankalib()
        {
            // Writes 0x40 into bits 4 to 7 of register 2.
            this.SetMaskValue(0xF0, 64, 2);
        }//spankalib


        #endregion
        //KONEC kalibrace

                


        //EVENTS
        #region BUNTTON EVENTS




        //RELE 1

        private void BtRelay1_Click(object sender, EventArgs e)
        {
            // Toggles bit 0 of register 9; the timer shows the result from bit 0 of register 10.
            this.SetNegativeValue(0x01, 9);
        }

        
        //RELE 2

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(0x02, 9);
        }

        
        //RELE 3

        private void BtRelay3_Click(object sender, EventArgs e)
        {
            // Toggles bit 0x04 of register 8; the button starts disabled in the designer.
            this.SetNegativeValue(0x04, 8);
        }

        
        //RELE 4

        private void BtRelay4_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(0x08, 8);
        }

        
        //RELE 5

        private void BtRelay5_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(0x10, 8);
        }

        
        //RELE 6

        private void BtRelay6_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(0x20, 8);
        }

        
        //RELE 7

        private void BtRelay7_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(0x40, 8);
        }





        // nulování LDI


        private void BtZeroLDI1_Click(object sender, EventArgs e)
        {//vynulování LDI
            this.SetMaskValue(0x100, 0,8);
            this.SetMaskValue(0x100, 0x100, 8);
        }
        private void BtZeroLDI2_Click(object sender, EventArgs e)
        {//vynulování LDI
            this.SetMaskValue(0x200, 0, 8);
            this.SetMaskValue(0x200, 0x200, 8);
        }

        private void BtZeroLDI3_Click(object sender, EventArgs e)
        {//vynulování LDI
            this.SetMaskValue(0x400, 0,8);
            this.SetMaskValue(0x400, 0x400, 8);
        }

        private void BtZeroLDI4_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x0800, 0,8);
            this.SetMaskValue(0x0800, 0x0800, 8);
        }




       
        //Analogové výstupy

        


        //CbAO1_KeyDown
        private void CbAO1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(CbAO1.Text) <= 10)
                    {
                        Monitor.Enter(this);
                        longvalue = Convert.ToInt64(Convert.ToDouble(CbAO1.Text) * 10);

                        this.SetMaskValue(0xFFFF, Convert.ToUInt16(longvalue),11);
                        lastvalue = CbAO1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbAO1.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0-10)";
                string caption = "Only number (0-10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbAO1.Text = lastvalue;
            }
        }//CbAO1_KeyDown

        //Leave  - CbAO1_Leave
        private void CbAO1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check and write on leaving the box, so a typed value is applied by tabbing
                // away.
                if (Convert.ToDouble(CbAO1.Text) <= 10)
                {
                    Monitor.Enter(this);
                    longvalue = Convert.ToInt64(Convert.ToDouble(CbAO1.Text) * 10);

                    this.SetMaskValue(0xFFFF, Convert.ToUInt16(longvalue), 11);
                    lastvalue = CbAO1.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbAO1.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0-10)";
                string caption = "Only number (0-10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbAO1.Text = lastvalue;
            }
        }//CbAO1_Leave
        //CbAO1_SelectedIndexChanged
        private void CbAO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while readsettings fills the box; otherwise the same check and write as the
            // key handler.
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbAO1.Text) <= 10)
                    {
                        Monitor.Enter(this);
                        longvalue = Convert.ToInt64(Convert.ToDouble(CbAO1.Text) * 10);

                        this.SetMaskValue(0xFFFF, Convert.ToUInt16(longvalue), 11);
                        lastvalue = CbAO1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbAO1.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbAO1.Text = lastvalue;
                }
            }

        }//CbAO1_SelectedIndexChanged

        #endregion
        //KONEC		EVENTS





        //buttons events
        #region BUTTON EVENTS

        //zápis do eepromu
        private void BtWritealleeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }//BtWritealleeprom_Click

        //Change baudrate
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turns the chosen rate back into the code 10 to 17 that readbaudrate reads and writes
            // it to the high byte of register 3, keeping the address byte. If the text matches no
            // entry, br keeps its previous value.
            if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                // Example: 9600 gives code 13, and 13 << 8 = 0x0D00; SetMaskValue with mask 0xFF00
                // changes only the high byte.
                UInt16 br_ = (UInt16)(br << 8);
                SetMaskValue(0xFF00, br_, 3);  //nastaveni hodnoty na druhem bytu na adrese 2 registru modulu
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        #endregion
        //KONEC Button events







                //INITIALIZATION
        #region INITIALIZATION

        //INITIALIZACE 
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Puts the module into init with bit 0x10 of register 2 and checks bit 0x400 of the
            // same register. It then probes every serial port for the calibrator and runs the
            // calibration on each port that answers. The timer is off meanwhile, and the button is
            // hidden; BtAbortInitialzitation sits at the same place.
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            // After the log is cleared, the telegram limit drops to 200 ms. Only the constructor
            // path sets it from FormTransferChannel.timeout, so the shorter limit stays for the
            // rest of this form.
            TbInfo.Text = "";
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);
            //Povoleni initu v řadiči
            SetMaskValue(0x10, 16, 2);

            //Čekání na povolení eeprom
            CreateAndRegisterVariables(2);
            // The read right after the write decides: if bit 0x400 is clear, the process stops
            // with a message in the log.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            doublevalue = mStatus.GetInt64(ValueSelection.Module, out attributes, ValueTransformation.SCADARuntimeStandard);
            if ((Convert.ToInt32(doublevalue) & 0x400) > 0)
            {
                //Načtení hodnot
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!" + "\r\n");
                //Initializace Calys - pokud je připojen

                foreach (string port in ports)
                {
                    try
                    {
                        // Each port is tried in turn. The port object is reused, so it is closed
                        // first if a previous try or calibration left it open.
                        if (CalibratorSerialPort.IsOpen == true)
                        {
                            CalibratorSerialPort.Close();
                        }
                        CalibratorSerialPort.PortName = port;
                        CalibratorSerialPort.BaudRate = 9600;
                        CalibratorSerialPort.Open();
                        // ReadLine waits at most 250 ms, after the 500 ms pause for the reply to
                        // the identification query; a timeout throws and is logged, and the loop
                        // moves on.
                        CalibratorSerialPort.ReadTimeout = 250;

                        CalibratorSerialPort.Write("*IDN?\n");
                        System.Threading.Thread.Sleep(500);
                        string data = CalibratorSerialPort.ReadLine();
                        // Only a reply containing the expected identification text puts the
                        // calibrator in remote state and starts calibration; kalibrujCalys10
                        // closes the port itself.
                        if (data.Contains("CALYS10") == true)
                        {
                            CalibratorSerialPort.Write("REM\n"); //vzdáleny stav
                            TbInfo.AppendText("Calys 10 connected! (" + port + ")" + "\r\n");
                            //Spuštění kalibrace
                            kalibrujCalys10();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        TbInfo.AppendText(ex.ToString() +"\r\n");
                    }
                }
                CalibratorSerialPort.Close();

            }
            else
            {
                TbInfo.AppendText("Must set init mode!" + "\r\n");
                TbInfo.AppendText("Calibration break!" + "\r\n");

            }

            // The timer is turned back on and the settings reread whether or not calibration ran;
            // DoEvents lets the log repaint before Finish is added.
            ReadingTimer.Enabled = true;
            readsettings();
            Application.DoEvents();
            TbInfo.AppendText("Finish!" + "\r\n");
            BtInitialization.Visible = true;

        }// BtInitialization_Click

        //Enter  - pro vykonani akce po stisknuti entu
        private void CbAO1_Enter(object sender, EventArgs e)
        {
            lastvalue = CbAO1.Text;
        }
              

        #endregion
        //KONEC INITIALIZACE







        //FORM SIZE
        #region FORMSIZE
        
               
        //Kod k zvětšování okna

        #region kodkzvetsovanivelkostioknta

        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum and maximum to the same size fixes the window;
            // FormMain.BorderWidth is added to the width only. Example: ChangeFormSize(310, 490)
            // with a border width of 16 gives 326 by 490.
            MinimumSize = new Size(width+FormMain.BorderWidth , height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        #endregion
        //KONEC kód



        #endregion    
 
        //Načtení jako backup nastavení a čtení pomocí tohoto formuláře
        #region Registr klasy zapamatovani hlavičky


        //********************************************************************************************1. Trida pro registr uložených hodnot
        private class Register
        {
            /// <summary>
            /// Looks up one register of one station in the cached blocks of FormMain.Blocks for a
            /// channel. Row 0 of a long[,] block holds the station, first register, count and error
            /// flag, row 1 holds the values by offset, and row 2 holds the entries turned into
            /// strings. A lookup stops at the first block of the station that covers the register.
            /// </summary>
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
            //načtení hodnoty pri vytvareni objektu

            public Register(int channel, int adress, int register)
            {
                // When no block matches, the fields keep their defaults: LongValue 0, StringValue
                // null and ErrorValue 0.
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // projednani jednotlivych modulu a najit adresu
                foreach (long[,] block in FormMain.Blocks[channel])
                {//projendnaní každeho bloku
                    if (block[0, 0] == Convert.ToInt64(adress)) //nalezení adresy
                    {
                        // The upper bound first + count is exclusive, so with first 10 and count
                        // 16 registers 10 to 25 pass, register 26 does not. The two tests are joined
                        // with the non-short-circuit &, so both are always evaluated.
                        if (block[0, 1] <= register & register < (block[0, 2] + block[0, 1]))
                        {//urceni registru
                            // The column is the offset from the block's first register. Example:
                            // with first register 10, register 14 reads column 4.
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }//konec instrukci

            //vytvoření aktualizace hodnoty
            public void Update(int channel, int adress, int register)
            {
                // Repeats the constructor lookup for another register; if nothing matches, the
                // earlier values stay and are returned again. The channel field is not updated
                // here.
                this.adress = adress;
                this.register = register;
                // projednani jednotlivych modulu a najit adresu
                foreach (long[,] block in FormMain.Blocks[channel])
                {//projendnaní každeho bloku
                    if (block[0, 0] == Convert.ToInt64(adress)) //nalezení adresy
                    {
                        if (block[0, 1] <= register & register < (block[0, 2] + block[0, 1]))
                        {//urceni registru
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }


            public long LongValue
            {
                get
                {
                    return this.longvalue;
                }
            }//konec vlastnosti

            public string StringValue
            {
                get
                {
                    return this.stringvalue;
                }
            }//konec vlastnosti

            public int ErrorValue
            {
                get
                {
                    return this.errorvalue;
                }
            }//konec vlastnosti
        } //konec registru 
        #endregion





        //Načtení jako backup nastavení a čtení pomocí tohoto formuláře
        #region popis- popisový soubor

        //********************************************************************************************9. Třída zápisu hodnot do popisového řádku
        private class Popis
        {
            //chovani pro vypisy na prvni strance
            private int channel;
            /// <summary>
            /// Writes status text into the summary blocks in FormMain.FormResume, found by the
            /// channel and station strings in row 0 of each string[,] block.
            /// </summary>
            private int adress;
            private string statusvalue;
            private int statusindex;
            public Popis()
            {

            }

            /// <summary>
            /// Only the first matching block is changed; if none matches, for example after Remove,
            /// the call does nothing. statusindex must be below the block's 15 columns.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] blok in FormMain.FormResume)
                {
                    if (blok[0, 0] == Convert.ToString(channel))
                    {
                        if (blok[0, 1] == Convert.ToString(adress))
                        {
                            blok[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            } //update

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] blok in FormMain.FormResume)
                {
                    if (blok[0, 0] == Convert.ToString(channel))
                    {
                        if (blok[0, 1] == Convert.ToString(adress))
                        {
                            // Returning right after the removal stops the loop before it moves on
                            // over the changed collection.
                            FormMain.FormResume.Remove(blok);
                            return;
                        }
                    }
                }
            } //remove

            public string StringValue
            {
                get
                {
                    return this.statusvalue;
                }
            }
        } //konec popisovych bloků
        #endregion
    }
}
