/*
 * Reads, shows and changes the settings of an eight-input analog module over Modbus, and shows its
 * live input values. The constructor builds a Modbus driver on the shared channel chosen by
 * FormTransferChannel.kanal. Load takes the station address, reads the firmware, module id,
 * address, baud rate and range registers through short-lived registered variables, and adds a row
 * to FormMain.FormResume. The 250 ms ReadingTimer then scales the raw values it finds in
 * FormMain.Blocks by each input's range and copies them into labels and that resume row. Every
 * write is a read-modify-write through SetMaskValue, and allowwrite keeps the combo handlers from
 * writing while values are loaded into the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_F00E_fw_0103 : Form
    {

        #region variable
        /// <summary>
        /// Firmware values that readfirmware accepts as supported. They are compared with the raw
        /// decimal content of register 1000, so a register value of 103 matches.
        /// </summary>
        List<int> fwlist = new List<int>() { 103 };
        /// <summary>
        /// Replaced by every call to CreateAndRegisterVariables or CreateAndRegisterVariables100,
        /// so callers must read or write it right after the call that created it.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Filled by the last CreateAndRegisterVariables100 call; element i stands for register
        /// startadress + i.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item wrapping mStatus; passing it to UpdateItem or WriteItem is how the driver
        /// reads or writes the register.
        /// </summary>
        private UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        /// <summary>
        /// readadresamodulu is the low byte read from register 1003 and keys the resume row;
        /// realadresamodulu comes from FormTransferChannel.adress on load and is the Modbus station
        /// number for every request; bordersize keeps the system frame border width.
        /// </summary>
        int readadresamodulu, realadresamodulu, bordersize;
        /// <summary>
        /// Assigned only when the channel type is Serial, TCPGate or TCP.
        /// </summary>
        private ModbusUpdateDriver mDriver;        
        /// <summary>
        /// Port names are taken once, when the form object is constructed.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Shared out-parameter of GetInt64; quality checks must read it right after the call that
        /// filled it.
        /// </summary>
        RuntimeValueAttributes attributes;
        /// <summary>
        /// Index into FormMain.COMCHANNEL, FormMain.Blocks and the FormTransferChannel channel
        /// arrays; its text is also column 0 of the resume row.
        /// </summary>
        int channel;
        /// <summary>
        /// Scratch values: longvalue holds the register in SetMaskValue and readbaudrate, uptime
        /// the low word in the timer, and value the shifted range code in ChangeRange.
        /// </summary>
        long longvalue,uptime, value;
        /// <summary>
        /// Baud rate code kept in register 1004; 0x0A to 0x11 stand for 1200 to 115200 in the order
        /// of the CbBaudrate list.
        /// </summary>
        int br;
        /// <summary>
        /// False while settings are being loaded into the controls, so the baud and range handlers
        /// do not write the values they were just given back to the module.
        /// </summary>
        bool allowwrite;        
        /// <summary>
        /// lastvalue is the last accepted new-address text and is put back on invalid input;
        /// vysledek is the last value read by readiniceprom or hodnotachannelu, as a decimal
        /// string.
        /// </summary>
        string lastvalue, vysledek;
        /// <summary>
        /// Raw value of the input last read in the timer, as a double.
        /// </summary>
        double vyctena;
        #endregion

        #region konstruktor
        /// <summary>
        /// The station address is not known yet; realadresamodulu is set only in Form560_Load, so
        /// no register access may happen before Load.
        /// </summary>
        public Form_id_F00E_fw_0103(FormTransferChannel frmTransfer)
        {
            // The static channel index is copied once, so later changes to
            // FormTransferChannel.kanal do not affect an open form.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // The driver is built here, but the variables it serves are created on each read or
            // write with the station address current at that moment.
            CreateAndOpenChannelAndDriver();
        }        
        #endregion

        #region subrutiny pro cteni a zapis
        //zjistim hodnotu 1 registru a nastavime na danych pozicich data, potom zapiseme do modulu
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // Registers a fresh one-register variable for the target register and reads it first,
            // so the bits outside the mask keep the module's current values.
            CreateAndRegisterVariables(adress);
            // This synchronous read must finish before the mask is applied; without it the write
            // would be built from the default value 0.
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.None);
            
            // On a bad read nothing is written, because the cleared bits would otherwise be merged
            // into an unknown value.
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // Example: the register reads 0x0305, mask 0x00FF and setvalue 0x000C give 0x0300
                // and then 0x030C. setvalue is ORed in as given, so only bits inside the mask are
                // expected in it.
                longvalue &= ~mask;
                longvalue |= setvalue;
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.None);
                // Writes the merged value to the same register that was just read; this happens
                // only on the good-quality branch.
                mDriver.WriteItem(mStatusItem);
            }
        }
        /// <summary>
        /// Picks the channel object by the type text in FormMain.COMCHANNEL; TCPGate and TCP both
        /// use mTCPChannel at the same index. It then sets the telegram timeout from
        /// FormTransferChannel.timeout in milliseconds, which BtInitialization_Click later
        /// overrides.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()   // vytvori a otevre kanal= comport a driver = modbus
        {
            if ((FormMain.COMCHANNEL[channel, 0]) == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[(channel)];
                mDriver.InitDriver();
            }
            if ((FormMain.COMCHANNEL[channel, 0]) == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[(channel)];
                mDriver.InitDriver(); 
            }
            if ((FormMain.COMCHANNEL[channel, 0]) == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[(channel)];
                mDriver.InitDriver();
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
        /// <summary>
        /// Builds one read/write variable for a one-based register number, and registers it with
        /// the driver in a new list on each call.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0);
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            ModbusHWAddress modbusAddressStatus = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException for a station address outside 0..255.
            modbusAddressStatus.StationNumber = Convert.ToByte(realadresamodulu);
            modbusAddressStatus.AnalogType = AnalogType.RHoldingRegister;
            modbusAddressStatus.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
            // One-based register numbers become zero-based Modbus addresses: register 1002 is
            // requested at address 1001.
            modbusAddressStatus.ReadStartingAddress = register - 1;
            modbusAddressStatus.ReadQuantityInputs = 1;
            modbusAddressStatus.WriteStartingAddress = register - 1;
            // Writes use PresetMultipleRegisters (function 16) even for this single register.
            modbusAddressStatus.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;
            mStatus.CommunicationParameters = modbusAddressStatus;
            mStatusItem = new UpdaterItem(mStatus);
            updaterItems.Add(mStatusItem);
            mDriver.RegisterData(updaterItems);
        }

        /// <summary>
        /// Registers length consecutive holding registers starting at a one-based address. Element
        /// i reads from address startadress + i - 1 with quantity length - i, so the first element
        /// spans the whole block. For example, 1002 with length 2 gives element 0 at 1001 with
        /// quantity 2 and element 1 at 1002 with quantity 1. No write address is set, so writes go
        /// through SetMaskValue instead.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updaterItems = new UpdaterItemsList();
            for (int i = 0; i < length; ++i)
            {
                // mStatus is created only on the first pass and gets the same address as element
                // 0; callers update mStatusItem and then read the array values.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M500 Stavy", "", ValueAccess.ReadWrite, 0);
                }
                m100Variables[i] = new Int64CommunicationVariable("" + i, "", ValueAccess.ReadWrite, 0);
                ModbusHWAddress modbusAddressStatus = new ModbusHWAddress();
                modbusAddressStatus.StationNumber = Convert.ToByte(realadresamodulu);
                modbusAddressStatus.AnalogType = AnalogType.RHoldingRegister;
                modbusAddressStatus.ReadFunctionCode = FunctionCode.ReadHoldingRegister;
                modbusAddressStatus.ReadStartingAddress = startadress + i - 1;
                modbusAddressStatus.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = modbusAddressStatus;
                    mStatusItem = new UpdaterItem(mStatus);
                    updaterItems.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = modbusAddressStatus;   
                UpdaterItem item = new UpdaterItem(m100Variables[i]);
                updaterItems.Add(item);
            }
            mDriver.RegisterData(updaterItems);
        }

        /// <summary>
        /// Loads every setting in a fixed order with writes blocked. readaddress must run before
        /// the resume row is built, because it fills readadresamodulu.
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
            // The initialization group is usable only when the configured station address is 1 or
            // lower.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            // Writes are enabled again only after all the controls hold the values read from the
            // module.
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1000 and marks the firmware field green when the value is in fwlist, or
        /// red with a warning otherwise. It shows decimal and hex, so 103 appears as "103 (67)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1000, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmwarevalue = (int)m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.None);
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                // After a bad read the method leaves before the supported-version check, so the
                // red "Read error!" text stays in place.
                return;
            }
            if (fwlist.Contains(firmwarevalue))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }            
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmwarevalue) + " (" + string.Format("{0:X}", firmwarevalue) + ")";
        }

        /// <summary>
        /// Reads register 1001 and shows it in decimal and hex; the read quality is not checked
        /// here.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(1001,1);
            mDriver.UpdateItem(mStatusItem);
            long read_modulvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.None);

            // Only the value 61454 keeps the normal background; any other value is shown in red.
            if (read_modulvalue == 61454)
            {
                string[] a;
                a = (this.Text).Split(new char[] { '(' });
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(read_modulvalue) + " (" + string.Format("{0:X}", read_modulvalue) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(read_modulvalue) + " (" + string.Format("{0:X}", read_modulvalue) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(read_modulvalue) + " (" + string.Format("{0:X}", read_modulvalue) + ")";
                toolTip1.SetToolTip(this.TbModulHexa, Convert.ToString(read_modulvalue) + " (" + string.Format("{0:X}", read_modulvalue) + ")");
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 1002 and 1003 together after a 100 ms pause. It shows the address from
        /// the low byte of 1003 and marks the INIT state, or an address that differs from the one
        /// the form talks to.
        /// </summary>
        private void readaddress()
        {
            TimeSpan timeToWait = TimeSpan.FromSeconds(0.1);
            System.Threading.Thread.Sleep(timeToWait);
            CreateAndRegisterVariables100(1002, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes atrr;
            // Both reads use the local atrr, so the shared attributes field is not changed by this
            // method.
            long status = m100Variables[0].GetInt64(ValueSelection.ReadValue, out atrr, ValueTransformation.None);
            long read_adresamodulu = m100Variables[1].GetInt64(ValueSelection.ReadValue, out atrr, ValueTransformation.None);
            // Only the low byte is the address: 0x0305 gives 5.
            readadresamodulu = Convert.ToInt32(read_adresamodulu & 0xFF);
            // Bit 0x0100 of register 1002 marks INIT mode; the same bit drives the Init status
            // label in the timer.
            if ((status & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                // A red field means the module reports an address other than the station number
                // this form uses.
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address handler does not check allowwrite, so if this text selects a list
            // item, that handler writes the value back to register 1003.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        /// <summary>
        /// Reads register 1004 and selects the matching baud rate; for example code 0x0D shows
        /// 9600. An unknown code leaves the previous text and turns the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(1004, 1);
            mDriver.UpdateItem(mStatusItem);
            // The color is reset first, so a red mark from an earlier read clears once a known
            // code arrives.
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.None);
            br = Convert.ToInt16(longvalue & 0xFFFF);
            if (br == 0x0A) CbBaudrate.Text = "1200";
            else if (br == 0x0B) CbBaudrate.Text = "2400";
            else if (br == 0x0C) CbBaudrate.Text = "4800";
            else if (br == 0x0D) CbBaudrate.Text = "9600";
            else if (br == 0x0E) CbBaudrate.Text = "19200";
            else if (br == 0x0F) CbBaudrate.Text = "38400";
            else if (br == 0x10) CbBaudrate.Text = "57600";
            else if (br == 0x11) CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = Color.Red;
        }

        /// <summary>
        /// Lays out the form for the user profile in FormMain.programuser: "lite" is a narrow
        /// read-only view, "user" adds the range settings, and "service" also shows the
        /// initialization group and the CbAll box. Any other value keeps the layout already on
        /// screen.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 300);
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbAnalogInputs.Enabled = false;
                GbSettings.Visible = false;
                CbAll.Visible = false;
                Lball.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(640, 455);
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
                CbAll.Visible = true;
                Lball.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(470, 300);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
                CbAll.Visible = false;
                Lball.Visible = false;
            }
        }

        /// <summary>
        /// Only the analog range registers are read as settings.
        /// </summary>
        private void readnastaveni()
        {
            ReadAIRange();
        }

        /// <summary>
        /// Loads the range combo boxes from registers 1102 and 1103 with writes blocked, so
        /// selecting the read values does not trigger ChangeRange writes.
        /// </summary>
        private void ReadAIRange()
        {
            allowwrite = false;
            // One two-register read: element 0 is register 1102 (AI1 to AI4) and element 1 is 1103
            // (AI5 to AI8).
            CreateAndRegisterVariables100(1102, 2);
            mDriver.UpdateItem(mStatusItem);
            long setrangevaluemsb = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.None);
            // Each range register packs four inputs as 4-bit codes, input 1 in the low nibble.
            // Codes start at 10, so code 10 is list index 0 ("-10 to 10V") and code 15 is index 5
            // ("-20 to 20mA"). A code below 10 leaves the combo box with no selection.
            CbRangeAI1.SelectedIndex = RangeIndex(setrangevaluemsb & 0x0F);
            CbRangeAI2.SelectedIndex = RangeIndex((setrangevaluemsb & 0xF0) >> 4);
            CbRangeAI3.SelectedIndex = RangeIndex((setrangevaluemsb & 0xF00) >> 8);
            CbRangeAI4.SelectedIndex = RangeIndex((setrangevaluemsb & 0xF000) >> 12);
            // The same variable is reused for the second register; its nibbles map AI5 to AI8 as
            // the first register's map AI1 to AI4.
            setrangevaluemsb = m100Variables[1].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.None);
            CbRangeAI5.SelectedIndex = RangeIndex(setrangevaluemsb & 0x0F);
            CbRangeAI6.SelectedIndex = RangeIndex((setrangevaluemsb & 0xF0) >> 4);
            CbRangeAI7.SelectedIndex = RangeIndex((setrangevaluemsb & 0xF00) >> 8);
            CbRangeAI8.SelectedIndex = RangeIndex((setrangevaluemsb & 0xF000) >> 12);
            // Sets allowwrite back to true even when readsettings called this method, so
            // readsettings must not rely on it staying false afterwards.
            allowwrite = true;
        }

        /// <summary>
        /// Example: code 12 gives index 2, "-1 to 1V". Codes above 15 give an index past the six
        /// list items, and assigning that to SelectedIndex throws ArgumentOutOfRangeException.
        /// </summary>
        private static int RangeIndex(long code)
        {
            return code < 10 ? -1 : Convert.ToInt16(code) - 10;
        }
        #endregion

        #region zapise
        /// <summary>
        /// Sets bit 0x0001 of register 1002 and then reads register 1003 and writes it back
        /// unchanged (mask 0, value 0). The timer is stopped for the whole sequence, because the
        /// modal message box keeps handling events and ticks would otherwise run in between.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0001, 0x0001, 1002);  // zapis
            SetMaskValue(0x0000, 0x0000, 1003);  //vynulovani predchozich bitu
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }
        #endregion

        #region dalsi testovaci subrutiny
        // inicailizace eepromu
        private void iniceprom()
        {            
            // Writes 16 (0x0010) to register 1002 outright; no read happens first, so the value
            // from GetInt64 is discarded and every other bit is overwritten.
            CreateAndRegisterVariables(1002);                                  
            long writevalue = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.None);
            writevalue = 16;
            mStatus.SetInt64Value(ValueSelection.WriteValue, writevalue, attributes, ValueTransformation.None);
            // Each attempt calls WriteItem twice and keeps the result of the second call; up to
            // three attempts are made, each failure logged to TbInfo.
            mDriver.WriteItem(mStatusItem);
            bool error = !mDriver.WriteItem(mStatusItem);
            if (error == true)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)" + "\r\n");
                mDriver.WriteItem(mStatusItem);
                error = !mDriver.WriteItem(mStatusItem);
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)" + "\r\n"); 
                mDriver.WriteItem(mStatusItem);
                error = !mDriver.WriteItem(mStatusItem);
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)" + "\r\n");
            }
        }
        // cte status inicializace eepromu
        private void readiniceprom()
        {
            // Reads register 1002 into vysledek as a decimal string, re-registering and retrying
            // up to twice on bad quality. BtInitialization_Click then tests bit 0x0400 of that
            // value.
            CreateAndRegisterVariables(1002);
            mDriver.UpdateItem(mStatusItem);
            // DeadbandFilter is applied to this read, unlike the other reads in the form, which
            // use no transformation.
            vysledek = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.DeadbandFilter).ToString();
            bool error = ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad);
            // kdyz se nemuzeme cist tak to s tim vsim> 
            if (error == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)" + "\r\n");
                CreateAndRegisterVariables(1002);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.DeadbandFilter).ToString();
                error = ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad);
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)" + "\r\n");
                CreateAndRegisterVariables(1002);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.DeadbandFilter).ToString();
                mDriver.UpdateItem(mStatusItem);
                error = ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad);
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)" + "\r\n");
            }
        }

        /// <summary>
        /// Reads register 6 into vysledek with up to two retries, logging each bad read to TbInfo;
        /// the variable is registered only once, before the first attempt.
        /// </summary>
        private void hodnotachannelu()
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.DeadbandFilter).ToString();
            bool error = ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad);
            // kdyz se nemuzeme cist tak to s tim vsim> 
            if (error == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)" + "\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.DeadbandFilter).ToString();
                error = ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad);
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)" + "\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.DeadbandFilter).ToString();
                error = ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad);
            }
            if (error == true)
            {
                TbInfo.AppendText("Com error 3... read once more!(read half value)" + "\r\n");
            }
        }
        #region reset
        /// <summary>
        /// Requests a reset by setting bit 0x0002 of register 1002, then polls register 1002 up to
        /// three times, 100 ms apart, for bit 0x2000. The timer stays stopped until polling and any
        /// message box are done.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0002, 0x0002, 1002);  // zapis resetu

            for (int i = 0; i < 3; ++i)
            {
                CreateAndRegisterVariables100(1002, 1);
                mDriver.UpdateItem(mStatusItem);
                long status = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.None);
                if ((status & 0x2000) > 0)
                {
                    // Once the reset bit is seen, the low nibble of register 1011 is set to 1; for
                    // example 0x00A7 becomes 0x00A1.
                    SetMaskValue(0x000F, 0x0001, 1011);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    break;
                }
                TimeSpan timeToWait = TimeSpan.FromSeconds(0.1);
                System.Threading.Thread.Sleep(timeToWait);
                // The error appears only after the third poll and its pause have passed without
                // bit 0x2000.
                if (i == 2)
                {
                    string message = "Reset error!";
                    string caption = "Reset error!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
            ReadingTimer.Enabled = true;
        }
        #endregion
        #endregion

        #region skript po tiknuti casovace
        // skript po tiknuti casovace
        private void tm_Tick_Tick(object sender, EventArgs e)
        {

           // Live values come from FormMain.Blocks, which the form reads but does not fill.
           // Register lookups here use realadresamodulu, while the resume entries use
           // readadresamodulu.
           Register reg = new Register(channel, realadresamodulu, 1002);
           // Used to copy each formatted input value into this form's row in FormMain.FormResume.
           Popis pop = new Popis();
           // The error flag comes from the header of the block that holds register 1002; a value
           // of 1 is shown as Disconnected.
           if (reg.ErrorValue == 1)
           {
              toolStripStatusSTATUS.BackColor = Color.Red;
              toolStripStatusSTATUS.Text = "Disconnected!";
           }
           else
           {
           toolStripStatusSTATUS.BackColor = Color.Transparent;
           toolStripStatusSTATUS.Text = "Connected...";
           }
           // Same INIT bit 0x0100 of register 1002 that readaddress tests.
           if ((reg.LongValue & 0x0100) == 0)
              toolStripStatusINIT.Visible = false;
           else
              toolStripStatusINIT.Visible = true;

            // The label and resume updates below run while holding the lock on the form object, so
            // any other code locking the same object waits until Monitor.Exit.
            System.Threading.Monitor.Enter(this);

            // max and off carry over from input to input. An input with no range selected reuses
            // the previous input's scale, and AI1 with no selection shows 0.000 because both start
            // at 0.
            double max = 0, off = 0, newDum, newVal;
            //AI1
            reg.Update(channel, realadresamodulu, 1);
            vyctena = Convert.ToDouble(reg.LongValue);
            // Index 0 spans 20 V with an offset of 10, so raw 0 shows -10.000, raw 65535 shows
            // 10.000 and raw 32768 shows 0.000.
            if (CbRangeAI1.SelectedIndex == 0) { max = 20; off = 10; LbUnitAI1.Text = "V"; }
            else if (CbRangeAI1.SelectedIndex == 1) { max = 10; off = 5; LbUnitAI1.Text = "V"; }
            else if (CbRangeAI1.SelectedIndex == 2) { max = 2; off = 1; LbUnitAI1.Text = "V"; }
            else if (CbRangeAI1.SelectedIndex == 3) { max = 1; off = 0.5; LbUnitAI1.Text = "V"; }
            else if (CbRangeAI1.SelectedIndex == 4) { max = 0.3; off = 0.15; LbUnitAI1.Text = "V"; }
            else if (CbRangeAI1.SelectedIndex == 5) { max = 40; off = 20; LbUnitAI1.Text = "mA"; }
             // Scaling is linear over the 16-bit range: value = max / 65535 * raw - off. In the mA
             // range, raw 49151 gives 40 * 0.75 - 20 = 10.000.
             newDum = (max / 65535.0) * reg.LongValue;
             newVal = newDum - off;
             // F3 uses the current culture's decimal separator, the same one the resume row then
             // holds.
             LbValueAI1.Text = string.Format("{0:F3}", newVal);
             LbHexValueAI1.Text = string.Format("{0:X}", reg.LongValue);
             // Column 0 of row 2 in the resume row matched by channel and readadresamodulu gets
             // this value.
             pop.Update(channel, readadresamodulu, LbValueAI1.Text, 0);
            //AI2
            reg.Update(channel, realadresamodulu, 2);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI2.SelectedIndex == 0) { max = 20; off = 10; LbUnitAI2.Text = "V"; }
            else if (CbRangeAI2.SelectedIndex == 1) { max = 10; off = 5; LbUnitAI2.Text = "V"; }
            else if (CbRangeAI2.SelectedIndex == 2) { max = 2; off = 1; LbUnitAI2.Text = "V"; }
            else if (CbRangeAI2.SelectedIndex == 3) { max = 1; off = 0.5; LbUnitAI2.Text = "V"; }
            else if (CbRangeAI2.SelectedIndex == 4) { max = 0.3; off = 0.15; LbUnitAI2.Text = "V"; }
            else if (CbRangeAI2.SelectedIndex == 5) { max = 40; off = 20; LbUnitAI2.Text = "mA"; }
             newDum = (max / 65535.0) * reg.LongValue;
             newVal = newDum - off;
             LbValueAI2.Text = string.Format("{0:F3}", newVal);
             LbHexValueAI2.Text = string.Format("{0:X}", reg.LongValue);
             // AI2 comes from register 2 and goes to resume column 1, with the same range table as
             // AI1.
             pop.Update(channel, readadresamodulu, LbValueAI2.Text, 1);
            //AI3
            reg.Update(channel, realadresamodulu, 3);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI3.SelectedIndex == 0) { max = 20; off = 10; LbUnitAI3.Text = "V"; }
            else if (CbRangeAI3.SelectedIndex == 1) { max = 10; off = 5; LbUnitAI3.Text = "V"; }
            else if (CbRangeAI3.SelectedIndex == 2) { max = 2; off = 1; LbUnitAI3.Text = "V"; }
            else if (CbRangeAI3.SelectedIndex == 3) { max = 1; off = 0.5; LbUnitAI3.Text = "V"; }
            else if (CbRangeAI3.SelectedIndex == 4) { max = 0.3; off = 0.15; LbUnitAI3.Text = "V"; }
            else if (CbRangeAI3.SelectedIndex == 5) { max = 40; off = 20; LbUnitAI3.Text = "mA"; }
             newDum = (max / 65535.0) * reg.LongValue;
             newVal = newDum - off;
             LbValueAI3.Text = string.Format("{0:F3}", newVal);
             LbHexValueAI3.Text = string.Format("{0:X}", reg.LongValue);
             // AI3 comes from register 3 and goes to resume column 2.
             pop.Update(channel, readadresamodulu, LbValueAI3.Text, 2);
            //AI4
            reg.Update(channel, realadresamodulu, 4);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI4.SelectedIndex == 0) { max = 20; off = 10; LbUnitAI4.Text = "V"; }
            else if (CbRangeAI4.SelectedIndex == 1) { max = 10; off = 5; LbUnitAI4.Text = "V"; }
            else if (CbRangeAI4.SelectedIndex == 2) { max = 2; off = 1; LbUnitAI4.Text = "V"; }
            else if (CbRangeAI4.SelectedIndex == 3) { max = 1; off = 0.5; LbUnitAI4.Text = "V"; }
            else if (CbRangeAI4.SelectedIndex == 4) { max = 0.3; off = 0.15; LbUnitAI4.Text = "V"; }
            else if (CbRangeAI4.SelectedIndex == 5) { max = 40; off = 20; LbUnitAI4.Text = "mA"; }
             newDum = (max / 65535.0) * reg.LongValue;
             newVal = newDum - off;
             LbValueAI4.Text = string.Format("{0:F3}", newVal);
             LbHexValueAI4.Text = string.Format("{0:X}", reg.LongValue);
             // AI4 comes from register 4 and goes to resume column 3.
             pop.Update(channel, readadresamodulu, LbValueAI4.Text, 3);
            //AI5
            reg.Update(channel, realadresamodulu, 5);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI5.SelectedIndex == 0) { max = 20; off = 10; LbUnitAI5.Text = "V"; }
            else if (CbRangeAI5.SelectedIndex == 1) { max = 10; off = 5; LbUnitAI5.Text = "V"; }
            else if (CbRangeAI5.SelectedIndex == 2) { max = 2; off = 1; LbUnitAI5.Text = "V"; }
            else if (CbRangeAI5.SelectedIndex == 3) { max = 1; off = 0.5; LbUnitAI5.Text = "V"; }
            else if (CbRangeAI5.SelectedIndex == 4) { max = 0.3; off = 0.15; LbUnitAI5.Text = "V"; }
            else if (CbRangeAI5.SelectedIndex == 5) { max = 40; off = 20; LbUnitAI5.Text = "mA"; }
             newDum = (max / 65535.0) * reg.LongValue;
             newVal = newDum - off;
             LbValueAI5.Text = string.Format("{0:F3}", newVal);
             LbHexValueAI5.Text = string.Format("{0:X}", reg.LongValue);
             // AI5 comes from register 5 and goes to resume column 4; its range sits in register
             // 1103.
             pop.Update(channel, readadresamodulu, LbValueAI5.Text, 4);
            //AI6
            reg.Update(channel, realadresamodulu, 6);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI6.SelectedIndex == 0) { max = 20; off = 10; LbUnitAI6.Text = "V"; }
            else if (CbRangeAI6.SelectedIndex == 1) { max = 10; off = 5; LbUnitAI6.Text = "V"; }
            else if (CbRangeAI6.SelectedIndex == 2) { max = 2; off = 1; LbUnitAI6.Text = "V"; }
            else if (CbRangeAI6.SelectedIndex == 3) { max = 1; off = 0.5; LbUnitAI6.Text = "V"; }
            else if (CbRangeAI6.SelectedIndex == 4) { max = 0.3; off = 0.15; LbUnitAI6.Text = "V"; }
            else if (CbRangeAI6.SelectedIndex == 5) { max = 40; off = 20; LbUnitAI6.Text = "mA"; }
             newDum = (max / 65535.0) * reg.LongValue;
             newVal = newDum - off;
             LbValueAI6.Text = string.Format("{0:F3}", newVal);
             LbHexValueAI6.Text = string.Format("{0:X}", reg.LongValue);
             // AI6 comes from register 6 and goes to resume column 5.
             pop.Update(channel, readadresamodulu, LbValueAI6.Text, 5);
            //AI7
            reg.Update(channel, realadresamodulu, 7);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI7.SelectedIndex == 0) { max = 20; off = 10; LbUnitAI7.Text = "V"; }
            else if (CbRangeAI7.SelectedIndex == 1) { max = 10; off = 5; LbUnitAI7.Text = "V"; }
            else if (CbRangeAI7.SelectedIndex == 2) { max = 2; off = 1; LbUnitAI7.Text = "V"; }
            else if (CbRangeAI7.SelectedIndex == 3) { max = 1; off = 0.5; LbUnitAI7.Text = "V"; }
            else if (CbRangeAI7.SelectedIndex == 4) { max = 0.3; off = 0.15; LbUnitAI7.Text = "V"; }
            else if (CbRangeAI7.SelectedIndex == 5) { max = 40; off = 20; LbUnitAI7.Text = "mA"; }
             newDum = (max / 65535.0) * reg.LongValue;
             newVal = newDum - off;
             LbValueAI7.Text = string.Format("{0:F3}", newVal);
             LbHexValueAI7.Text = string.Format("{0:X}", reg.LongValue);
             // AI7 comes from register 7 and goes to resume column 6.
             pop.Update(channel, readadresamodulu, LbValueAI7.Text, 6);
            //AI8
            reg.Update(channel, realadresamodulu, 8);
            vyctena = Convert.ToDouble(reg.LongValue);
            if (CbRangeAI8.SelectedIndex == 0) { max = 20; off = 10; LbUnitAI8.Text = "V"; }
            else if (CbRangeAI8.SelectedIndex == 1) { max = 10; off = 5; LbUnitAI8.Text = "V"; }
            else if (CbRangeAI8.SelectedIndex == 2) { max = 2; off = 1; LbUnitAI8.Text = "V"; }
            else if (CbRangeAI8.SelectedIndex == 3) { max = 1; off = 0.5; LbUnitAI8.Text = "V"; }
            else if (CbRangeAI8.SelectedIndex == 4) { max = 0.3; off = 0.15; LbUnitAI8.Text = "V"; }
            else if (CbRangeAI8.SelectedIndex == 5) { max = 40; off = 20; LbUnitAI8.Text = "mA"; }
             newDum = (max / 65535.0) * reg.LongValue;
             newVal = newDum - off;
             LbValueAI8.Text = string.Format("{0:F3}", newVal);
             LbHexValueAI8.Text = string.Format("{0:X}", reg.LongValue);
             // AI8 comes from register 8 and goes to resume column 7, the last one created by
             // createresumedata.
             pop.Update(channel, readadresamodulu, LbValueAI8.Text, 7);
            //uptime
            reg.Update(channel, realadresamodulu, 1006);
            uptime = Convert.ToInt64(reg.LongValue);
            reg.Update(channel, realadresamodulu, 1007);
            // Register 1006 is the low word and 1007 the high word: 0x0010 and 0x0002 give 16 +
            // 131072 = 131088.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(reg.LongValue << 16));
            //eepromcount
            reg.Update(channel, realadresamodulu, 1010);
            // The raw content of register 1010 is shown as the write count.
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(reg.LongValue);
            // Releases the lock taken before the input updates.
            System.Threading.Monitor.Exit(this);
        }
        #endregion

        #region menu
        // skripty pro menu
        #region close
        // skript po inicializaci a nacteni scriptu
        private void Form560_Load(object sender, EventArgs e)
        {            
            // Stored only; ChangeFormSize takes its extra width from FormMain.BorderWidth instead.
            bordersize = SystemInformation.FrameBorderSize.Width;
            // The station address must already be in FormTransferChannel.adress, because every
            // register variable is built with it.
            realadresamodulu = FormTransferChannel.adress;
            // Settings are read before the resume row is built, because the row is keyed by
            // readadresamodulu, which readaddress fills.
            readsettings();            
            createresumedata();
            #region timery
            ReadingTimer.Enabled = true;
            #endregion

        }
        // skript po zavreni okna
        private void Form560_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first, so no tick runs against the block and resume row removed
            // below.
            ReadingTimer.Enabled = false;
            // The block is removed by the configured address, and the resume row by the address
            // read from the module.
            frmTransfer.BlockRemove(realadresamodulu);
            Popis pop = new Popis();
            pop.Remove(channel, readadresamodulu);
        }
        #endregion
        #region shortcuts
        // odchyteni klaves
        private void Form560_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even when a child control has focus.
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
                // Opens the help file next to the executable at topic id 400.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }

        }
        #endregion
        #region uloznapamet
        /// <summary>
        /// Accepts 1..255 and writes it to the low byte of register 1003, keeping the high byte.
        /// For example "12" turns 0x0305 into 0x030C. Text that is not a number, or that is out of
        /// Int16 range, throws and brings back lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The non-short-circuit | runs both conversions; either one throwing sends control
                // to the catch.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort mask = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, mask, 1003);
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
            // Saves the text on focus, so an invalid entry can be put back to what was shown
            // before editing.
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Enter runs the same check and write as selection and leaving focus, so one entry can
        /// reach register 1003 more than once.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort mask = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x00FF, mask, 1003);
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
        /// Leaving the box checks and writes the typed address again.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort mask = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, mask, 1003);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        #endregion
        #region vytvor resume
        /// <summary>
        /// Builds the 3 by 8 resume row: row 0 holds channel, readadresamodulu, form title and
        /// input count, row 1 the input names, and row 2 the values the timer fills in. Popis finds
        /// the row by the text of its first two header cells, so the first row with the same
        /// channel and address wins.
        /// </summary>
        private void createresumedata()
        {
            string[,] Data1 = new string[3, 8];
            Data1[0, 0] = channel.ToString();
            Data1[0, 1] = readadresamodulu.ToString();
            Data1[0, 2] = this.Text;
            Data1[0, 3] = "8";
            Data1[1, 0] = "AI1";
            Data1[1, 1] = "AI2";
            Data1[1, 2] = "AI3";
            Data1[1, 3] = "AI4";
            Data1[1, 4] = "AI5";
            Data1[1, 5] = "AI6";
            Data1[1, 6] = "AI7";
            Data1[1, 7] = "AI8";
            FormMain.FormResume.Add(Data1);
        }
        #endregion
        #endregion
        #region skript po tiknuti casovace      
        // skript pro otevre graf
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, independent chart window.
            graph_demo.FormGraph chart = new graph_demo.FormGraph();
            chart.Show();
        }
        // skript pro otevre zavrit menu         
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // Passes the module label text, the configured address and the channel; this menu and
            // the open menu differ only in the last flag.
            FormRegisterList frmRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel,false);
            frmRegisterList.Show();
            
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            FormRegisterList frmRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel,true);
            frmRegisterList.Show();
        }
        /// <summary>
        /// Re-reads module, firmware, baud rate and ranges, but not the address or the user-mode
        /// layout. Unlike readsettings it leaves allowwrite true while readbaudrate sets the baud
        /// box.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readmodule();
            readfirmware();
            readbaudrate();
            readnastaveni();
        }

        /// <summary>
        /// The two picture boxes sit at the same spot, so switching their visibility makes them
        /// work as a single compact/expand toggle.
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
            // Restores the user-size view; service users get the full size with the initialization
            // group.
            ChangeFormSize(470, 300);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if(FormMain.programuser == "service")
            {
                ChangeFormSize(640, 455);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Runs EEPROM initialization with the timer stopped and the button hidden, so it cannot be
        /// started again while running. It writes 16 to register 1002, reads it back, and reloads
        /// all settings only if bit 0x0400 is set. During this the telegram timeout is 200 ms; at
        /// the end it is set to a fixed 100 ms, not to FormTransferChannel.timeout.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            TbInfo.Text = "";
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = System.TimeSpan.FromMilliseconds(200);
            iniceprom();
            readiniceprom();
            // vysledek is the decimal text of register 1002, so a value of 1024 or more with bit
            // 0x0400 set counts as initialized.
            if ((Convert.ToInt32(vysledek) & 0x0400) > 0)
            {
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!" + "\r\n");
            }
            else
            {
                TbInfo.AppendText("Must set init mode!" + "\r\n");
                TbInfo.AppendText("Calibration break!" + "\r\n");
            }
            TbInfo.AppendText("Finish!" + "\r\n");
            BtInitialization.Visible = true;
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = System.TimeSpan.FromMilliseconds(100);
            ReadingTimer.Enabled = true;
        }
                
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Maps the selected rate to its code and replaces all of register 1004 through mask
        /// 0xFFFF; 19200 is written as 0x0E. The box is a drop-down list, so one of the eight
        /// branches always matches.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 0x0A;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 0x0B;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 0x0C;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 0x0D;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 0x0E;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 0x0F;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 0x10;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 0x11;
                }
                ushort mask = (ushort)br;
                SetMaskValue(0xFFFF, mask, 1004);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Fixes the window size by making minimum, maximum and current size equal; only the width
        /// gets FormMain.BorderWidth added.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        /// <summary>
        /// Writes range code SelectedIndex + 10 into the nibble at bit offset posun of the given
        /// register, keeping the other three inputs. For example AI3 set to index 2 writes 0x0C00
        /// under mask 0x0F00 into register 1102.
        /// </summary>
        private void ChangeRange(ComboBox Cb, int register, int posun)
        {
            if (allowwrite)
            {
                value = (Cb.SelectedIndex + 10) << posun;
                SetMaskValue(0xF << posun, value, register);
                // Index 5 is the mA range, so the user is told to switch the input to current.
                if (Cb.SelectedIndex == 5)
                {
                    string message = "Switch current range!";
                    string caption = "Switch current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }
        /// <summary>
        /// Copies the CbAll choice to every input. Each assignment that changes an index fires that
        /// input's handler, so with writes allowed this does up to eight read-modify-writes, four
        /// on each range register.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CbRangeAI1.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI2.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI3.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI4.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI5.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI6.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI7.SelectedIndex = CbAll.SelectedIndex;
            CbRangeAI8.SelectedIndex = CbAll.SelectedIndex;
        }

        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // AI1 to AI4 use register 1102 at bit offsets 0, 4, 8 and 12.
            ChangeRange(CbRangeAI1, 1102, 0);
        }

        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeRange(CbRangeAI2, 1102, 4);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the polled reset sequence.
            reset();
        }

        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeRange(CbRangeAI3, 1102, 8);
        }

        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeRange(CbRangeAI4, 1102, 12);
        }

        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // AI5 to AI8 use register 1103 at the same offsets as AI1 to AI4.
            ChangeRange(CbRangeAI5, 1103, 0);
        }

        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeRange(CbRangeAI6, 1103, 4);
        }

        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeRange(CbRangeAI7, 1103, 8);
        }

        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeRange(CbRangeAI8, 1103, 12);
        }
        #endregion
        #region registerclass
        /// <summary>
        /// Read-only view of one register value, its text and its block error flag, looked up in
        /// the shared FormMain.Blocks; it sends no request of its own.
        /// </summary>
        private class Register
        {
            private int channel, adress, register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Each block's header row holds station address [0,0], first register [0,1],
                // length [0,2] and error flag [0,3]. Row 1 holds the values and row 2 holds their
                // text, both indexed from the first register. The upper bound excludes first plus
                // length. If no block matches, the previous values are kept, which means 0 on a
                // fresh instance.
                foreach (long[,] a in FormMain.Blocks[this.channel])
                {
                    if (a[0, 0] == Convert.ToInt64(adress))
                    {
                        if (a[0, 1] <= register & register < (a[0, 2] + a[0, 1]))
                        {

                            longvalue = (a[1, register - a[0, 1]]);
                            stringvalue = Convert.ToString(a[2, register - a[0, 1]]);
                            errorvalue = Convert.ToInt32(a[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Same lookup as the constructor, but for the given channel, and this.channel is left
            /// unchanged. When no block matches, the old values stay, so in the timer a missing
            /// register shows the value of the one read before it.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] a in FormMain.Blocks[channel])
                {
                    if (a[0, 0] == Convert.ToInt64(adress))
                    {
                        if (a[0, 1] <= register & register < (a[0, 2] + a[0, 1]))
                        {

                            // Example: a block with first register 1000 and length 11 covers 1000
                            // to 1010, and register 1006 is read from column 6.
                            longvalue = (a[1, register - a[0, 1]]);
                            stringvalue = Convert.ToString(a[2, register - a[0, 1]]);
                            errorvalue = Convert.ToInt32(a[0, 3]);
                            return;
                        }
                    }
                }
            }

            public long LongValue
            {
                get { return longvalue; }
            }
            public string StringValue
            {
                get { return stringvalue; }
            }

            /// <summary>
            /// 1 in the matching block's header is shown as Disconnected by the timer.
            /// </summary>
            public int ErrorValue
            {
                get { return errorvalue; }
            }
        }
        #endregion
        #region popisclass
        /// <summary>
        /// Writes into or removes rows of FormMain.FormResume, matching by the text of the channel
        /// and address header cells.
        /// </summary>
        private class Popis
        {
            private int channel, adress, statusindex;
            private string statusvalue;
            public Popis()
            {
            }
            /// <summary>
            /// Sets one value cell in row 2 of the first matching resume row; if no row matches,
            /// nothing changes.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == channel.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            a[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Removes the first matching resume row, and returns right after Remove so the loop
            /// does not go on over the collection it has just changed.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == channel.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(a);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the value given to the last Update call, or null if Update was never called.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
        #endregion
    }
}
