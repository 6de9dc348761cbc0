/*
 * Drives a configuration window for one Modbus station. The constructor picks a driver for the
 * channel type, and loading the form reads firmware, module id, address and baud rate from holding
 * registers 0 to 3, then lays out the controls by user mode. Each register access follows one
 * pattern: a helper builds fresh communication variables for the station in realadresamoduluFC020
 * and registers them with mDriver, then the caller updates mStatusItem and reads or writes the
 * shared mStatus or m100Variables fields. The station address must be set before any read, and the
 * baud code br must have been read before a new address is written back into register 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
    {
    public partial class FormFC020_fw_0102 : Form {

        /// <summary>
        /// Port names are captured once, when the form is constructed.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Firmware numbers that readfirmware accepts; any other number is shown in red with a
        /// warning.
        /// </summary>
        private List<int> fwlist = new List<int>() { 102 };
        /// <summary>
        /// Picks the current culture's decimal separator: formatting 1 with one decimal gives "1.0"
        /// or "1,0", and the character at index 1 is the separator.
        /// </summary>
        private string sign = string.Format("{0:F1}", 1).Substring(1, 1);
        private System.ComponentModel.IContainer components = null;

        public FormFC020_fw_0102(FormTransferChannel frmTransfer)
            {
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // channel must be assigned before CreateAndOpenChannelAndDriver runs, because that
            // method indexes FormMain.COMCHANNEL with it.
            channel = FormTransferChannel.kanal ;
            CreateAndOpenChannelAndDriver();
            }

        /// <summary>
        /// Toggles the bits of mask in holding register 6. If any masked bit is set, all masked
        /// bits are cleared; otherwise all of them are set. With register 0b0101 and mask 0b0100
        /// the result is 0b0001, and with mask 0b0010 it is 0b0111. The monitor on this keeps the
        /// read and the write together against other code that locks the form.
        /// </summary>
        void SetRelayValue(long mask)
        {
        

            System.Threading.Monitor.Enter(this);

            CreateAndRegisterVariables(6);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes atr;
            long val = mStatus.GetInt64(ValueSelection.ReadonlyCurrentValue, out atr);
            // A failed read shows up as the WriteFailed quality bit. On failure a message is shown
            // and nothing is written.
            bool error = ((atr.Quality & RuntimeValueQuality.WriteFailed) == RuntimeValueQuality.WriteFailed);
            if (error)
            {
                var result = MessageBox.Show(@"Set error!", @"Set error!", MessageBoxButtons.OK);
            }
            else
            {
                if ((val & mask) > 0) val &= ~mask;
                else val |= mask;

                mStatus.SetInt64Value(ValueSelection.WritableCurrentValue, val, atr);
                mDriver.WriteItem(mStatusItem);
            }
            System.Threading.Monitor.Exit(this);
        }

        /// <summary>
        /// Does a read-modify-write of one register: it clears the bits in mask, then ORs in
        /// setvalue, so any setvalue bits outside mask are set as well. For register 0x00F0 with
        /// mask 0x1 and setvalue 0x1, the written value is 0x00F1. Mask 0 with setvalue 0 writes
        /// the read value back unchanged. The result is left in the value field, which readbaudrate
        /// also uses.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes atr;

            this.value = mStatus.GetInt64(ValueSelection.ReadonlyCurrentValue, out atr);
            bool error = ((atr.Quality & RuntimeValueQuality.WriteFailed) == RuntimeValueQuality.WriteFailed);
            if (error)
            {
                var result = MessageBox.Show(@"Set error!", @"Set error!", MessageBoxButtons.OK);
            }
            else
            {

                value &= ~mask;
                value |= setvalue;
                mStatus.SetInt64Value(ValueSelection.WritableCurrentValue, value, atr);
                mDriver.WriteItem(mStatusItem);

            }

        }

        /// <summary>
        /// Creates a Modbus driver bound to the serial or TCP channel object at this channel index;
        /// "TCPGate" and "TCP" both use the TCP channel array. The COMCHANNEL entry has to be one
        /// of the three names, because the telegram timeout set at the end goes through mDriver.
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
 /// Builds a new single-register variable for the given register of the station in
 /// realadresamoduluFC020 and registers it with the driver. It reads with Read Holding Registers
 /// and writes with Write Multiple Registers at the same address. The call replaces mStatus and
 /// mStatusItem, so callers use those fields right afterwards. Convert.ToByte throws if the station
 /// address is outside 0 to 255.
 /// </summary>
 private void CreateAndRegisterVariables(int register)
{
//preset value To be communicated
             mStatus = new Int64CommunicationVariable("", "", ValueAccess.Input, 0L, Guid.Empty);

            //communication parameters structure
            UpdaterItemsList lV = new UpdaterItemsList();
            ModbusHWAddress Status_Address = new ModbusHWAddress();
            Status_Address.StationNumber = Convert.ToByte(realadresamoduluFC020);
            Status_Address.AnalogType = AnalogType.Input;
            Status_Address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            Status_Address.ReadStartingAddress = register;
            Status_Address.ReadQuantityInputs = 1;
            Status_Address.WriteStartingAddress = register;
            Status_Address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = Status_Address;

            //updater position
            mStatusItem = new UpdaterItem(mStatus);
            lV.Add(mStatusItem);
            mDriver.RegisterData(lV);
}
 /// <summary>
 /// Builds one variable per register starting at startadress. Variable i reads register
 /// startadress+i with a quantity of length-i, so the first variable covers the whole block. For
 /// startadress 2 and length 2, the first variable reads registers 2 and 3 and the second reads
 /// register 3 alone. mStatus is created only when i is 0 and shares that first address object.
 /// Callers update mStatusItem and then read the values from m100Variables. With length 0 nothing
 /// is created and mStatus keeps its earlier value.
 /// </summary>
 private void CreateAndRegisterVariables100(int startadress, int length)
 {
     m100Variables = new Int64CommunicationVariable[length];

     //communication parameters structure
     UpdaterItemsList lV = new UpdaterItemsList();

      
     for (int i=0; i<length; i++   )
     {

         if (i == 0)
         {
             mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Input, 0L, Guid.Empty);
         }

         m100Variables[i] = new Int64CommunicationVariable( i.ToString(), "", ValueAccess.Input, 0L, Guid.Empty);

         ModbusHWAddress Status_Address = new ModbusHWAddress();
         

         Status_Address.StationNumber = Convert.ToByte(realadresamoduluFC020);
         Status_Address.AnalogType = AnalogType.Input;
         Status_Address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
         Status_Address.ReadStartingAddress = startadress + i;
         Status_Address.ReadQuantityInputs = length-i;

         if (i == 0)
         {
         mStatus.CommunicationParameters = Status_Address;

         mStatusItem = new UpdaterItem(mStatus);
         lV.Add(mStatusItem);
         }


         m100Variables[i].CommunicationParameters = Status_Address;

         UpdaterItem mStatusItem100 = new UpdaterItem(m100Variables[i]);
         
         lV.Add(mStatusItem100);


     }
     mDriver.RegisterData(lV);


 }
 /// <summary>
 /// Refreshes every displayed setting from the device while allowwrite is false, setting it back to
 /// true only at the end. readaddress compares against realadresamoduluFC020, so that field must
 /// already be set.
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

            #region proměnné pouze pro servisáka
            // Stations above 1 get the initialization group disabled, even when the service layout
            // has made it visible.
            if (realadresamoduluFC020 > 1)
            {
              
                GbInitialization.Enabled = false;
            }


            #endregion
      
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 1 as the firmware number and shows it in decimal and hex; for example,
        /// 102 appears as "102 (66)". The field turns green when the number is listed in fwlist.
        /// </summary>
        private void readfirmware()
        {
        CreateAndRegisterVariables100(1, 1);
        mDriver.UpdateItem(mStatusItem);
        int val = (int)m100Variables[0].GetInt64(ValueSelection.ReadonlyCurrentValue, out attributes);
        // On a failed read the field shows the error in red, and no comparison with fwlist is
        // made.
        if ((attributes.Quality & RuntimeValueQuality.WriteFailed) == RuntimeValueQuality.WriteFailed)
        {
            MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = "Read error!";
            TbFirmwareHex.BackColor = Color.Red;
            return;
        }

            if (fwlist.Contains(val))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, @"Firmware supported");
                

            }
            else
            {
                var result = MessageBox.Show(@"Unsupported version of firmware! Some functions may not be available.", @"Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, @"Unsupported version of firmware!");
                

            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text =   Convert.ToString(val) + " (" + string.Format("{0:X}", val) + ")";
        }
        /// <summary>
        /// Reads register 0 as the module id. The value 0x501 keeps the normal background and is
        /// shown as "1281 (501)"; any other value is shown in red. No quality check is made here.
        /// </summary>
        private void readmodule()
            {
            
            CreateAndRegisterVariables100(0,1);
            mDriver.UpdateItem(mStatusItem);
            long val = m100Variables[0].GetInt64(ValueSelection.ReadonlyCurrentValue, out attributes);
            if (val == 0x501)
            {
            string[] modul = this.Text.Split('(');
            LbModul.Text = "Module id:";
            
            TbModulHexa.Text = Convert.ToString(val) + " (" + string.Format("{0:X}", val) + ")";
            TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
                }
		else
            {
            TbModulHexa.Text = Convert.ToString(val) + " (" + string.Format("{0:X}", val) + ")";
            TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
            }
        /// <summary>
        /// Reads registers 2 and 3. The low byte of register 3 is the stored address, so 0x0D05
        /// gives 5.
        /// </summary>
        private void readaddress()
            {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            long val = m100Variables[0].GetInt64(ValueSelection.ReadonlyCurrentValue, out attributes);
            long valC = m100Variables[1].GetInt64(ValueSelection.ReadonlyCurrentValue, out attributes);
            readadresamoduluFC020 = Convert.ToInt32(valC & 0xff);
            

            // When bit 0x100 of register 2 is set, the address is shown with "(INIT)" in yellow.
            // Otherwise the address turns red when it differs from the station address used for
            // communication.
            if ((val & 0x100) > 0)
                        {
                TbAddress.Text = Convert.ToString(readadresamoduluFC020) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
                        }
                    else
                        {
                
                    TbAddress.Text = Convert.ToString(readadresamoduluFC020);
                       
                          TbAddress.BackColor = System.Drawing.SystemColors.Control;
                   if (readadresamoduluFC020 != realadresamoduluFC020)
                           {
                       TbAddress.BackColor = System.Drawing.Color.Red;
                        toolTip1.SetToolTip(TbAddress, @"com addres is different from reg address ");
                           }
                        }
            // The new-address box starts with the stored address, so a write without edits keeps
            // that address.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC020);
            }
        /// <summary>
        /// The high byte of register 3 is a baud code: 0x0D05 gives br = 13, shown as 9600. Codes
        /// 10 to 17 map to 1200 through 115200, and any other code turns the box red. br is kept
        /// for the address write, which puts it back into the high byte.
        /// </summary>
        private void readbaudrate()
            {
            CreateAndRegisterVariables100(3,1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            value = m100Variables[0].GetInt64(ValueSelection.ReadonlyCurrentValue, out attributes);
               br = Convert.ToInt16((value & 0xff00) >> 8);

               


                if (br == 10)
                {CbBaudrate.Text = @"1200";
                CbSerialPortSettingsBaudrate.Text = @"1200";
                }
                else if (br == 11)
                {CbBaudrate.Text = @"2400";
                CbSerialPortSettingsBaudrate.Text = @"2400";
                }
                else if (br == 12)
                {CbBaudrate.Text = @"4800";
                CbSerialPortSettingsBaudrate.Text = @"4800";
                } 
                else if (br == 13)
                {CbBaudrate.Text = @"9600";
                CbSerialPortSettingsBaudrate.Text = @"9600";
                } 
                else if (br == 14)
                {CbBaudrate.Text = @"19200"; 
                CbSerialPortSettingsBaudrate.Text = @"19200";
                 }
                else if (br == 15)
                {CbBaudrate.Text = @"38400"; 
                CbSerialPortSettingsBaudrate.Text = @"38400";
                 }
                else if (br == 16)
                {CbBaudrate.Text = @"57600"; 
                CbSerialPortSettingsBaudrate.Text = @"57600";
                 }
                else if (br == 17)
                {CbBaudrate.Text = @"115200"; 
                CbSerialPortSettingsBaudrate.Text = @"115200";
                 }
                else CbBaudrate.BackColor = Color.Red;


           
                  
            }
        /// <summary>
        /// Lays out the form according to FormMain.programuser. "lite" shrinks the form and hides
        /// the size buttons and the initialization group. "service" and "user" both show the baud
        /// rate, but only "service" shows initialization. Any other value leaves the layout
        /// unchanged.
        /// </summary>
        private void readusermode()
            {
            if (FormMain.programuser == "lite")
                { 
                //pokud je program spuštěný jako lite odstraní všechny nepotřebné ovladací prvky
                ChangeFormSize(310, 510);
                             PbMinSize.Visible = false;
                            PbMaxSize.Visible = false;
                            GbInitialization.Visible = false;

                }


                if (FormMain.programuser == "service")
                {
                    //pokud je program spuštěný pro uživatele, zobrací ovladací prvky, týkající se základního nastavení zaízení
                LbBaudrate.Visible = true;

                CbBaudrate.Visible = true;
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
                }
                if (FormMain.programuser == "user")
                {
        
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;

                ChangeFormSize(720, 510);
                GbInitialization.Visible = false;
                

                }


            }

        /// <summary>
        /// Only toggles allowwrite and leaves it true; it reads nothing.
        /// </summary>
        private void readnastaveni()
            {

            allowwrite = false;

            allowwrite = true;
            }
        /// <summary>
        /// Polling is stopped while the registers are written, so timer reads do not interleave
        /// with the writes. Bit 0 of register 2 is set first, and then register 3 is written back
        /// with the value just read.
        /// </summary>
        private void writealltoeeprom()
            {
        
                ReadingTimer.Enabled = false;
                // set mode
                SetMaskValue(0x1, 0x1, 2);
                // Mask 0 with setvalue 0 rewrites register 3 with the value it already holds.
                SetMaskValue(0x0, 0x0, 3);
                      
                var result = MessageBox.Show(@"Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", @"Writing to EEPROM finished", MessageBoxButtons.OK);
                ReadingTimer.Enabled = true;
            }
   
        /// <summary>
        /// The station address comes from the transfer form and must be set before any register is
        /// read. Settings are read before the resume data is built, because that data uses the form
        /// title and address. Polling starts only after everything has loaded.
        /// </summary>
        private void FormFC010_Load(object sender, EventArgs e)
            {

            
            realadresamoduluFC020 = FormTransferChannel.adress;

                readusermode();

                readsettings();
                createresumedata();

                readpresencemode();
     
                ReadingTimer.Enabled = true;
            
            }
        /// <summary>
        /// Releases this station on the transfer form and removes its entry for this channel.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
            {
            frmTransfer.BlockRemove(realadresamoduluFC020);
            Popis p = new Popis();
            p.Remove(channel, realadresamoduluFC020);
          
            }
        /// <summary>
        /// F5 rereads the settings and refreshes the selected tab. F8 runs the EEPROM write. F1
        /// opens help topic "400" from the help file beside the executable.
        /// </summary>
        private void FormFC020_KeyDown(object sender, KeyEventArgs e)
            {
            //nastavení klávesových zkratek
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + @"\modcomtool.chm", HelpNavigator.TopicId,"400");
                }


            }
        /// <summary>
        /// When the form is activated while minimized, pending window messages are processed.
        /// </summary>
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized) 
                    Application.DoEvents();
            }
        /// <summary>
        /// Sets only bit 0 of register 2 and leaves register 3 untouched.
        /// </summary>
        void iniceprom()
        {
            SetMaskValue(0x1, 0x1, 2);
        }

        
 
        
        
        /// <summary>
        /// Row 0 holds the channel, station address, form title and signal count. Row 1 holds the
        /// signal names in columns 0 to 13. Row 2 is left empty.
        /// </summary>
        private void createresumedata()
            {
            //data do resume okna aplikace
            string[,] Popis = new string[3, 14];
            Popis[0, 0] = this.channel.ToString();
            Popis[0, 1] = realadresamoduluFC020.ToString();
            
            Popis[0, 2] = this.Text;
            // The count matches the 14 names filled into row 1.
            Popis[0, 3] = "14";

            Popis[1, 0] = "OUTFAN1";
            Popis[1, 1] = "OUTFAN2";
            Popis[1, 2] = "OUTFAN3";
            Popis[1, 3] = "OUTDO4";
            Popis[1, 4] = "OUTDO5";


            Popis[1, 5] = "DOHEAT";
            Popis[1, 6] = "DOCOOL";

            Popis[1, 7] = "DI1";
            Popis[1, 8] = "DI2";
            Popis[1, 9] = "DI3";
            Popis[1, 10] = "DI4";

            Popis[1, 11] = "ACTUALTEMP";

            
            Popis[1, 12] = "ACTUALOUTTEMP";
            Popis[1, 13] = "UCCOMSTATE";
            FormMain.FormResume.Add(Popis);


            // The calibrator port is copied from FormMain at this point.
            CalibratorSerialPort = FormMain.calibratorport;

            }
        /// <summary>
        /// Only addresses from 0 to 255 are accepted, because the address fills the low byte of
        /// register 3.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
            {
            short newaddress;
            if (!short.TryParse(CbNewAddress.Text, out newaddress) || newaddress < 0 || newaddress > 255)
            {
                MessageBox.Show("Invalid address!", "Set error!", MessageBoxButtons.OK);
                return;
            }
            ReadingTimer.Enabled = false;
            // set mode
            SetMaskValue(0x1, 0x1, 2);

            // The lock covers only the register 3 write; the register 2 write above runs outside
            // it.
            System.Threading.Monitor.Enter(this);

            CreateAndRegisterVariables(3);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes atr;
            long val = mStatus.GetInt64(ValueSelection.ReadonlyCurrentValue, out atr);
             // The value just read is replaced. With br 13 and address 5, the written value is (13
             // << 8) + 5 = 3333, which is 0x0D05. br comes from the last readbaudrate, so the baud
             // code is written back as it was read.
             val  = (br<<8) + newaddress;
             mStatus.SetInt64Value(ValueSelection.WritableCurrentValue, val, atr);
             mDriver.WriteItem(mStatusItem);
            System.Threading.Monitor.Exit(this);



            var result = MessageBox.Show(@"Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", @"Writing to EEPROM finished", MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Each click opens a new, separate graph window.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph graph = new graph_demo.FormGraph();

            graph.Show();
        }


        }
    }
