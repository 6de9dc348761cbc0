using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUC200_fw_11002
    {
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private Int64CommunicationVariable[] m100Variables;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        private int channel;
        private int realadresamoduluUC200;
        private int readadresamoduluUC230;
        private long longvalue;
        private short shortvalue;
        public int br;
        public int den;
        public string cassec;
        public string casmin;
        public string lastvalue;
        public string valueminreltempcorr;
        public string valuemaxreltempcorr;
        private bool allowwrite;

        public FormUC200_fw_11002(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.realadresamoduluUC200 = FormTransferChannel.adress;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        private void FormUC200_fw_11002_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The module's blocks are no longer polled once its window is closed.
            frmTransfer.BlockRemove(realadresamoduluUC200);

            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluUC200);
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
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC200);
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
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC200);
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
            if (this.realadresamoduluUC200 > 1)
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
                if (this.readadresamoduluUC230 != this.realadresamoduluUC200)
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

        private void ChangeFormSize(int width, int height)//Set fixed form size
        {
            // Width is widened by the main form's border width, and min, max and size are set
            // equal so the user cannot resize the window.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void temperature()
        {
        
            //SetTempCorrection
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 tempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;

            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", tempCorrection);
            
            //SetDayHeatingTemp
            Int64 dayHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double dayHeatingTemp = Convert.ToDouble(dayHeatingTempRaw) / 100;

            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dayHeatingTemp);

            //SetNightHeatingTemp
            Int64 nightHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double nightHeatingTemp = Convert.ToDouble(nightHeatingTempRaw) / 100;

            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", nightHeatingTemp);

            //SetDepressionHeatingTemp
            Int64 depressionHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double depressionHeatingTemp = Convert.ToDouble(depressionHeatingTempRaw) / 100;

            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", depressionHeatingTemp);

            //Set Day Cooling Temp
            Int64 dayCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double dayCoolingTemp = Convert.ToDouble(dayCoolingTempRaw) / 100;

            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", dayCoolingTemp);

            //SetNightCoolingTemp
            Int64 nightCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double nightCoolingTemp = Convert.ToDouble(nightCoolingTempRaw) / 100;

            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", nightCoolingTemp);

            //SetDepressionCoolingTemp
            Int64 depressionCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double depressionCoolingTemp = Convert.ToDouble(depressionCoolingTempRaw) / 100;

            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", depressionCoolingTemp);

            //MinRelativeTempCorrection
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            Int64 minRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            // This value is divided by -100, unlike its neighbours, so raw 150 shows as -1.50.
            double minRelativeTempCorrection = Convert.ToDouble(minRelativeTempCorrectionRaw) / (-100.0);

            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minRelativeTempCorrection);
            // The shown texts are kept so later edits can be compared against the limits read
            // here.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            //MaxRelativeTempCorrection 
            Int64 maxRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            double maxRelativeTempCorrection = Convert.ToDouble(maxRelativeTempCorrectionRaw) / 100;

            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxRelativeTempCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            //GetMinUserSettingsTemp
            Int64 minUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            double minUserSettingsTemp = Convert.ToDouble(minUserSettingsTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minUserSettingsTemp);

            //GetMaxUserSettingsTemp
            Int64 maxUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            double maxUserSettingsTemp = Convert.ToDouble(maxUserSettingsTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxUserSettingsTemp);


            
        }

        private void outputs()
        {
            //ManualOverride
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);


            // Bit 0x0002 is manual override for heating and 0x0004 for cooling; bit 0x0001 is not
            // read here.
            if ((temp1 & 0x0002) > 0)
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }
            if ((temp1 & 0x0004) > 0)
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }


            //ManualOverrideValue
            temp1 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            // The override values are unsigned bytes, heating in the low byte and cooling in the
            // high byte, so 0x3214 gives 20 for heating and 50 for cooling.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(temp1 & 0x00FF);

            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((temp1 & 0xFF00) >> 8);

            
        }

        private void presencemode()
        {
            // Writes are blocked while the group states are set from the device, so change
            // handlers do not send values back. The flag is restored only at the end, so an
            // exception on the way leaves writes blocked.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // Bit 0 of register 25 picks which pair of groups is editable; the other pair is
            // always disabled.
            if ((temp1 & 0x0001) > 0)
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

        private void allowedmodes()
        {
            //Allowed
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            if ((temp1 & 0x0001) > 0)
            {
                //Comfort
                Chb_PresenceMode_Allowed_Comfort.Checked = true;

                //Day
                Chb_PresenceMode_Allowed_Day.Checked = true;

            }
            else
            {
                //Comfort
                Chb_PresenceMode_Allowed_Comfort.Checked = false;

                //Day
                Chb_PresenceMode_Allowed_Day.Checked = false;

            }

            if ((temp1 & 0x0002) > 0)
            {
                //Night
                Chb_PresenceMode_Allowed_Night.Checked = true;

                //Precomfort
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;

            }
            else
            {
                //Night
                Chb_PresenceMode_Allowed_Night.Checked = false;

                //Precomfort
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;

            }


            if ((temp1 & 0x0004) > 0)
            {
                //Depression
                Chb_PresenceMode_Allowed_Depression.Checked = true;

                //Economy
                Chb_PresenceMode_Allowed_Economy.Checked = true;

            }
            else
            {
                //Depression
                Chb_PresenceMode_Allowed_Depression.Checked = false;

                //Economy
                Chb_PresenceMode_Allowed_Economy.Checked = false;

            }


            if ((temp1 & 0x0008) > 0)
            {
                //Auto
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                //Auto
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }



            if ((temp1 & 0x0010) > 0)
            {
                //Party
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                //Party
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }

        }

        private void setmodes()
        {
            //PresenceMode_Allowed
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            if ((temp1 & 0x0001) > 0)
            {
                //Day
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                //Comfort
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                //Day
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                //Comfort
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }


            if ((temp1 & 0x0002) > 0)
            {
                //Night
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;

            }
            else
            {
                //Night
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }


            if ((temp1 & 0x0004) > 0)
            {
                //Depression
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;

                //Economy
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                //Depression
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                
                //Economy
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }


            if ((temp1 & 0x0008) > 0)
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }


            if ((temp1 & 0x0010) > 0)
            {
                //Party
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                //Party
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }


            //Actual
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            if ((temp1 & 0x0001) > 0)
            {
                //Comfort
                Rb_PresenceMode_SET_Comfort.Checked = true;

                //Day
                Rb_PresenceMode_SET_Day.Checked = true;

            }
            else
            {
                //Comfort
                Rb_PresenceMode_SET_Comfort.Checked = false;

                //Day
                Rb_PresenceMode_SET_Day.Checked = false;

            }

            if ((temp1 & 0x0002) > 0)
            {
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Checked = true;

                //Night
                Rb_PresenceMode_SET_Night.Checked = true;

            }
            else
            {
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Checked = false;

                //Night
                Rb_PresenceMode_SET_Night.Checked = false;

            }


            if ((temp1 & 0x0004) > 0)
            {
                //Economy
                Rb_PresenceMode_SET_Economy.Checked = true;

                //Depression
                Rb_PresenceMode_SET_Depression.Checked = true;

            }
            else
            {
                //Economy
                Rb_PresenceMode_SET_Economy.Checked = false;

                //Depression
                Rb_PresenceMode_SET_Depression.Checked = false;

            }


            if ((temp1 & 0x0008) > 0)
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Checked = false;
            }



            if ((temp1 & 0x0010) > 0)
            {
                //Party
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                //Party
                Rb_PresenceMode_SET_Party.Checked = false;
            }
            
        }

        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            //Parity

            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // The parity checks run in order, so if both 0x01 and 0x10 are set the result is Mark.
            // A value with neither parity bit always ends as None.
            if ((temp1 & 0x0001) > 0)
            {
                CbSerialPortSettingsParity.Text = "Even";
            }
            if ((temp1 & 0x0010) > 0)
            {
                CbSerialPortSettingsParity.Text = "Mark";
            }
            if ((temp1 & 0x0011) == 0)
            {
                CbSerialPortSettingsParity.Text = "None";
            }

            //StopBits
            if ((temp1 & 0x0002) > 0)
            {
                CbSerialPortSettingsStopBits.Text = "Two";
            }
            if ((temp1 & 0x0002) == 0)
            {
                CbSerialPortSettingsStopBits.Text = "One";
            }
        }

        private void allowedoperationsmodes()
        {
            //AllowedOperationsModes
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            if ((temp1 & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((temp1 & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((temp1 & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((temp1 & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((temp1 & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((temp1 & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((temp1 & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((temp1 & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }

            if ((temp1 & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            if ((temp1 & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
            
        }

        private void inputss()
        {
            //Enable DI1 & DI2 regulation
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            if ((temp1 & 0x0100) > 0)
            {
                CbInputsDI1regulationDI1.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI1.Text = "Regulation disable";
            }

            if ((temp1 & 0x0200) > 0)
            {
                CbInputsDI1regulationDI2.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI2.Text = "Regulation disable";
            }

            //Digital inputs - normal state
            if ((temp1 & 0x0400) > 0)
            {
                CbInputsNormalStateDI1.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI1.Text = "Normally close";
            }

            if ((temp1 & 0x0800) > 0)
            {
                CbInputsNormalStateDI2.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI2.Text = "Normally close";
            }
        }
    }
}
