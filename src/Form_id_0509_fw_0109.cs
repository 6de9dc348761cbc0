/*
 * Runs a Windows Forms configuration window for one Modbus station on one communication channel.
 * It reads holding registers to show the firmware, module id, station address and baud rate, and
 * it writes address changes and an EEPROM save command back to the device. On load, the window
 * takes the station address from the transfer channel, applies the user mode, reads every setting,
 * registers its resume entry and starts the polling timer. Every read rebuilds the driver's
 * variable list through CreateAndRegisterVariables100, updates mStatusItem, and then takes values
 * from m100Variables. Every write goes through SetMaskValue, which reads one register, changes it
 * and writes it back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0109 : Form
    {
        #region FUNKCE
        /// <summary>
        /// Changes only the bits selected by mask in one holding register, by reading it and
        /// writing it back. It first re-registers that single register, which replaces mStatus and
        /// mStatusItem, and then reads it. If the read quality is Bad, it shows an error and writes
        /// nothing. Otherwise it clears the mask bits and ORs in setvalue. For example, mask 0xFF
        /// and setvalue 20 on a register holding 0x0D05 gives 0x0D00 | 0x14 = 0x0D14. Bits in
        /// setvalue that lie outside the mask are also set.
        /// </summary>
        private void SetMaskValue(long mask,long setvalue,int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem (mStatusItem);
            RuntimeValueAttributes attributes;
            // The result goes into the shared field value, which readbaudrate also overwrites.
            value = mStatus.GetInt64(ValueSelection.FromChannel, out attributes, ValueTransformation.Apply); 
            bool bad = (attributes.Quality & Quality.Bad) == Quality.Bad; 
            if (bad) { 
                string message = "Set error!";
                string caption = "Set error!";
                // Nastavení tlaèítek dialogu.
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                // Zobrazení okna a uložení výsledku.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }  
            else
            {
            // The clear has to come before the OR, so that old bits inside the mask cannot survive
            // next to the new ones.
            value = value & ~mask;   
            value = value | setvalue;   
            // Sends the value back with the attributes from the read. WriteItem then uses the
            // write address set in CreateAndRegisterVariables.
            mStatus.SetInt64Value(ValueSelection.ToSource, value, attributes, ValueTransformation.Apply); 
            mDriver.WriteItem (mStatusItem);   
            }
        }
        /// <summary>
        /// Picks the channel object by the type string stored in FormMain.COMCHANNEL for this
        /// channel. Serial uses the serial channel table, and both TCPGate and TCP use the TCP
        /// channel table. Only the TCP variants show the uptime label. If no string matches, no new
        /// driver is created.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {   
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
            this.toolStripStatusUPTIME.Visible=true;
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
            mDriver = new ModbusUpdateDriver();
            mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
            mDriver.InitDriver(null);
            this.toolStripStatusUPTIME.Visible=true; 
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
        /// <summary>
        /// Builds one 64-bit variable for a single holding register at the current station. It
        /// reads with ReadHoldingReg and a quantity of 1, and writes to the same register with
        /// WriteMultipleHoldingReg. Convert.ToByte throws if the station address is above 255.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        { 
            mStatus = new Int64CommunicationVariable(""); 
            UpdaterItemsList itemsToRead = new UpdaterItemsList(); 
            ModbusHWAddress address = new ModbusHWAddress(); 
            address.StationNumber =Convert.ToByte(realadresamoduluFC010);
            address.AnalogType = AnalogType.Holding; 
            address.ReadFunctionCode = FunctionCode.ReadHoldingReg; 
            address.ReadStartingAddress = register; 
            address.ReadQuantityInputs = 1; 
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleHoldingReg; 
            mStatus.CommunicationParameters = address;  
            mStatusItem = new UpdaterItem(mStatus);
            itemsToRead.Add (mStatusItem); 
            mDriver.RegisterData(itemsToRead);
        }
        /// <summary>
        /// Rebuilds the whole read list for a block of length registers starting at startadress.
        /// Variable j reads from startadress+j with a quantity of length-j. For example,
        /// startadress 2 and length 2 gives variable 0 at register 2 with a quantity of 2, and
        /// variable 1 at register 3 with a quantity of 1. Callers update only mStatusItem and then
        /// read m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {  
            m100Variables = new Int64CommunicationVariable[length];  
            UpdaterItemsList itemsToRead = new UpdaterItemsList();
            for (int j = 0; j < length;j++ )
            {                
                if (j == 0)
                {
                // mStatus is created only for the first register, so it shares that register's
                // address and spans the whole block.
                mStatus = new Int64CommunicationVariable("M200 Stavy"); 
                }                             
                m100Variables[j] = new Int64CommunicationVariable(j.ToString());     
                ModbusHWAddress address = new ModbusHWAddress();  
                address.StationNumber = Convert.ToByte(realadresamoduluFC010);
                address.AnalogType = AnalogType.Holding; 
                address.ReadFunctionCode = FunctionCode.ReadHoldingReg;
                address.ReadStartingAddress = startadress+j; 
                address.ReadQuantityInputs = length-j; 
                if (j == 0)
                {
                mStatus.CommunicationParameters = address;     
                mStatusItem = new UpdaterItem(mStatus);
                itemsToRead.Add(mStatusItem); 
                }              
                m100Variables[j].CommunicationParameters = address;                   
                UpdaterItem item = new UpdaterItem(m100Variables[j]);
                itemsToRead.Add(item);  
            }   
            mDriver.RegisterData(itemsToRead);
        }
        /// <summary>
        /// Keeps allowwrite false while the controls are filled from the device, so the values
        /// being loaded are not treated as user edits. The steps run in a fixed order, and each one
        /// replaces the registered variables before it reads.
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
            readUCfw();
            // The initialization group stays usable only while the station address is 0 or 1.
            if(realadresamoduluFC010>1)
            { GbInitialization.Enabled = false; };
            allowwrite = true;                                                                                           
        }        
        /// <summary>
        /// Reads register 1 and checks it against fwlist. A Bad quality returns early, so no
        /// version check or number is shown in that case. Both results are shown in decimal with
        /// hex in brackets, so 300 is shown as "300 (12C)".
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            // The cast to int drops any bits above 32. Quality comes from the attributes field
            // shared by the read methods.
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.FromChannel, out attributes, ValueTransformation.Apply);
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
            // Nastavení tlaèítek dialogu.
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            // Zobrazení okna a uložení výsledku.
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            TbFirmwareHex.BackColor = Color.Red;
            toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");   
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")"; 
        }
        /// <summary>
        /// Reads register 0 without a quality check. Only the value 1289, shown as "1289(509)",
        /// keeps the control's normal color. Any other value is shown in red, and the labels are
        /// filled only for 1289.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);  
            mDriver.UpdateItem(mStatusItem);
            long modul = m100Variables[0].GetInt64(ValueSelection.FromChannel, out attributes, ValueTransformation.Apply);
            if (modul == 1289)
            {
            string[] mytext = this.Text.Split('(');    
            LbModul.Text = "Module id:"; 
            TbModulHexa.Text = Convert.ToString(modul) + "(" + string.Format("{0:X}", modul) + ")";
            toolTip1.SetToolTip(TbModulHexa, Convert.ToString(modul) + "(" + string.Format("{0:X}", modul) + ")");   
            TbModulHexa.BackColor = System.Drawing.SystemColors.Control;          
            }       
            else
            {
            TbModulHexa.Text = Convert.ToString(modul) + "(" + string.Format("{0:X}", modul) + ")";
            toolTip1.SetToolTip(TbModulHexa, Convert.ToString(modul) + "(" + string.Format("{0:X}", modul) + ")");  
            TbModulHexa.BackColor = System.Drawing.Color.Red;     
            }                        
        }
        /// <summary>
        /// Reads register 146 and puts its decimal value in the status strip, with no quality
        /// check.
        /// </summary>
        private void readUCfw()
        {
            CreateAndRegisterVariables100(146, 1);
            mDriver.UpdateItem(mStatusItem);
            long modul = m100Variables[0].GetInt64(ValueSelection.FromChannel, out attributes, ValueTransformation.Apply);     
            toolStripStatusLabelUCFw.Text = "UC fw " + Convert.ToString(modul);                              
        }
        /// <summary>
        /// Reads registers 2 and 3 as one block. The station address is the low byte of register 3,
        /// so 0x0D05 gives 5. Bit 8 (value 256) of register 2 adds " (INIT)" and shows the field in
        /// yellow.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);  
            mDriver.UpdateItem(mStatusItem);
            long ucmode = m100Variables[0].GetInt64(ValueSelection.FromChannel, out attributes, ValueTransformation.Apply); 
                   
            long adresa = m100Variables[1].GetInt64(ValueSelection.FromChannel, out attributes, ValueTransformation.Apply);         
            readadresamoduluFC010 = Convert.ToInt32(adresa  & 255);
            if ((ucmode & 256) > 0)
            {
            TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
            TbAddress.BackColor = System.Drawing.Color.Yellow;
            }                     
            else
            {
            TbAddress.Text = Convert.ToString(readadresamoduluFC010);
            TbAddress.BackColor = SystemColors.Control;
            // Red means the device reports an address other than the one this window uses to talk
            // to it, for example after a new address was written but not yet applied.
            if (readadresamoduluFC010 != realadresamoduluFC010)//aktualizace popisu v pripade zmeny
            { TbAddress.BackColor = Color.Red; }
            }
            // The address box is reset to the value read from the device, so lastvalue is taken
            // from device data on the next Enter.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);                               
        }
        /// <summary>
        /// The baud code is the high byte of register 3, the same register whose low byte holds the
        /// address. For example, 0x0D05 gives (0x0D05 &amp; 0xFF00) &gt;&gt; 8 = 13, which shows
        /// 9600. Codes outside 10 to 17 leave the combo text unchanged.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);  
            mDriver.UpdateItem(mStatusItem);
            value = m100Variables[0].GetInt64(ValueSelection.FromChannel, out attributes, ValueTransformation.Apply);
            br = Convert.ToInt16((value & 65280) >> 8); 
            if (br == 10)  // 1200
            {
            CbBaudrate.Text = "1200";         
            }
            else if (br == 11)  // 2400
            {
            CbBaudrate.Text = "2400"; 
            }
            else  if (br == 12)  // 4800
            {
            CbBaudrate.Text = "4800"; 
            }
            else  if (br == 13)  // 9600
            {
            CbBaudrate.Text = "9600";  
            }
            else if (br == 14) // 19200
            {
            CbBaudrate.Text = "19200";
            }
            else if (br == 15) // 38400
            {
            CbBaudrate.Text = "38400";              
            }
            else if (br == 16) // 57600
            {
            CbBaudrate.Text = "57600";               
            }
            else if (br == 17) // 115200
            {
            CbBaudrate.Text = "115200";              
            }
        }
        /// <summary>
        /// Sets the window size and which controls are visible for the lite, service or user mode
        /// string. Any other string changes nothing. Only service mode shows the initialization
        /// group.
        /// </summary>
        private void readusermode()
        {
          if (FormMain.programuser == "lite")
            {   
            ChangeFormSize(310, 515);
            LbBaudrate.Visible = false;
            CbBaudrate.Visible = false;
            this.GbInitialization.Visible = false;
            this.PbMinSize.Visible = false;
            this.PbMaxSize.Visible = false; 
            }
          if (FormMain.programuser == "service")
            {
            ChangeFormSize(715, 640);
            LbBaudrate.Visible = true;
            CbBaudrate.Visible = true;
            this.GbInitialization.Visible = true;
            this.PbMinSize.Visible = true;
            this.PbMaxSize.Visible = true; 
            }
          if (FormMain.programuser == "user")
          {
            ChangeFormSize(715, 515);
            LbBaudrate.Visible = true;
            CbBaudrate.Visible = true;
            this.PbMinSize.Visible = true;
            this.PbMaxSize.Visible = true;    
            GbInitialization.Visible = false;
          }  
        }  
        /// <summary>
        /// Returns with allowwrite set to true, even when readsettings called it.
        /// </summary>
        private void readnastaveni()
        {
            allowwrite = false;
            presencemode();
            allowedmodes();          
            allowwrite = true;
        }
        /// <summary>
        /// Stops polling so that timer reads do not interleave with the two read-modify-write
        /// cycles.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 and keeps the other bits of that register.
            SetMaskValue(0b00000001, 0b0000000000000001, 2);
            // A zero mask with a zero value reads register 3 and writes it back unchanged.
            SetMaskValue(0b0000000000000000, 0b0000000000000000, 3);
            {
                string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                string caption = "Writing to EEPROM finished";
                // Nastavení tlaèítek dialogu.
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                // Zobrazení okna a uložení výsledku.
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;
        }        
        #endregion  

        #region UDALOSTI
        /// <summary>
        /// The station address is set first because every register access uses it as the Modbus
        /// station number. The size for the user mode is applied before the first read, and the
        /// timer starts only after all settings are loaded.
        /// </summary>
        private void FormFC010_Load(object sender, System.EventArgs e)
        {
            realadresamoduluFC010 = FormTransferChannel.adress;
            readusermode();
            readsettings();  
            createresumedata();   
            serialPort1 = FormMain.calibratorport;
            ReadingTimer.Enabled = true; 
        }
        /// <summary>
        /// Releases this station's entries for its channel and address when the window closes.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluFC010);
            Popis desc = new Popis ();
            desc.Remove (channel,realadresamoduluFC010);
        }
        /// <summary>
        /// F5 rereads everything and refreshes both tab controls, the same as the Refresh menu. F8
        /// saves to EEPROM, F9 calls reset, and F1 opens help topic 400 from the .chm file in the
        /// startup folder.
        /// </summary>
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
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
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }
        #endregion

        #region ZAPISY HODNOT
        /// <summary>
        /// Stores the current text so that an invalid entry can be restored.
        /// </summary>
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }
        /// <summary>
        /// Accepts only addresses from 1 to 255 and writes them into the low byte of register 3.
        /// The baud byte in the high byte is kept, so 20 turns 0x0D05 into 0x0D14.
        /// </summary>
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that is not a number, or is outside the Int16 range, makes Convert.ToInt16
                // throw, and the catch restores lastvalue.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 previous = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0b0000000011111111, previous, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        /// <summary>
        /// Does the same check and write when Enter is pressed. Leaving the box afterwards writes
        /// the same value again.
        /// </summary>
        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 previous = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0b0000000011111111, previous, 3);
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
        /// Does the same check and write when focus leaves the box.
        /// </summary>
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 previous = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0b0000000011111111, previous, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }
        #endregion   

        /// <summary>
        /// Builds a 3x15 string table. Row 0 holds the channel, the address, the window title and
        /// "13". Row 1 holds fifteen signal names, and row 2 is left empty. The table is appended
        /// to FormMain.FormResume on every load.
        /// </summary>
        private void createresumedata()
        {
            string[,] inicialize = new string[3, 15];
            inicialize[0, 0] = channel.ToString();
            inicialize[0, 1] = realadresamoduluFC010.ToString();
            inicialize[0, 2] = this.Text;
            inicialize[0, 3] = "13";
            inicialize[1, 0] = "DI1";
            inicialize[1, 1] = "DI2";
            inicialize[1, 2] = "OUTHEAT";
            inicialize[1, 3] = "OUTCOOL";
            inicialize[1, 4] = "OUTFAN1";
            inicialize[1, 5] = "OUTFAN2";
            inicialize[1, 6] = "OUTFAN3";
            inicialize[1, 7] = "PIDOUTHEAT";
            inicialize[1, 8] = "PIDOUTCOOL";
            inicialize[1, 9] = "FANSPEED";
            inicialize[1, 10] = "UCCOMSTATE";
            inicialize[1, 11] = "ACTUALTEMP";
            inicialize[1, 12] = "ACTUALOUTTEMP";
            inicialize[1, 13] = "AO1";
            inicialize[1, 14] = "A02"; 
            FormMain.FormResume.Add(inicialize);
        }

        #region Menu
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
            graph_demo.FormGraph FormGraph = new graph_demo.FormGraph();
            FormGraph.Show();
        }
        /// <summary>
        /// The final false argument opens the register list for creating a file, and
        /// openSettingFile passes true instead.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList FormRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, false);
            FormRegisterList.Show();
        }
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList FormRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC010, channel, true);
            FormRegisterList.Show();
        }
        /// <summary>
        /// Does the same as F5.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }
        #endregion
    }
}
