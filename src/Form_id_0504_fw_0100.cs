/*
 * Partial form for one Modbus module whose id register is expected to be 0x0504: it opens a driver
 * over the serial or TCP channel chosen for this window, reads the module's registers into the
 * controls, and writes an address change or EEPROM commit back. Each read registers a new block of
 * holding-register variables with the shared mDriver, updates the block's first item, then reads
 * the values from m100Variables. The load handler fixes realadresamodulu before any read, because
 * every Modbus request uses it as the station number. ReadingTimer is turned on only after the
 * first full read, and writealltoeeprom pauses it while it writes.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0100 : Form
    {
        // vytvori a otevre spojeni + vytvori ovladac 
        private void CreateAndOpenChannelAndDriver()
        {            
            // Picks the channel by the type string stored for this channel index; "TCPGate" and
            // "TCP" share the TCP channel list and both show the uptime status item, while
            // "Serial" uses the serial list. The timeout line at the end reads mDriver, so the
            // type is expected to be one of these three.
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {  
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                //otevre spojeni pro Driver        
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
 
            }

            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                //otevre spojeni pro Driver        
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }

            //cas timeoutu
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);              
        }

        // vytvori promenne v registrech   
        private void CreateAndRegisterVariables(int register)
        {
            //vytvori CU
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);

            //registruje CU
            UpdaterItemsList mItems = new UpdaterItemsList();

            //parametry modbusu
            ModbusHWAddress modbusParams = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException for addresses above 255 or below 0, so
            // realadresamodulu must already be a valid one-byte station number.
            modbusParams.StationNumber = Convert.ToByte(realadresamodulu);
            modbusParams.AnalogType = AnalogType.Default;
            modbusParams.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters;
            // Reading and writing use the same single register, read with function 3 (read holding
            // registers) and written with function 16 (write multiple registers).
            modbusParams.ReadStartingAddress = register;
            modbusParams.ReadQuantityInputs = 1;
            modbusParams.WriteStartingAddress = register;
            modbusParams.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = modbusParams;

            //ziskat polozku aktualizace pro tuto CU
       
            mStatusItem = new UpdaterItem(mStatus);
            mItems.Add(mStatusItem);
          
            //zaregistrovat polozky aktualizace
          
            mDriver.RegisterData(mItems);
           
        }

        // vytvori promenne v registrech (100 registru)
        private void CreateAndRegisterVariables100(int startadress,int length)
        {
            // Each call replaces m100Variables, mStatus and mStatusItem and registers a new list
            // with mDriver, so values must be read before the next read helper runs.
            m100Variables = new Int64CommunicationVariable[length];
            //registruje CU
            UpdaterItemsList mItems = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // mStatus is built only on the first pass and shares the first variable's address
                // object, so mStatusItem stands for the whole block and callers update only that
                // item.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("Stavy", "", ValueAccess.ReadOnly, 0, Guid.Empty);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadOnly, 0, Guid.Empty);
                //parametry modbusu
                ModbusHWAddress modbusParams = new ModbusHWAddress();
                modbusParams.StationNumber = Convert.ToByte(realadresamodulu);
                modbusParams.AnalogType = AnalogType.Default;
                modbusParams.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters;
                // The request for variable i starts at startadress + i and asks for the rest of
                // the block. For (2, 2), variable 0 reads 2 registers from address 2 and variable
                // 1 reads 1 register from address 3.
                modbusParams.ReadStartingAddress = startadress + i;               
                modbusParams.ReadQuantityInputs = length - i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = modbusParams;    
                    mStatusItem = new UpdaterItem(mStatus);
                    // mStatusItem is added before the first variable's own item, so it is the
                    // first entry in the list passed to RegisterData.
                    mItems.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = modbusParams;
                //ziskat polozku aktualizace pro tuto CU
                UpdaterItem mItem = new UpdaterItem(m100Variables[i]);
                //zaregistrovat polozky aktualizace
                mItems.Add(mItem);           
            }
            
            mDriver.RegisterData(mItems);
        }

        // nacte nastaveni z modulu     
        private void readsettings()
        {
            // allowwrite stays false for the whole read sequence and is set back to true only at
            // the end.
            allowwrite = false;
            // Each read helper registers its own block, so the order only decides which register
            // is read first. Firmware is register 1, id is register 0, state and address are
            // registers 2 and 3, and baudrate is register 3 again. A firmware read error shows a
            // message, but the later reads still run.
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();

            readusermode();
          
            readnastaveni();

            // The initialization group is disabled for any module addressed above 1, so it stays
            // usable only at address 1 or below.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        } 

        // nacte firmware
        private void readfirmware()
        {
            //prectu 1 registr - verzi firmwaru
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // The Int64 value is cast to int before the lookup in fwlist; attributes is filled by
            // this call and checked next.
            int fw = (int)m100Variables[0].GetInt64(ValueSelection.Original, out attributes, ValueTransformation.Description);
            // A Bad quality bit stops the method before fwlist is checked, leaving the field red
            // with "Read error!".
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
                string errtext = "Unsupported version of firmware! Some functions may not be available.";
                string errcaption = "Unsupported version of firmware!";
                MessageBoxButtons errbuttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(errtext, errcaption, errbuttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            // Shown in decimal and hex; for example 256 becomes "256 (100)".
            TbFirmwareHex.Text = System.Convert.ToString(fw) + " (" + string.Format("{0:X}", fw) + ")";
        }

        // nacte id modulu
        private void readmodule()
        {
            //prectu 1 registr - id modulu
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            long modul = m100Variables[0].GetInt64(ValueSelection.Original, out attributes, ValueTransformation.Description);
            // 0x0504 is 1284 in decimal, shown as "1284(504)". Any other id is shown the same way
            // but in red. The read quality is not checked here.
            if (modul == 0x0504)
            {
                string[] text = this.Text.Split(new char[] { '(' });//rozdeleni titulku
                LbModul.Text = "Module id:";
                TbModulHexa.Text = System.Convert.ToString(modul) + "(" + string.Format("{0:X}", modul) + ")";
                toolTip1.SetToolTip(TbModulHexa, System.Convert.ToString(modul) + "(" + string.Format("{0:X}", modul) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = System.Convert.ToString(modul) + "(" + string.Format("{0:X}", modul) + ")";
                toolTip1.SetToolTip(TbModulHexa, System.Convert.ToString(modul) + "(" + string.Format("{0:X}", modul) + ")");
                TbModulHexa.BackColor = Color.Red;
            }
        }

        // nacte addresu
        private void readaddress()
        {
            //prectu 2 registry - stav a adresu
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long state = m100Variables[0].GetInt64(ValueSelection.Original, out attributes, ValueTransformation.Description);
            long adress = m100Variables[1].GetInt64(ValueSelection.Original, out attributes, ValueTransformation.Description);

            // Only the low byte of register 3 is the address; for example 0x0A05 gives 5.
            readadresamodulu = (int)(adress & 0x00ff);
            // Bit 0x0100 of the state register marks the INIT state. The address is then shown in
            // yellow with "(INIT)", and no comparison with the window's address is made.
            if ((state & 0x0100) > 0)
            {
                TbAddress.Text = System.Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = System.Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                // Outside INIT, red means the address stored in the module differs from the
                // address this window communicates with.
                if (readadresamodulu != realadresamodulu) { TbAddress.BackColor = Color.Red; };
            }
            // The new-address box starts from the address stored in the module, so leaving it
            // unchanged writes back the same value.
            CbNewAddress.Text = System.Convert.ToString(readadresamodulu);
        }

        // nacte baudrate
        private void readbaudrate()
        {
            //precte 1 registr - baudrate           
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.Original, out attributes, ValueTransformation.Description);
            // The high byte of register 3 holds the baudrate code; for example 0x0D05 gives code
            // 13 ("9600"), and the low byte 5 is the address read in readaddress.
            this.br = System.Convert.ToInt16((value & 0xff00)>>8);
            // Codes 10 to 17 map to 1200 up to 115200, doubling except for the 57600 step. Any
            // other code leaves the combo box text unchanged.
            if (br == 10)
            {
                this.CbBaudrate.Text = "1200";
            }
            else if (br == 11)
            {
                this.CbBaudrate.Text = "2400";
            }
            else if (br == 12)
            {
                this.CbBaudrate.Text = "4800";
            }
            else if (br == 13)
            {
                this.CbBaudrate.Text = "9600";
            }
            else if (br == 14)
            {
                this.CbBaudrate.Text = "19200";
            }
            else if (br == 15)
            {
                this.CbBaudrate.Text = "38400";
            }
            else if (br == 16)
            {
                this.CbBaudrate.Text = "57600";
            }
            else if (br == 17)
            {
                this.CbBaudrate.Text = "115200";
            }


        }

        // nastavi uzivatele
        private void readusermode()
        {
            // Three user levels are checked by exact string; any other value leaves the size and
            // visibility unchanged. Only "service" shows the initialization group.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 640);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(720, 515);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }
        
        // nacte registry doplnku
        private void readnastaveni()
        {
            // allowwrite is switched off here as well, because this method is also called on its
            // own; in readsettings the flag is already false.
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        // zapise nastaveni do eepromu
        private void writealltoeeprom()
        {
            // The timer is stopped first so that no polling read runs while these writes are made
            // and the modal dialog is open.
            ReadingTimer.Enabled = false;
            // These calls follow the same argument pattern as the address write, SetMaskValue(255,
            // n, 3), with register 2 and then register 3 as the last argument.
            SetMaskValue(1, 1, 2);
            SetMaskValue(0, 0, 3);

            //dialogova hlaska            
            string errtext = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string errcaption = "Writing to EEPROM finished";
            MessageBoxButtons errbuttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(errtext, errcaption, errbuttons);
            // Polling resumes only after the user closes the dialog.
            ReadingTimer.Enabled = true;
        }

        // po spusteni okna
        private void FormFC010_Load(object sender, EventArgs e)
        {
            // The address has to be set before readsettings, because every Modbus request built
            // there converts realadresamodulu to the station number.
            this.realadresamodulu = FormTransferChannel.adress;
            // readusermode runs again inside readsettings; calling it here first sizes the form
            // before the reads start.
            readusermode();
            readsettings(); 
            createresumedata(); 
            serialPort1 = FormMain.calibratorport;            
            // The timer starts last, so polling begins only after the first full read has filled
            // the controls.
            this.ReadingTimer.Enabled = true;
        }

        // po uzavreni okna
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The transfer form and Popis are both released by channel and address, the same pair
            // this window registered in createresumedata.
            frmTransfer.BlockRemove(this.realadresamodulu);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamodulu);
        }

        // udalost stisknuti tlacitka
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 does the same as the Refresh menu item: it re-reads the settings, then refreshes
            // both tab controls.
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
                // Opens the help file next to the executable at topic id "400".
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }

        }

        // udalost aktivovani okna
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            //pokud je okno minimalizováno a pak se vrátí dolů, požadavek na aktualizaci všech komponent
            if (WindowState == FormWindowState.Minimized) Application.DoEvents();   
        }

        // udalost zaciatku menenia novej addresy
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Stores the current text so the three address handlers can restore it after invalid
            // input.
            lastvalue = CbNewAddress.Text;
        }

        // udalost zmeny CbNewAdress
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // XOR works as OR here, because a value above 255 cannot also be 0 or less. Only
                // addresses 1 to 255 pass. Text that does not parse as Int16 throws and is reverted
                // in the catch.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    // For example, "300" is over 255 and "0" is not above 0, so both restore the
                    // stored value and nothing is written.
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 n = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    // The mask 255 matches the low address byte of register 3 read in readaddress;
                    // after a successful write the new text becomes the restore point.
                    SetMaskValue(255, n, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                // Non-numeric text throws FormatException, and values outside the Int16 range,
                // such as "70000", throw OverflowException; both restore the stored value.
                CbNewAddress.Text = lastvalue;
            }
        }

        // udalost stlacenia enter-u v-CbNewAdress
        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the same check and write as a selection change; other keys do nothing
            // here.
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
                        UInt16 n = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(255, n, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        // udalost odchodenia z objektu-CbNewAdress
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box repeats the check and write, so a value that was already applied
                // by selection or Enter is written again.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 n = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255,n,3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        // vytvori data pro resume
        private void createresumedata()
        {
            // Row 0 holds the channel, address, window title and variable count; row 1 holds the
            // 13 variable names; row 2 is not filled here.
            string[,] stringole = new string[3, 13];
            stringole[0, 0] = this.channel.ToString();// cislo comu portu(int) na ktery modul slysi
            stringole[0, 1] = this.realadresamodulu.ToString();// adresa(int) prislusneho modulu
            stringole[0, 2] = this.Text;// nazev okna
            // The count "13" matches the 13 names set in row 1, indexes 0 to 12.
            stringole[0, 3] = "13";// pocet promennych (int)
            stringole[1, 0] = "DI1";// promenna 1
            stringole[1, 1] = "DI2";//promenna 2
            stringole[1, 2] = "OUTHEAT";
            stringole[1, 3] = "OUTCOOL";
            stringole[1, 4] = "OUTFAN1";
            stringole[1, 5] = "OUTFAN2";
            stringole[1, 6] = "OUTFAN3";
            stringole[1, 7] = "PIDOUTHEAT";
            stringole[1, 8] = "PIDOUTCOOL";
            stringole[1, 9] = "FANSPEED";
            stringole[1, 10] = "UCCOMSTATE";
            stringole[1, 11] = "ACTUALTEMP";
            stringole[1, 12] = "ACTUALOUTTEMP";
            // The array is added to the list kept on FormMain, under this window's channel and
            // address.
            FormMain.FormResume.Add(stringole);
        }

        // menu item for writing to eeprom
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same action as F8.
            writealltoeeprom();
        }

        // menu item for exit
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        // menu item for graphs
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new graph window each time the item is clicked.
            graph_demo.FormGraph graph = new graph_demo.FormGraph();
            graph.Show();
        }

        // menu item for register list
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register list with the module label, address and channel; the last
            // argument is false here and true for the setting-file item below.
            FormRegisterList frRegisterList = new FormRegisterList(frmTransfer, this.LbModul.Text, this.realadresamodulu, this.channel,false);
            frRegisterList.Show();
        }

        // menu item for setting list
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same constructor as the register-file item, but with the last flag set to true.
            FormRegisterList frRegisterList = new FormRegisterList(frmTransfer, this.LbModul.Text, this.realadresamodulu, this.channel,true);
            frRegisterList.Show();
        }

        // menu item refresh
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as the F5 key: re-read the settings, then refresh both tab controls.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }
    }  
}
