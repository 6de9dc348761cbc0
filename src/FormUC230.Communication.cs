using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUC230
    {
        private Int64CommunicationVariable mStatus;
        private FormTransferChannel frmTransfer;
        private RuntimeValueAttributes attributes;
        private int channel;
        private int realadresamoduluUC230;
        private int readadresamoduluUC230;
        private long longvalue;
        private short shortvalue;
        public int br;
        public int den;
        public string cassec;
        public string casmin;

        public FormUC230(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.realadresamoduluUC230 = FormTransferChannel.adress;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        private void FormUC230_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The module's blocks are no longer polled once its window is closed.
            frmTransfer.BlockRemove(realadresamoduluUC230);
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
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC230);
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
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC230);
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

        private void ChangeFormSize(int width, int height)//Set fixed form size
        {
            // Width is widened by the main form's border width, and min, max and size are set
            // equal so the user cannot resize the window.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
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
            if (this.realadresamoduluUC230 > 1)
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
            this.readadresamoduluUC230 = Convert.ToInt32((addressRegister & 0xffL));
            // Bit 0x100 of register 2 switches the display to the "(INIT)" form on yellow. In that
            // state no comparison against the configured address is made.
            if ((status & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC230) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC230);
                this.TbAddress.BackColor = SystemColors.Control;
                // Red marks a device address that differs from the address this form talks to.
                if (this.readadresamoduluUC230 != this.realadresamoduluUC230)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box is preset with the address read from the device, whatever its
            // state.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamoduluUC230);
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
            // handlers such as CbNewAdress_SelectedIndexChanged do not send those values back to
            // the controller.
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        private void temperature()//Read setting temperatures and temperature correction
        {
            // Eleven registers are read from 9, so index 0 is register 9 and index 3 is register
            // 12; the indexes below depend on this start address.
            CreateAndRegisterVariables100(11, 9);//READ
            mDriver.UpdateItem(mStatusItem);
            //Read set temperature correction
            RuntimeValueAttributes date;
            // Settings are stored in hundredths of a degree as signed 16-bit values; the Int16
            // cast keeps negative values, so raw 2150 shows as 21.50.
            Int64 value45 = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv45 = ((Convert.ToDouble(value45)) / 100);
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", conv45);

            //Read setting day heating temperatures
            Int64 value87 = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv87 = ((Convert.ToDouble(value87)) / 100);
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", conv87);

            //Read setting night heating temperatures
            Int64 value88 = (Int16)m100Variables[4].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv88 = ((Convert.ToDouble(value88)) / 100);
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", conv88);

            //Read setting depression heating temperatures
            Int64 value89 = (Int16)m100Variables[5].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv89 = ((Convert.ToDouble(value89)) / 100);
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", conv89);
            //READ END
            CreateAndRegisterVariables100(32, 7);//READ
            mDriver.UpdateItem(mStatusItem);
            //Read Min relative temperature correction
            Int64 value32 = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // This limit alone is divided by -100, so a stored -150 appears as the positive 1.50.
            double conv32 = ((Convert.ToDouble(value32)) / -100);
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", conv32);
            // The shown texts are kept so later edits can be compared with the limits that were
            // read.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            //Read Max relative temperature correction
            Int64 value33 = (Int16)m100Variables[1].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv33 = ((Convert.ToDouble(value33)) / 100);
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", conv33);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            //Read Min user settings temperature
            Int64 value35 = (Int16)m100Variables[2].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv35 = ((Convert.ToDouble(value35)) / 100);
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", conv35);
            //Read Max user settings temperature
            Int64 value36 = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv36 = ((Convert.ToDouble(value36)) / 100);
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", conv36);
            //READ END
        }

        private void outputs()//Read/Write Manual heat/cool control
        {
            CreateAndRegisterVariables100(9, 2);//READ
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes date;
            //Read enable manual rg overheat
            Int64 value9 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value9 & (0x0002)) > 0)//Test bit for overheat
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }
            //Read enable manual rg overcool
            if ((value9 & (0x0004)) > 0)//Test bit for overcool
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }
            //Manual Control 
            Int64 value10 = m100Variables[1].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // The low byte holds the manual heating value and the high byte the cooling value;
            // 0x3264 gives 100 for heating and 50 for cooling.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString((value10 & (0x00FF)));
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((value10 & (0xFF00)) >> 8);
        }

        private void presencemode()//Read/Write presence mode setting
        {
            // Writes are blocked while the group boxes are switched from code, and restored
            // at the end; if UpdateItem throws, allowwrite stays false.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes date;
            Int64 value19 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // Register 25 is the active mode; with Comfort/Day active one pair of group boxes is
            // enabled and the other pair disabled, otherwise the other way round.
            if ((value19 & (0x0001)) > 0)//Comfort/Day active
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }

        private void allowedmodes()//Read/Write if day/night/depresion modes are allowed and which is active
        {
            // This reads the same register 45 as setmodes but shows it as check boxes instead of
            // enabling buttons.
            CreateAndRegisterVariables100(45, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write allowed modes
            RuntimeValueAttributes date;
            Int64 value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value45 & (0x0001)) > 0)//comfort allowed
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((value45 & (0x0002)) > 0)//precomfort allowed
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((value45 & (0x0004)) > 0)//economy allowed
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((value45 & (0x0008)) > 0)//auto allowed
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((value45 & (0x0010)) > 0)//party allowed
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
            //READ END
        }

        private void setmodes()//Read/Write if day/night/depresion modes are allowed and which is active
        {
            // Register 45 holds the allowed modes; each bit enables or disables the controls for
            // that mode so a mode that is not allowed cannot be picked.
            CreateAndRegisterVariables100(45, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write presence mode
            RuntimeValueAttributes date;
            Int64 value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value45 & (0x0001)) > 0)//comfort
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }
            if ((value45 & (0x0002)) > 0)//precomfort
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }
            if ((value45 & (0x0004)) > 0)//economy
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            if ((value45 & (0x0008)) > 0)//auto
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((value45 & (0x0010)) > 0)//party
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;

            }

            // Register 22 is then read into index 0 again, and its bits mark which mode is
            // checked; the same bit order is used as for the allowed modes.
            CreateAndRegisterVariables100(22, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write presence mode
            value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // Comfort and Day are two names for the same bit, so both buttons are always set
            // together, and the same holds for Precomfort/Night and Economy/Depression.
            if ((value45 & (0x0001)) > 0)//comfort
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((value45 & (0x0002)) > 0)//precomfort
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((value45 & (0x0004)) > 0)//economy
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((value45 & (0x0008)) > 0)//auto
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((value45 & (0x0010)) > 0)//party
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
            //READ END
        }

        private void serialport()//Read/Write parity and stop bits setting
        {
            CreateAndRegisterVariables100(4, 1);//READ
            mDriver.UpdateItem(mStatusItem);
            //Read parity and stop bits
            RuntimeValueAttributes date;
            Int64 value4 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // The parity checks run in order and a later match overwrites an earlier one, so Mark
            // wins over Even when both bits are set.
            if ((value4 & (0x0001)) > 0)
            {
                CbSerialPortSettingsParity.Text = "Even";
            }
            if ((value4 & (0x0010)) > 0)
            {
                CbSerialPortSettingsParity.Text = "Mark";
            }
            // None is shown when neither parity bit is set.
            if ((value4 & (0x0011)) == 0)
            {
                CbSerialPortSettingsParity.Text = "None";
            }
            // Bit 1 chooses between two stop bits and one, and since the two tests cover every
            // case one of them always applies.
            if ((value4 & (0x0002)) > 0)
            {
                CbSerialPortSettingsStopBits.Text = "Two";
            }
            if ((value4 & (0x0002)) == 0)
            {
                CbSerialPortSettingsStopBits.Text = "One";
            }
        }

        private void allowedoperationsmodes()//Read/Write Allowed Operation Modes setting
        {
            CreateAndRegisterVariables100(44, 1);//READ
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes date;
            Int64 value44 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // Bits 4 to 6 and 9 of register 44 are not shown here and are left alone.
            if ((value44 & (0x0001)) > 0)//Temp correction
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((value44 & (0x0002)) > 0)//Day temperature
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((value44 & (0x0004)) > 0)//Night temperature
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((value44 & (0x0008)) > 0)//Depress temperature
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((value44 & (0x0080)) > 0)//Time
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((value44 & (0x0100)) > 0)//Presence Mode
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((value44 & (0x0400)) > 0)//Time program
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Shows the digital-input settings the way the input handlers write them: bits 0x100
        /// and 0x400 of register 25 and bit 0x08 of register 28.
        /// </summary>
        private void inputss()
        {
            this.CreateAndRegisterVariables(25);
            this.mDriver.UpdateItem(this.mStatusItem);
            long value = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            CbInputsDI1regulationDI1.Text = (value & 0x100) > 0 ? "Regulation enable" : "Regulation disable";
            CbInputsNormalStateDI1.Text = (value & 0x400) > 0 ? "Normally open" : "Normally close";

            this.CreateAndRegisterVariables(28);
            this.mDriver.UpdateItem(this.mStatusItem);
            value = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            CbInputsDI1meaningDI1.Text = (value & 0x08) > 0 ? "Window" : "Presence";
        }
    }
}
