using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUC102
    {
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private Int64CommunicationVariable[] m100Variables;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        private int channel;
        private int realadresamoduluUC102;
        private int readadresamoduluUC102;
        private long longvalue;
        private short shortvalue;
        public int br;
        public int den;
        public string cassec;
        public string casmin;
        public static long[] SCHEDULE = new long[138];
        private bool allowwrite;

        public FormUC102(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.realadresamoduluUC102 = FormTransferChannel.adress;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double) FormTransferChannel.timeout);
        }

        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException unless the address is in 0–255.
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC102);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadRegisters;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = address;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // Index 0 gets two variables on the same address object: mStatus, which drives the
                // update, and m100Variables[0].
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0L, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0L, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC102);
                address.AnalogType = AnalogType.Holding;
                address.ReadFunctionCode = FunctionCode.ReadRegisters;
                address.ReadStartingAddress = startadress + i;
                // Each item's quantity runs to the end of the block, so the first item covers all
                // the registers. Example: startadress 2, length 2 gives item 0 reading registers
                // 2–3 and item 1 reading register 3.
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

        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The mask is cleared before the OR. Without it, mask bits already set on the
                // device would stay set.
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ValueSelection.RawValue, this.longvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        private void SetValue(short setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The short is sign-extended to long, so -1 is written as -1L.
                this.mStatus.SetInt64Value(ValueSelection.RawValue, (long) setvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        private void SetRelayValue(long mask)
        {
            // The monitor on this form is held from the read until the write completes.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long relays = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            // On a transmission error nothing is written and only the message box is shown.
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                if ((relays & mask) > 0L)
                {
                    relays &= ~mask;
                }
                else
                {
                    relays |= mask;
                }
                this.mStatus.SetInt64Value(ValueSelection.RawValue, relays, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
        }


        private void writealltoeeprom()
        {
            // Polling is paused so the timer's reads do not interleave with the status checks
            // below; it is re-enabled only on the failure path.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x00000001, 0x00000001, 2);
            
            for(int i=0; i<3; i++)
            {
                // Registers a fresh variable set each attempt so UpdateItem reads the current
                // status word rather than a stale value.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.VendorValue, out attributes, ValueTransformation.Normal);


                if((longvalue&0x00000200) > 0)
                {
                    // Clears mask group 3 after a confirmed write; the new address and baudrate
                    // only take effect after the controller reboots.
                    SetMaskValue(0x0000, 0x0000, 3);
                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                
                    return;
                }
                Thread.Sleep(100);
            }            

            string errorMessage = "Cannot write to EEPROM!";
            string errorCaption = "Writing to EEPROM finished";
                    
            MessageBoxButtons errorButtons = MessageBoxButtons.OK;
            DialogResult errorResult;

            errorResult = MessageBox.Show(errorMessage, errorCaption, errorButtons);

            ReadingTimer.Enabled = true;

            
        }

        private void readsettings()
        {
            allowwrite = false;
            this.readfirmware();
            this.readmodule();
            this.readaddress();
            this.readbaudrate();
            this.readusermode();
            this.readnastaveni();
            // The initialization group stays enabled only when the configured address is 0 or 1.
            if (this.realadresamoduluUC102 > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private void readfirmware()
        {
            this.CreateAndRegisterVariables(1);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Values below 0x3E9 (1001 decimal) raise the warning and mark the field red. The
            // value is still displayed.
            if (this.longvalue < 0x3e9L)
            {
                string message = "Old version of firmware! Some functions may not be available.";
                string caption = "Old version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbFirmwareHex.BackColor = Color.Red;
            }
            this.LbFirmware.Text = "Firmware: ";
            // Shown as decimal followed by hex, e.g. 1001 becomes "1001 (3E9)".
            this.TbFirmwareHex.Text = Convert.ToString(this.longvalue) + " (" + $"{this.longvalue:X}" + ")";
        }

        private void readmodule()
        {
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long moduleId = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Only 0x324 (804 decimal) is shown on the normal background. Any other id is still
            // displayed, but on red.
            if (moduleId == 0x324L)
            {
                this.Text.Split(new char[] { '(' });
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = Color.Red;
            }
        }

        private void readaddress()
        {
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long status = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            long addressRegister = this.m100Variables[1].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Example: register 3 = 0x0D05 gives address 5.
            this.readadresamoduluUC102 = Convert.ToInt32((addressRegister & 0xffL));
            // Bit 0x100 of register 2 switches the display to the "(INIT)" form on yellow. In that
            // state no comparison against the configured address is made.
            if ((status & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC102) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC102);
                this.TbAddress.BackColor = SystemColors.Control;
                // Red marks a device address that differs from the address this form talks to.
                if (this.readadresamoduluUC102 != this.realadresamoduluUC102)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box is preset with the address read from the device, whatever its
            // state.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamoduluUC102);
        }

        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The background is reset before decoding, so red from an earlier unknown code does
            // not persist after a valid read.
            this.CbBaudrate.BackColor = SystemColors.Window;
            this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Masking and shifting keep the code in 0–255, so Convert.ToInt16 cannot overflow.
            // Example: 0x0D05 gives 13, which is 9600.
            this.br = Convert.ToInt16(((this.longvalue & 0xff00L) >> 8));
            if (this.br == 10)
            {
                this.CbBaudrate.Text = "1200";
            }
            else if (this.br == 11)
            {
                this.CbBaudrate.Text = "2400";
            }
            else if (this.br == 12)
            {
                this.CbBaudrate.Text = "4800";
            }
            else if (this.br == 13)
            {
                this.CbBaudrate.Text = "9600";
            }
            else if (this.br == 14)
            {
                this.CbBaudrate.Text = "19200";
            }
            else if (this.br == 15)
            {
                this.CbBaudrate.Text = "38400";
            }
            else if (this.br == 0x10)
            {
                this.CbBaudrate.Text = "57600";
            }
            else if (this.br == 0x11)
            {
                this.CbBaudrate.Text = "115200";
            }
            else
            {
                // An unknown code leaves the combo text unchanged and only marks it red.
                this.CbBaudrate.BackColor = Color.Red;
            }
        }

        private void readusermode()
        {
            // Each user level sets its own window size and visibility; a programuser value other
            // than these three leaves the designer defaults untouched.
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
                ChangeFormSize(720, 630);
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

        private void readnastaveni()
        {
            // allowwrite is held false while controls are filled from device values, so change
            // handlers such as CbNewAddress_SelectedIndexChanged do not send those values back to
            // the controller.
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }



        private class Register
        {
            #region Definice promennych
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;
            #endregion

            /// <summary>
            /// Looks up one register in the cached blocks of a channel. A block's row 0 is its
            /// header: [0,0] address, [0,1] first register, [0,2] count, [0,3] error code. Row 1
            /// holds values and row 2 holds the text.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] memory in FormMain.Blocks[this.channel])
                {
                    if (memory[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((memory[0, 1] <= register) & (register < (memory[0, 2] + memory[0, 1])))
                        {
                            // The column is the offset from the block's first register. For
                            // example, first register 100 and register 105 give column 5.
                            longvalue = memory[1, register - memory[0, 1]];
                            stringvalue = System.Convert.ToString(memory[2, register - memory[0, 1]]);
                            errorvalue = System.Convert.ToInt32(memory[0, 3]);
                            return;
                        }
                    }
                }
                // If no block matches, the values stay at their defaults (0, null, 0).
                return;
            }
            /// <summary>
            /// Unlike the constructor, this does not store the channel. If nothing matches, it
            /// keeps the values from the previous lookup.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] memory in FormMain.Blocks[channel])
                {
                    if (memory[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((memory[0, 1] <= register) & (register < (memory[0, 2] + memory[0, 1])))
                        {
                            longvalue = memory[1, register - memory[0, 1]];
                            stringvalue = System.Convert.ToString(memory[2, register - memory[0, 1]]);
                            errorvalue = System.Convert.ToInt32(memory[0, 3]);
                            return;
                        }
                    }
                }
            }
            #region Definice vlastnosti
            public long LongValue
            {
                get
                {
                    return longvalue;
                }
            }
            public string StringValue
            {
                get
                {
                    return stringvalue;
                }
            }
            public int ErrorValue
            {
                get
                {
                    return errorvalue;
                }
            }
            #endregion
        }

        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {

            }
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                // Channel and address are matched as decimal text, so channel 3 matches "3". Only
                // the first matching entry is changed.
                foreach (string[,] memory in FormMain.FormResume)
                {
                    if (memory[0, 0] == channel.ToString())
                    {
                        if (memory[0, 1] == adress.ToString())
                        {
                            memory[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] memory in FormMain.FormResume)
                {
                    if (memory[0, 0] == channel.ToString())
                    {
                        if (memory[0, 1] == adress.ToString())
                        {
                            // The return must stay right after Remove, because continuing to
                            // enumerate a changed collection fails.
                            FormMain.FormResume.Remove(memory);
                            return;
                        }
                    }
                }
            }
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }

        private void reset()
        {
            // Polling stays off while the reset is checked, so the timer cannot run between the
            // reset write and the status reads. It is switched back on whether or not the reset
            // was confirmed.
            ReadingTimer.Enabled = false;
            SetMaskValue(2, 2, 2);
            // The status is polled up to three times, with a 100 ms pause after each miss. The
            // error box appears only after the third miss.
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                this.longvalue = m100Variables[0].GetInt64(0, out this.attributes, (ValueTransformation)2);
                // Bit 13 (mask 8192) of the first status word is the condition for treating the
                // reset as confirmed. Any other bits are ignored.
                if ((this.longvalue & 8192) > 0)
                {
                    // Once the reset is confirmed, 1001 is written through SetValue with index 1,
                    // before the success message is shown.
                    SetValue(1, 1001);

                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);

                    break;
                }
                else
                {
                    Thread.Sleep(100);
                }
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

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph graphform = new graph_demo.FormGraph();        
            graphform.Show();
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) < 1))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 temp = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(0x00FF, temp, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch  (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
        }

        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while settings are being loaded, so filling the list does not trigger a
            // write.
            if(allowwrite == true)
            {
                try
                    {
                        if( (Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) < 1))
                        {
                            CbNewAddress.Text = lastvalue;
                        }
                        else
                        {
                            UInt16 temp = Convert.ToUInt16(CbNewAddress.Text);
                            SetMaskValue(0x00FF, temp, 3);
                            lastvalue = CbNewAddress.Text;
                        }
                    }
                    catch(Exception)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
            }
        }

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
        
            // Remembers the text on entry so an invalid edit can be rolled back.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
        
            if(e.KeyCode == Keys.Enter)
            {
                try
                {

                    // Accepts addresses 1..255 only; out-of-range or non-numeric input (which
                    // makes Convert throw) restores the previous text from lastvalue. For example,
                    // "300" reverts and "12" is written into the low byte (mask 0x00FF) of group
                    // 3.
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) < 1))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 temp = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(0x00FF, temp, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }

            }
        }

        private void FormFC010_Load(object sender, EventArgs e)
        {
            realadresamoduluUC102 = FormTransferChannel.adress;

            // The user level is applied before reading, and readsettings applies it again.
            readusermode();
            readsettings();
            createresumedata();
            serialPort1 = FormMain.calibratorport;

            ReadingTimer.Enabled = true;
        }

        private void FormFC010_Activated(object sender, EventArgs e)
        {
            // Pumps pending messages when the form is activated while minimized.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluUC102);

            Popis popis = new Popis();
            popis.Remove(this.channel, this.realadresamoduluUC102);
        }

        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 rereads the settings and refreshes both tabs, the same as the Refresh menu item.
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

        private void createresumedata()
        {
            // Row 0 holds the channel, address, window title and the signal count "13". Row 1
            // holds the 13 signal names that go into the shared resume list.
            string[,] zaznam = new string[3, 13];
            zaznam[0, 0] = channel.ToString();
            zaznam[0, 1] = realadresamoduluUC102.ToString();
            zaznam[0, 2] = this.Text;
            zaznam[0, 3] = "13";
            zaznam[1, 0] = "DI1";
            zaznam[1, 1] = "DI2";
            zaznam[1, 2] = "OUTHEAT";
            zaznam[1, 3] = "OUTCOOL";
            zaznam[1, 4] = "OUTFAN1";
            zaznam[1, 5] = "OUTFAN2";
            zaznam[1, 6] = "OUTFAN3";
            zaznam[1, 7] = "PIDOUTHEAT";
            zaznam[1, 8] = "PIDOUTCOOL";
            zaznam[1, 9] = "FANSPEED";
            zaznam[1, 10] = "UCCOMSTATE";
            zaznam[1, 11] = "ACTUALTEMP";
            zaznam[1, 12] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(zaznam);
        }

        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The lock on this form is held while the schedule is read and sorted. Any other code
            // that locks on this form then waits until SCHEDULE is complete and sorted.
            Monitor.Enter(this);

            // The block start is the last SCHEDULE index filled by the previous block. Variable i
            // of a block lands in SCHEDULE[start + 1 + i], so 53 fills 54..77, 77 fills 78..101,
            // 101 fills 102..125, and 125 fills 126..137.
            CreateAndRegisterVariables100(53, 24);
            // The values of a block are read only after UpdateItem for that block returns.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes PCA;
            // m100Variables is rebuilt by every CreateAndRegisterVariables100 call. Each block
            // must therefore be copied into SCHEDULE before the next block is registered.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Value, out PCA);

            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Value, out PCA);

            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Value, out PCA);

            // The last block holds only 12 values, so only indexes 0..11 of m100Variables are read
            // here.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Value, out PCA);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Value, out PCA);
            // sortprogram runs once all 84 values are in place and while the lock is still held.
            sortprogram();
            Monitor.Exit(this);

            // The setpoints below are read after the lock has been released.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // Nine values are registered, but only indexes 3..8 are used, for the six setpoints.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            int helper;
            // The cast to short keeps the low 16 bits as a signed value, so a raw 65526 becomes
            // -10. Dividing by 100 gives degrees with two decimals: 2150 gives 21.50 and -10 gives
            // -0.10.
            helper = (short)m100Variables[3].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.daycomfortheatingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[4].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[5].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[6].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[7].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = System.Convert.ToDouble(helper) / 100.0;
            helper = (short)m100Variables[8].GetInt64(ValueSelection.Value, out PCA);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = System.Convert.ToDouble(helper) / 100.0;




            // These are static members of FormTimeprogram. They are set before the editor is
            // constructed, and every editor instance shares them.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC102;
            Grafy.FormTimeprogram.module = "UC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            Grafy.FormTimeprogram UC102form = new Grafy.FormTimeprogram();


            // Show is non-modal, so this handler returns at once while the editor stays open.
            UC102form.Show();




        }
    

        private void CbInputsDI1regulationDI2_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                
                // Bit 9 (mask 512) of register 25 stands for DI2 regulation.
                if (this.CbInputsDI1regulationDI2.Text == "Regulation enable")
                    this.SetMaskValue(512L, 512L, 25);
                if (this.CbInputsDI1regulationDI2.Text == "Regulation disable")
                    this.SetMaskValue(512L, 0L, 25);
            }
        }

        private void CbInputsNormalStateDI2_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                
                // Bit 11 (mask 2048) of register 25 holds the DI2 normal state, with the same 0 =
                // closed, 1 = open meaning.
                if (this.CbInputsNormalStateDI2.Text == "Normally close")
                    this.SetMaskValue(2048L, 0L, 25);
                if (this.CbInputsNormalStateDI2.Text == "Normally open")
                    this.SetMaskValue(2048L, 2048L, 25);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
