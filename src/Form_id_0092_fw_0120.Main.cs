/*
 * Implements a Windows Forms window for configuring one Modbus module over a serial or TCP
 * channel. When the form loads or is refreshed, it reads firmware, module id, address and
 * baud-rate codes from the module's holding registers 0 to 3 and shows them. When the user edits a
 * value, it writes the change back, mostly through SetMaskValue on registers 3 and 19. All reads
 * and writes go through the shared mDriver, and the fields mStatus, mStatusItem and m100Variables
 * are rebuilt and re-registered with that driver before each exchange. So a create-and-register
 * call must always come before UpdateItem or WriteItem. The allowwrite flag is cleared while
 * controls are being filled, so their change handlers don't write back. SetValue, SetValuetoeeprom
 * and the polling timer take a Monitor lock on the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Net.NetworkInformation;
using System.Data;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0120 : Form
    {
        #region Funkce

        /// <summary>
        /// Writes hodnota into the single holding register registr. The value read back first is
        /// discarded and only its attributes are passed on to SetInt64Value, which then requests
        /// the write.
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            // Locks on the form, the same lock ReadingTimer_Tick takes, so one register exchange
            // does not interleave with another.
            Monitor.Enter(this);
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            // The refresh just before this read supplies valueAttributes; the value itself is
            // overwritten on the next line.
            long AuxLong = mStatus.GetInt64(ValueSelection.Refreshed, out valueAttributes, ValueTransformation.Raw);
            AuxLong = hodnota;
            mStatus.SetInt64Value(ValueSelection.Requested, AuxLong, valueAttributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this);
        } 

        /// <summary>
        /// Calls SetMaskValue(1, 1, 2) and then reads register registr and requests a write of the
        /// value it just read. It fills the shared attributes field rather than a local.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            Monitor.Enter(this);
            // The same call writealltoeeprom makes before it polls register 2.
            SetMaskValue(1, 1, 2);
            
                CreateAndRegisterVariables(registr);
                mDriver.UpdateItem(mStatusItem);
                long AuxLong = mStatus.GetInt64(ValueSelection.Refreshed, out attributes, ValueTransformation.Raw);
                mStatus.SetInt64Value(ValueSelection.Requested, AuxLong, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            
            Monitor.Exit(this);
        }

        /// <summary>
        /// Builds mDriver for the channel type stored in FormMain.COMCHANNEL[channel, 0]. "Serial"
        /// binds it to the serial channel at index channel. "TCP" and "TCPGate" both bind it to the
        /// TCP channel at that index.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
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

        /// <summary>
        /// Replaces mStatus and mStatusItem with a fresh variable for one holding register. It
        /// reads with function code ReadHoldingRegisters and writes with
        /// WritePresetMultipleRegisters at the same address. It then registers the item alone with
        /// the driver.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            // Each call creates a new variable, so earlier values and attributes held in mStatus
            // are dropped.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0, Guid.Empty);

            ModbusHWAddress MbAddressStatus = new ModbusHWAddress();

            // Convert.ToByte throws OverflowException if the module address is outside 0 to 255.
            MbAddressStatus.StationNumber = Convert.ToByte(realadresamodulu);
            MbAddressStatus.AnalogType = AnalogType.HoldingRegister;
            MbAddressStatus.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            MbAddressStatus.ReadStartingAddress = registr;
            MbAddressStatus.ReadQuantityInputs = 1; //pocet vsech nactenych registru za sebou  
            MbAddressStatus.WriteStartingAddress = registr;
            MbAddressStatus.WriteFunctionCode = FunctionCode.WritePresetMultipleRegisters;

            mStatus.CommunicationParameters = MbAddressStatus;
            mStatusItem = new UpdaterItem(mStatus);

            UpdaterItemsList UpdaterItemsList = new UpdaterItemsList();
            UpdaterItemsList.Add(mStatusItem);

            // Registration must happen before the caller's UpdateItem or WriteItem on mStatusItem.
            mDriver.RegisterData(UpdaterItemsList);
        }     

        /// <summary>
        /// Builds length variables for consecutive holding registers starting at startadress, plus
        /// mStatus, which shares the first address object, and registers them all in one list.
        /// Callers update only mStatusItem and then read m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList UpdaterItemsList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {   
                // mStatus is recreated only at i == 0, so it always describes the first register
                // of the block.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0, Guid.Empty);
                }
               
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0, Guid.Empty);

                ModbusHWAddress MbAddressStatus = new ModbusHWAddress();
                MbAddressStatus.StationNumber = Convert.ToByte(realadresamodulu);
                MbAddressStatus.AnalogType = AnalogType.HoldingRegister;
                MbAddressStatus.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                // For startadress 2 and length 2, element 0 reads from 2 with quantity 2 and
                // element 1 reads from 3 with quantity 1.
                MbAddressStatus.ReadStartingAddress = startadress + i;
                MbAddressStatus.ReadQuantityInputs = length - i; //pocet vsech nactenych registru za sebou  

                // mStatusItem is added ahead of the item for element 0, so the list holds length +
                // 1 entries.
                if (i == 0)
                {
                    mStatus.CommunicationParameters = MbAddressStatus;
                    mStatusItem = new UpdaterItem(mStatus);
                    UpdaterItemsList.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = MbAddressStatus;
                UpdaterItem mStatusItem100 = new UpdaterItem(m100Variables[i]);
                UpdaterItemsList.Add(mStatusItem100);
            }
            mDriver.RegisterData(UpdaterItemsList);
        }


        /// <summary>
        /// Reads all module settings into the controls in a fixed order. allowwrite is false for
        /// the whole sequence, so setting CbNewAddress.Text or CbBaudrate.Text does not trigger
        /// writes back to the module.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readusermode();
            readmodule(); 
            readaddress();
            readbaudrate();
            readnastaveni();
            // Only a module whose communication address is 0 or 1 keeps the initialization group
            // enabled.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }
    
        /// <summary>
        /// Reads register 1 and shows it as decimal and hex. For example, 300 becomes "300 (12C)".
        /// It colours the box green if the value is in fwlist and red otherwise.
        /// </summary>
        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            int firmware = (int)m100Variables[0].GetInt64(ValueSelection.Refreshed, out attributes, ValueTransformation.Raw);
            // On a Bad quality flag the method returns early, and the firmware box shows the error
            // instead of a number.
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
                string title = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";
        }

        /// <summary>
        /// Reads register 0 and shows it in decimal and hex with the default control colour.
        /// </summary>
        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(ValueSelection.Refreshed, out attributes, ValueTransformation.Raw);

            TbModulHexa.Text = Convert.ToString(longvalue) + " (" + string.Format("{0:X}", longvalue) + ")";
            
            string[] mytext = this.Text.Split('(');
            LbModul.Text = "Module id:";
            TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Reads registers 2 and 3 in one registration. The address is the low byte of register 3,
        /// and bit 0x100 of register 2 marks the init state.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);

            long status = m100Variables[0].GetInt64(ValueSelection.Refreshed, out attributes, ValueTransformation.Raw);
            long addressRegister = m100Variables[1].GetInt64(ValueSelection.Refreshed, out attributes, ValueTransformation.Raw);
            
            // For register 3 = 0x0D05, the address is 5; the high byte 0x0D is the baud code that
            // readbaudrate decodes.
            readadresamodulu = Convert.ToInt32(addressRegister & 255);

            // In the init state the address box is yellow with "(INIT)" and is not compared with
            // the communication address.
            if ((status & 256) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                // Red means the module reports a different address than the one this form talks
                // to.
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // Prefills the new-address box. allowwrite is false under readsettings, so its change
            // handlers don't write this back.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        /// <summary>
        /// Decodes the high byte of register 3 as a baud code from 10 to 17.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;

            longvalue = m100Variables[0].GetInt64(ValueSelection.Refreshed, out attributes, ValueTransformation.Raw);
            // For 0x0D05, (0x0D05 & 0xFF00) >> 8 = 13, which shows "9600".
            br = Convert.ToInt16((longvalue & 65280) >> 8);
            // A code outside 10 to 17 leaves the combo text as it was and marks it red.
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor = Color.Red;          
        }

        /// <summary>
        /// Sets the form size and which panels are visible from FormMain.programuser. "lite" shows
        /// only the narrow 310-wide layout. "service" shows everything, including initialization.
        /// "user" shows the wide layout without initialization. Any other value changes nothing.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser=="lite")
            {
                ChangeFormSize(310, 470);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                MainPanel.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(765, 590);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                MainPanel.Visible = true;
             }
            
            if (FormMain.programuser == "user")
                {
                ChangeFormSize(765, 470);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                MainPanel.Visible = true;
                }
            
        }

        private void readnastaveni()
        {
            
         }

        /// <summary>
        /// Stops polling, calls SetMaskValue(1, 1, 2), then polls register 2 up to three times, 100
        /// ms apart, waiting for bit 0x200.
        /// </summary>
        private void writealltoeeprom()
        {
            // The timer is off so its ticks don't run register exchanges in the middle of this
            // sequence; it is re-enabled at the end whether or not the write succeeded.
            ReadingTimer.Enabled = false;
            SetMaskValue(1,1,2);
            bool written = false;
            for (int i=0;i<3;i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Refreshed, out attributes, ValueTransformation.Raw);
                // Once bit 0x200 is set, the address from CbNewAddress is written into the low
                // byte of register 3 and the loop ends.
                if ((longvalue & 512) > 0)
                {
                    ushort address = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff,address, 3);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string title = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    written = true;
                    break;
                }
                else
                {
                    // At most three polls, so the wait adds up to about 300 ms on the UI thread
                    // before failure is reported.
                    Thread.Sleep(100);
                }
            }
            if (!written)
            {
                string message = "Cannot write to EEPROM!";
                string title = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
            ReadingTimer.Enabled = true;
        }       
         
        #endregion

        #region Funkce pri zmene, vytvoreni, zobrazeni, ..
        
        /// <summary>
        /// readsettings uses mDriver, so the driver must already exist when the form loads.
        /// </summary>
        private void FormUI_Load(object sender, EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;

            // realadresamodulu is the station number every register address in this form is built
            // with.
            realadresamodulu = FormTransferChannel.adress;

            readusermode();
            readsettings();
            createresumedata();
            readtabsettings();
            allowwrite = true;
            // Polling starts only after the settings and tab controls have been filled.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Unregisters this module address from the transfer form and its description entry, and
        /// stops polling.
        /// </summary>
        private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamodulu);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamodulu);
            ReadingTimer.Enabled = false;
        }

        private void FormUI_Activated(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// F5 re-reads settings and the current tab, F8 runs the EEPROM write, and F1 opens help
        /// topic "400" from modcomtool.chm in the startup folder.
        /// </summary>
        private void FormUI_KeyDown(object sender, KeyEventArgs e)
        {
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
                Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Remembers the text on entry so an invalid edit can be reverted.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;    
        }

        /// <summary>
        /// Accepts addresses 1 to 255 and writes them into the low byte of register 3 with mask
        /// 0xff. "300" is reverted silently. "abc" or "40000" make Convert.ToInt16 throw, which
        /// shows the error box and reverts.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort address = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, address, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (System.Exception)
                {
                    string message = "Address not set!";
                    string title = "Address not set!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Error;
                    DialogResult result = MessageBox.Show(message, title, buttons, icon);
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Applies the same 1-to-255 check and low-byte write to register 3 as the Leave handler,
        /// so picking from the list writes immediately.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort address = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, address, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (System.Exception)
                {
                    string message = "Address not set!";
                    string title = "Address not set!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Error;
                    DialogResult result = MessageBox.Show(message, title, buttons, icon);
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        
        /// <summary>
        /// Adds a 3 by 10 summary table for this module to FormMain.FormResume. Row 0 holds
        /// channel, address, window title and "10", row 1 holds ten signal names, and row 2 stays
        /// null.
        /// </summary>
        private void createresumedata()
        {
            string[,] resume = new string[3,10];

            resume[0, 0] = Convert.ToString(channel);
            resume[0, 1] = Convert.ToString(realadresamodulu);
            resume[0, 2] = this.Text;
            resume[0, 3] = "10";
            resume[1, 0] = "RELAY1";
            resume[1, 1] = "RELAY2";
            resume[1, 2] = "RELAY3";
            resume[1, 3] = "DI1";
            resume[1, 4] = "DI2";
            resume[1, 5] = "PUSH";
            resume[1, 6] = "SET TEMP";
            resume[1, 7] = "ACTUAL TEMP";
            resume[1, 8] = "SET RH";
            resume[1, 9] = "ACTUAL RH";
            FormMain.FormResume.Add(resume);
        }

        /// <summary>
        /// Writes 1 to the statusLSB register, read-then-write like SetValue but without the lock.
        /// It also leaves 1 in the shared longvalue field.
        /// </summary>
        private void iniceprom()
        {
            longvalue = 1;
            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes valueAttributes;
            long AuxLong = mStatus.GetInt64(ValueSelection.Refreshed, out valueAttributes, ValueTransformation.Raw);
            AuxLong = longvalue;
            mStatus.SetInt64Value(ValueSelection.Requested, AuxLong, valueAttributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
        }
 
        /// <summary>
        /// Polls register 3 of the module on each tick. Its bits drive the status bar and which
        /// settings radio buttons are shown; bit 0x100 of register 2 drives the init picture.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {

            // Each tick creates its Register objects anew; register is then updated to register 3
            // before its bits are tested.
            Register register = new Register(channel, realadresamodulu, 1);//stavy - init
            Popis popis = new Popis();
            Monitor.Enter(this);

            register.Update(channel, realadresamodulu, 3);//stavy
            Register initRegister = new Register(channel, realadresamodulu, 2);

            // ErrorValue 1 from the register read switches the status bar to the disconnected
            // state.
            if (register.ErrorValue == 1) { toolStripStatusSTATUS.BackColor = Color.Red; toolStripStatusSTATUS.Text = "Disconnected!"; }
            else { toolStripStatusSTATUS.BackColor = Color.Transparent; toolStripStatusSTATUS.Text = "Connected..."; }

            
                //nastavení modulu
            if ((initRegister.LongValue & 256) == 0) { PictureInit.Visible = false; }
            else { PictureInit.Visible = true; }
            
            // Bits 0x400, 0x800, 0x1000, 0x2000 and 0x4000 of register 3 each show or hide one
            // settings radio button.
            if ((register.LongValue & 1024) == 0)  { RbSettingsHTTPFTPdisable.Hide(); }
            else { RbSettingsHTTPFTPdisable.Show(); }
            
            if ((register.LongValue & 2048) == 0) { RbSettingsServiceConnector.Hide(); }
            else { RbSettingsServiceConnector.Show(); }

            if ((register.LongValue & 4096) == 0) { RbSettingsAutoAddressing.Hide(); }
            else { RbSettingsAutoAddressing.Show(); }

            if ((register.LongValue & 8192) == 0) { RbSettingsBusScan.Hide(); }
            else { RbSettingsBusScan.Show(); }

            if ((register.LongValue & 16384) == 0) { RbSettingsBusError.Hide(); }
            else { RbSettingsBusError.Show(); }
            Monitor.Exit(this);
            
        }

        /// <summary>
        /// Setting the minimum and maximum to the same size fixes the window size. Only the width
        /// gets FormMain.BorderWidth added.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Writes 16 to the statusMSB register, waits one second on the UI thread, then rereads it.
        /// If bit 0x400 is set, it reloads the settings and logs OK; otherwise it logs a failure.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Appending an empty string scrolls the log to the end before the new line is added.
            TbInitialization.AppendText(""); //preskrolovat
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            long value = 16; //init
            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes valueAttributes;
            long AuxLong = mStatus.GetInt64(ValueSelection.Refreshed, out valueAttributes, ValueTransformation.Raw);
            AuxLong = value;
            mStatus.SetInt64Value(ValueSelection.Requested, AuxLong, valueAttributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
            Thread.Sleep(1000);
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // The reread uses the scaled value, converted to a string and back to an int before
            // the bit test.
            string AuxStr = mStatus.GetInt64(ValueSelection.Refreshed, out valueAttributes, ValueTransformation.Scaled).ToString();
            if ((Convert.ToInt32(AuxStr) & 1024) > 0) //init
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }
        
        /// <summary>
        /// Maps the chosen rate to codes 10 to 17 and writes it into the high byte of register 3
        /// with mask 0xff00. For example, "19200" becomes 14 &lt;&lt; 8 = 0x0E00.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Text that matches none of these leaves br at its previous value, which is then
                // written again.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                ushort baud = (ushort)(br << 8);
                SetMaskValue(0xff00, baud, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Clears allowwrite and reads the page selected in MainPanel. Index 0 is the settings
        /// page, and indexes 1 to 8 each have their own reader.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowwrite = false;
            if (MainPanel.SelectedIndex == 0)
            {
                readtabsettings();
            }
            
            if (MainPanel.SelectedIndex == 1) //hlavni panel
            {
                readMP1();
            }
 
            if (MainPanel.SelectedIndex == 2)
            {
                readMP2();
            }
            if (MainPanel.SelectedIndex == 3)
            {
                readMP3();
            }
            if (MainPanel.SelectedIndex == 4)
            {
                readMP4();
            }
            if (MainPanel.SelectedIndex == 5)
            {
                readMP5();
            }
            if (MainPanel.SelectedIndex == 6)
            {
                readMP6();
            }
            if (MainPanel.SelectedIndex == 7)
            {
                readMP7();
            }
            if (MainPanel.SelectedIndex == 8)
            {
                readMP8();
            }
            
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the register list for this module with false as the last argument; the
        /// setting-file item passes true.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            frmList.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmGraph = new graph_demo.FormGraph();
            frmGraph.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Setting MaximumSize before Size lets the window grow to the initialization height, or
        /// shrink back in the close handler.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(780, 578);
            this.Size = new Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(780, 465);
            this.Size = new Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            frmList.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the module's web page at the host stored in FormMain.COMCHANNEL[channel, 1].
            Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }

        /// <summary>
        /// Does the same as F5: re-reads settings and then the current tab.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Widens to 765 by 470. The service profile then resizes again to 590 high and shows the
        /// initialization group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(765, 470);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(765, 590);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Returns to the narrow 310-wide layout and swaps the visible resize button.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 470);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }

        /// <summary>
        /// Each MPn check box owns bit n - 1 of register 19. It writes the mask itself as the value
        /// when checked and 0 when unchecked. For MP1 that is bit 0x1.
        /// </summary>
        private void ChBSettingsActivedeviceMP1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP1.Checked) { SetMaskValue(0x1, 1, 19); }
                else { SetMaskValue(0x1, 0, 19); }
            }
        }

        private void ChBSettingsActivedeviceMP2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP2.Checked) { SetMaskValue(0x2, 2, 19); }
                else { SetMaskValue(0x2, 0, 19); }
            }
        }

        private void ChBSettingsActivedeviceMP3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP3.Checked) { SetMaskValue(0x4, 4, 19); }
                else { SetMaskValue(0x4, 0, 19); }
            }
        }

        private void ChBSettingsActivedeviceMP4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP4.Checked) { SetMaskValue(0x8, 8, 19); }
                else { SetMaskValue(0x8, 0, 19); }
            }
        }

        /// <summary>
        /// MP5 owns bit 0x10, so checking writes 0x10 and unchecking writes 0 under mask 0x10.
        /// </summary>
        private void ChBSettingsActivedeviceMP5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP5.Checked) { SetMaskValue(0x10, 0x10, 19); }
                else { SetMaskValue(0x10, 0, 19); }
            }
        }

        private void ChBSettingsActivedeviceMP6_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP6.Checked) { SetMaskValue(0x20, 0x20, 19); }
                else { SetMaskValue(0x20, 0, 19); }
            }
        }

        private void ChBSettingsActivedeviceMP7_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP7.Checked) { SetMaskValue(0x40, 0x40, 19); }
                else { SetMaskValue(0x40, 0, 19); }
            }
        }

        /// <summary>
        /// MP8 owns bit 0x80, the top bit of the low byte of register 19.
        /// </summary>
        private void ChBSettingsActivedeviceMP8_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBSettingsActivedeviceMP8.Checked) { SetMaskValue(0x80, 0x80, 19); }
                else { SetMaskValue(0x80, 0, 19); }
            }
        }
        #endregion
    }
}
