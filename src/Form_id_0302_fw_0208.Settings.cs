using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0302_fw_0208
    {

        private void BtSynchronize_Click(object sender, System.EventArgs e)
        {
            TimeSynchronize();
        }

        private void CbNewBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Nothing is written while allowwrite is false, so changing these controls from code
            // does not send anything to the device. The same guard is used in every handler below.
            if(allowwrite)
            {
                if(CbBaudrate.Text == "1200")
                {
                    br=10;
                }    
                if(CbBaudrate.Text == "2400")
                {
                    br=11;
                }    
                if(CbBaudrate.Text == "4800")
                {
                    br=12;
                }    
                if(CbBaudrate.Text == "9600")
                {
                    br=13;
                }
                if(CbBaudrate.Text == "19200")
                {
                    br=14;
                }    
                if(CbBaudrate.Text == "38400")
                {
                    br=15;
                }    
                if(CbBaudrate.Text == "57600")
                {
                    br=16;
                }
                if(CbBaudrate.Text == "115200")
                {
                    br=17;
                }
                // Each baud rate is sent as a code from 10 to 17 in the high byte of register 3,
                // and the 0xFF00 mask leaves the low byte untouched. For example, 9600 gives 13 <<
                // 8 = 0x0D00 = 3328. If the text matches none of the listed rates, br keeps
                // whatever value it held before.
                ushort baudratevalue=(ushort)(br<<8);
                SetMaskValue(0xFF00,baudratevalue,3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(0x8, 0, 142);
                }
                else
                {
                    SetMaskValue(0x8, 0x8, 142);
                }
            }
        }

        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(0x4, 0, 142);
                }
                else
                {
                    SetMaskValue(0x4, 0x4, 142);
                }
            }
        }

        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(0x2, 0, 142);
                }
                else
                {
                    SetMaskValue(0x2, 0x2, 142);
                }
            }
        }

        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Only indexes 0 and 1 write; any other selection leaves the bit as it was.
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(0x1, 0, 142);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(0x1, 0x1, 142);
                }
               
            }
            
        }

        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                // The quick edit mode is stored in the low byte of register 42 and is matched by
                // the displayed text. Any other text writes nothing.
                if(Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    SetMaskValue(0xFF,0x0,42);
                }
                if(Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(0xFF,0x1,42);
                }
                if(Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0xFF,0x2,42);
                }
            }
        }

        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)//4
        {
            // Nothing is written while allowwrite is false.
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(0x3, 0, 4); 
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(0x3, 1, 4); 
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(0x3, 2, 4); 
                }

            }

        }

        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)//4
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                { 
                    SetMaskValue(0x4, 0, 4); 
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(0x4, 4, 4); 
                }
            }
        }

        private void ChangeFormSize(int width, int height) {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Checked sets bit 0x4 of register 25; unchecked clears it.
                if (Chb_ControllerSettings_RegulationType_ONOFF.Checked)
                {
                    SetMaskValue(0x4, 0x4, 25);
                }
                else
                {
                    SetMaskValue(0x4, 0, 25);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue(0x2,0x2,40);
                }
                else
                {
                    SetMaskValue(0x2,0x0,40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_RegulationTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_ControllerSettings_ShowMode_RegulationTemp.Checked == true)
                {
                    SetMaskValue(0x8,0x8,40);
                }
                else
                {
                    SetMaskValue(0x8,0x0,40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    // Register 40 selects what the display shows. Temperature is 0x1, outside
                    // temperature 0x2, time 0x4, regulation temperature 0x8 and temperature
                    // correction 0x10.
                    SetMaskValue(0x1,0x1,40);
                }
                else
                {
                    SetMaskValue(0x1,0x0,40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Tempcorr_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_ControllerSettings_ShowMode_Tempcorr.Checked == true)
                {
                    SetMaskValue(0x10,0x10,40);
                }
                else
                {
                    SetMaskValue(0x10,0x0,40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(0x4,0x4,40);
                }
                else
                {
                    SetMaskValue(0x4,0x0,40);
                }
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            { 
                if(Chb_EditModes_DayTemp.Checked == true)
                {
                    SetMaskValue(0x2,0x2,44);
                }
                else
                {
                    SetMaskValue(0x2,0x0,44);
                }
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            { 
                if(Chb_EditModes_DepressTemp.Checked == true)
                {
                    SetMaskValue(0x8,0x8,44);
                }
                else
                {
                    SetMaskValue(0x8,0x0,44);
                }
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            { 
                if(Chb_EditModes_NightTemp.Checked == true)
                {
                    SetMaskValue(0x4,0x4,44);
                }
                else
                {
                    SetMaskValue(0x4,0x0,44);
                }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            { 
                if(Chb_EditModes_PresenceMode.Checked == true)
                {
                    SetMaskValue(0x100,0x100,44);
                }
                else
                {
                    SetMaskValue(0x100,0x0,44);
                }
            }
        }

        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            { 
                if(Chb_EditModes_TempCorrection.Checked == true)
                {
                    // Register 44 holds the edit permissions as single bits. Temperature
                    // correction is 0x1, day 0x2, night 0x4, depression 0x8, time 0x80, presence
                    // mode 0x100 and time program 0x400.
                    SetMaskValue(0x1,0x1,44);
                }
                else
                {
                    SetMaskValue(0x1,0x0,44);
                }
            }
        }

        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            { 
                if(Chb_EditModes_TimeProgram.Checked == true)
                {
                    SetMaskValue(0x400,0x400,44);
                }
                else
                {
                    SetMaskValue(0x400,0x0,44);
                }
            }
        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            { 
                if(Chb_EditModes_Time.Checked == true)
                {
                    SetMaskValue(0x80,0x80,44);
                }
                else
                {
                    SetMaskValue(0x80,0x0,44);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_PresenceMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue(0x8,0x8,45);
                }
                else
                {
                    SetMaskValue(0x8,0x0,45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_PresenceMode_Allowed_Comfort.Checked == true)
                {
                    // Register 45 holds one bit per allowed presence mode. Comfort is 0x1,
                    // Precomfort 0x2, Economy 0x4, Auto 0x8 and Party 0x10. The mask limits the
                    // write to that single bit.
                    SetMaskValue(0x1,0x1,45);
                }
                else
                {
                    SetMaskValue(0x1,0x0,45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_PresenceMode_Allowed_Day.Checked == true)
                {
                    // Day, Night and Depression reuse bits 0x1, 0x2 and 0x4 of register 45, the
                    // same bits as Comfort, Precomfort and Economy.
                    SetMaskValue(0x1,0x1,45);
                }
                else
                {
                    SetMaskValue(0x1,0x0,45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_PresenceMode_Allowed_Depression.Checked == true)
                {
                    SetMaskValue(0x4,0x4,45);
                }
                else
                {
                    SetMaskValue(0x4,0x0,45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_PresenceMode_Allowed_Economy.Checked == true)
                {
                    SetMaskValue(0x4,0x4,45);
                }
                else
                {
                    SetMaskValue(0x4,0x0,45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_PresenceMode_Allowed_Night.Checked == true)
                {
                    SetMaskValue(0x2,0x2,45);
                }
                else
                {
                    SetMaskValue(0x2,0x0,45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_PresenceMode_Allowed_Party.Checked == true)
                {
                    SetMaskValue(0x10,0x10,45);
                }
                else
                {
                    SetMaskValue(0x10,0x0,45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Chb_PresenceMode_Allowed_Precomfort.Checked == true)
                {
                    SetMaskValue(0x2,0x2,45);
                }
                else
                {
                    SetMaskValue(0x2,0x0,45);
                }
            }
        }

        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException unless the address is in 0–255.
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC300);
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
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC300);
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

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            this.ChangeFormSize(720,510);
            this.PbMaxSize.Visible = false; this.PbMinSize.Visible = true;
            this.GbInitialization.Visible = false;
            // Only the "service" user gets the taller form with the initialization group. Everyone
            // else sees the 720x510 layout with that group hidden.
            if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(720, 630);
                this.GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            this.ChangeFormSize(310,510);
            this.PbMinSize.Visible = false; this.PbMaxSize.Visible = true;
            this.GbInitialization.Visible = false;
        }

        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;
            
            public Popis()
            {
            }

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                // This value is stored even when no line matches and nothing is written.
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                
                foreach (string[,] str in FormMain.FormResume)
                {
                    // Lines are matched by channel and address written as decimal text in row 0.
                    // Row 2 holds the status texts by index.
                    if (str[0,0] == System.Convert.ToString(channel))
                    {
                        if (str[0, 1] == System.Convert.ToString(adress))
                        {
                            str[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] str in FormMain.FormResume)
                {
                    if (str[0,0] == System.Convert.ToString(channel))
                    {
                        if (str[0,1] == System.Convert.ToString(adress))
                        {
                            // The loop must stop right after Remove, because standard .NET
                            // collections throw if enumeration continues after the collection
                            // changes.
                            FormMain.FormResume.Remove(str);
                            break;
                        }
                    }
                }
            }
            
            public string StringValue
            {
                get { return statusvalue; }
            }
        }

        private void Rb_ControllerSettings_ControllerType_FloorController_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_ControllerSettings_ControllerType_FloorController.Checked == true)
                {
                    // The controller type is an enumeration held in the low byte of register 28:
                    // floor controller 0, external temperature 1, average temperature 2. The high
                    // byte is kept.
                    SetMaskValue(0xFF,0x0,28);
                }
            }
        }

        private void Rb_ControllerSettings_ControllerType_IRCAverageTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_ControllerSettings_ControllerType_IRCAverageTemp.Checked == true)
                {
                    SetMaskValue(0xFF,0x2,28);
                }
            }
        }

        private void Rb_ControllerSettings_ControllerType_IRCExternalTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_ControllerSettings_ControllerType_IRCExternalTemp.Checked == true)
                {
                    SetMaskValue(0xFF,0x1,28);
                }
            }
        }

        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                // Hotel mode is the cleared state of bit 0 in register 25, and the other mode is
                // the set state. Each state also enables its own group box and disables the other
                // one.
                if(Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    SetMaskValue(0x1,0x0,25);
                    groupBox9.Enabled=true;
                    groupBox10.Enabled=false;
                }
                else
                {
                    SetMaskValue(0x1,0x1,25);
                    groupBox10.Enabled=true;
                    groupBox9.Enabled=false;
                }
            }
        }

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue(0x80,0x80,25);
                }
                else
                {
                    SetMaskValue(0x80,0x0,25);
                }
            }
        }

        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    // The remaining register 25 options are also single bits. Absolute correction
                    // is 0x2, valve exercise 0x10, valve polarity 0x20, tracing regulation 0x40
                    // and reset of temperature correction 0x80.
                    SetMaskValue(0x2,0x2,25);
                }
                else
                {
                    SetMaskValue(0x2,0x0,25);
                }
            }
        }

        private void Rb_ControllerSettings_TracingRegulation_ON_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_ControllerSettings_TracingRegulation_ON.Checked == true)
                {
                    SetMaskValue(0x40,0x40,25);
                }
                else
                {
                    SetMaskValue(0x40,0x0,25);
                }
            }
        }

        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                    SetMaskValue(0x10,0x10,25);
                }
                else
                {
                    SetMaskValue(0x10,0x0,25);
                }
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
                {
                    SetMaskValue(0x20,0x20,25);
                }
                else
                {
                    SetMaskValue(0x20,0x0,25);
                }
            }
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_PresenceMode_SET_Auto.Checked == true)
                {
                    SetMaskValue(0xFFFF,32776,22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                // CheckedChanged also fires on the button that gets unchecked in the group.
                // Testing Checked means only the newly selected mode is written.
                if(Rb_PresenceMode_SET_Comfort.Checked == true)
                {
                    // Register 22 is written as a whole word, with bit 15 set and one mode bit
                    // below it: 32769 = 0x8001, 32770 = 0x8002, 32772 = 0x8004, 32776 = 0x8008 and
                    // 32784 = 0x8010.
                    SetMaskValue(0xFFFF,32769,22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_PresenceMode_SET_Day.Checked == true)
                {
                    // Day, Night and Depression write the same words as Comfort, Precomfort and
                    // Economy, so both sets of buttons drive the same register 22 values.
                    SetMaskValue(0xFFFF,32769,22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_PresenceMode_SET_Depression.Checked == true)
                {
                    SetMaskValue(0xFFFF,32772,22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_PresenceMode_SET_Economy.Checked == true)
                {
                    SetMaskValue(0xFFFFF,32772,22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_PresenceMode_SET_Night.Checked == true)
                {
                    SetMaskValue(0xFFFF,32770,22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_PresenceMode_SET_Party.Checked == true)
                {
                    SetMaskValue(0xFFFF,32784,22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if(Rb_PresenceMode_SET_Precomfort.Checked == true)
                {
                    SetMaskValue(0xFFFF,32770,22);
                }
            }
        }

        private void ReadingTimer_Tick(object sender, EventArgs e) {

            Register reg60e = new Register(channel, realadresamoduluUC300, 3);
            Register init = new Register(channel, realadresamoduluUC300, 2);
            Popis pop = new Popis();

            if (reg60e.ErrorValue == 1) {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            if ((init.LongValue & 0x0100) == 0) {
                toolStripStatusINIT.Visible = false;
            }
            else {
                toolStripStatusINIT.Visible = true;
            }
            if ((reg60e.LongValue & 0x8000) > 0) {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(7));

            if ((reg60e.LongValue & 0x0100) > 0) {
                btdi1.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluUC300, "1", 0);
            }
            else {
                btdi1.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluUC300, "0", 0);
            }
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(7));

            if ((reg60e.LongValue & 0x0001) > 0) {
                btoutheat.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluUC300, "1", 2);
            }
            else {
                btoutheat.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluUC300, "0", 2);
            }


            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(49));
            Double Sekundy = ((reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10);
            cassec = Sekundy.ToString().PadLeft(2, '0');

            Double Minuty = (((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10);
            casmin = Minuty.ToString().PadLeft(2, '0');

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(50));
            Double Hodiny = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;
            cashod = Hodiny.ToString().PadLeft(2, '0');
            TbTime.Text = Convert.ToString(Hodiny)
                + ":" + casmin
                + ":" + cassec;

            Double Den = ((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10;

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(51));
            Double DatumJenekoniec = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;

            Double Mesiac = ((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10;

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(52));
            Double RokJenekoniec = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;

            if (Den == 1) {
                TbDay.Text = "Monday";
            }
            else if (Den == 2) {
                TbDay.Text = "Tuesday";
            }
            else if (Den == 3) {
                TbDay.Text = "Wednesday";
            }
            else if (Den == 4) {
                TbDay.Text = "Thursday";
            }
            else if (Den == 5) {
                TbDay.Text = "Friday";
            }
            else if (Den == 6) {
                TbDay.Text = "Saturday";
            }
            else if (Den == 7) {
                TbDay.Text = "Sunday";
            }

            TbDate.Text = Convert.ToString(DatumJenekoniec.ToString()
                + "." + Mesiac.ToString() + ".") + Convert.ToString((2000 + RokJenekoniec));

            if (ChbSynchronizePCTime.Checked) {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(8));
            Int64 manualhvac = (Int16)reg60e.LongValue;
            var PIDHeat = manualhvac & 0xFF;
            sbyte Heat3 = (sbyte)PIDHeat;
            TbPIDHeat.Text = Convert.ToString(Heat3) + "%";
            pop.Update(channel, realadresamoduluUC300, Convert.ToString(Heat3), 3);

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(21));

            Int64 Integer2 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu = Convert.ToDouble(((~Integer2) + 1)) / (-100);
            textBox23.Text = string.Format("{0:F2}", TeplotaApraveleBodu) + "°C";
            pop.Update(channel, realadresamoduluUC300, string.Format("{0:F2}", TeplotaApraveleBodu), 4);

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(22));
            Int64 Integer7 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu8 = Convert.ToDouble(((~Integer7) + 1)) / (-100);
            textBox24.Text = string.Format("{0:F2}", TeplotaApraveleBodu8);
            pop.Update(channel, realadresamoduluUC300, string.Format("{0:F2}", TeplotaApraveleBodu8), 5);

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(140));
            Int64 Integer90 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu90 = Convert.ToDouble(((~Integer90) + 1)) / (-100);
            TbActRH.Text = string.Format("{0:F2}", TeplotaApraveleBodu90) + "%";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(25));
            if ((reg60e.LongValue & 0x01) > 0) {
                textBox42.Text = "Comfort/Day";
            }
            else if ((reg60e.LongValue & 0x02) > 0) {
                textBox42.Text = "Precomfort/Night";
            }
            else if ((reg60e.LongValue & 0x04) > 0) {
                textBox42.Text = "Economy/Depress";
            }

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(13));
            Int64 Integer5 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu5 = Convert.ToDouble(((~Integer5) + 1)) / (-100);
            textBox19.Text = string.Format("{0:F2}", TeplotaApraveleBodu5) + "°C";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(12));
            Int64 Integer6 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu6 = Convert.ToDouble(((~Integer6) + 1)) / (-100);
            textBox36.Text = string.Format("{0:F2}", TeplotaApraveleBodu6) + "°C";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(6));
            PictureEepromWrite.Text = reg60e.LongValue.ToString();
            reg60e.Update(channel, realadresamoduluUC300, 1000);
            var L0 = reg60e.LongValue;
            reg60e.Update(channel, realadresamoduluUC300, 1001);
            var L1 = reg60e.LongValue << 16;


            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(L0 + L1);
        }

        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
                
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                
                // The first matching block wins. If none matches, the values stay 0, null and 0.
                foreach (long[,] Bl in FormMain.Blocks[this.channel])
                {
                    if (Bl[0,0] == Convert.ToInt64(adress))
                    {
                        // Row 0 of a block holds the device address, first register, register
                        // count and error code. The register becomes a column offset: with first
                        // register 100, register 105 reads column 5.
                        if(Bl[0,1] <= register & register < (Bl[0,2]+Bl[0,1]))
                        {
                            // Row 1 holds the numeric values and row 2 their text form, both at
                            // the same column.
                            longvalue = Bl[1,register - Bl[0,1]];
                            stringvalue = Convert.ToString(Bl[2, register - Bl[0, 1]]);
                   
                            errorvalue = Convert.ToInt32(Bl[0, 3]);
                            break;
                        }
                    }
                }
            }

            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] Bl in FormMain.Blocks[channel])
                {
                    if (Bl[0,0] == Convert.ToInt64(adress))
                    {
                        // If no block matches, the previous values are kept.
                        if(Bl[0,1] <= register & register < (Bl[0,2]+Bl[0,1]))
                        {
                            longvalue = Bl[1, register - Bl[0, 1]];
                            stringvalue = Convert.ToString(Bl[2, register - Bl[0, 1]]);
                            
                            errorvalue = Convert.ToInt32(Bl[0, 3]);
                            break;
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

            public int ErrorValue
            {
                get { return errorvalue; }
            }
        }

        public static long[] SCHEDULE = new long[138];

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

        private void SetRelayValue(long mask)
        {
            // The monitor on this form is held from the read until the write completes.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long value = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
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
                if ((value & mask) > 0L)
                {
                    value &= ~mask;
                }
                else
                {
                    value |= mask;
                }
                this.mStatus.SetInt64Value(ValueSelection.RawValue, value, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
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

        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                Double value = Convert.ToDouble(control.Text);
                if ((value >= min) && (value <= max))
                {
                    if (pos == "MSB")
                    {
                        // Moves the value into the high byte, so 100 becomes 0x6400. Mask 0xff00
                        // selects only that byte.
                        ushortvalue = (UInt16)((Convert.ToInt64(value)) << 8);
                        SetMaskValue(0xff00, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        ushortvalue = (UInt16)(Convert.ToInt64(value));
                        SetMaskValue(0xff, ushortvalue, reg - 1);
                    }
                    else
                    {
                        // Any pos other than "MSB" or "LSB" writes the full 16 bits.
                        ushortvalue = (UInt16)Convert.ToInt64(value);
                        SetMaskValue(0xffff, ushortvalue, reg - 1);

                    }
                    lastvalue = control.Text;
                }
                else
                {
                    string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    control.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }

        }

        private void TbRHCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbRHCorr.Text;
        }

        private void TbRHCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                    {
                        Monitor.Enter(this);
                        // Stored in hundredths: 12.34 becomes 1234, and the limit 327.67 becomes
                        // 32767, the largest signed 16-bit value. Rounding instead of truncating
                        // keeps a product like 0.29 * 100 = 28.999... at 29.
                        Int64 corrvalue = (Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100));
                        SetMaskValue(0xFFFF, corrvalue, 141);
                        lastvalue = TbRHCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-327.67 ->327.67)";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbRHCorr.Text = lastvalue;
                    }
                }
                

            }
            catch (Exception)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbRHCorr.Text = lastvalue;
            }
        }

        private void TbRHCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbRHCorr.Text) <= 327.67) & (Convert.ToDouble(TbRHCorr.Text) >= -327.67))
                {
                    Monitor.Enter(this);
                    Int64 corrvalue = (Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100));
                    SetMaskValue(0xFFFF, corrvalue, 141);
                    lastvalue = TbRHCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-327.67 ->327.67)";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbRHCorr.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-327.67 ->327.67)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbRHCorr.Text = lastvalue;
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 146, "MSB", 0, 255);
        }

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
        }

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
        }

        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter and Leave both write the same byte, so pressing Enter and then leaving the
                // box writes it twice.
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, System.EventArgs e)
        {
            lastvalue=Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if(e.KeyCode == System.Windows.Forms.Keys.Return )
                {
                    if(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)<=65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)>=0)
                    {
                        Monitor.Enter(this);
                    
                        ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF,ushortvalue,27);
                        lastvalue=Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text=lastvalue;
                    }
                }    
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text=lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)<=65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)>=0)
                {
                    Monitor.Enter(this);
                
                    ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF,ushortvalue,27);
                    lastvalue=Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text=lastvalue;
                }
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text=lastvalue;
            }
        }

        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue=Tb_ControllerSettings_LongPushTime.Text;
        }

        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if(e.KeyCode == System.Windows.Forms.Keys.Return )
                {
                    if(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)>=0)
                    {
                        Monitor.Enter(this);
                    
                        // The long push time is sent in tenths in the low byte of register 43, so
                        // 0 to 25.5 maps to 0 to 255. For example, 1.5 becomes 15 = 0x0F.
                        ushort longpushvalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)*10.0);
                        SetMaskValue(0xFF,longpushvalue,43);
                        lastvalue=Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_LongPushTime.Text=lastvalue;
                    }
                }    
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text=lastvalue;
            }
    
        }

        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)>=0)
                {
                    Monitor.Enter(this);
                
                    ushort longpushvalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)*10.0);
                    SetMaskValue(0xFF,longpushvalue,43);
                    lastvalue=Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_LongPushTime.Text=lastvalue;
                }
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text=lastvalue;
            }
        }

        private void Tb_ControllerSettings_PBand_Enter(object sender, System.EventArgs e)
        {
            lastvalue=Tb_ControllerSettings_PBand.Text;
        }

        private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if(e.KeyCode == System.Windows.Forms.Keys.Return )
                {
                    if(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)<=6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text)>=0)
                    {
                        Monitor.Enter(this);
                        
                        // The P band is sent in tenths as a full word in register 26, so 0 to
                        // 6553.5 maps to 0 to 65535. For example, 21.5 becomes 215.
                        // Convert.ToUInt16 rounds to the nearest integer, with halves going to
                        // even.
                        ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)*10.0);
                        SetMaskValue(0xFFFF,ushortvalue,26);
                        lastvalue=Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_PBand.Text=lastvalue;
                    }
                }    
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text=lastvalue;
            }
        }

        private void Tb_ControllerSettings_PBand_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)<=6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text)>=0)
                {
                    Monitor.Enter(this);
                    
                    ushortvalue=Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)*10.0);
                    SetMaskValue(0xFFFF,ushortvalue,26);
                    lastvalue=Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PBand.Text=lastvalue;
                }
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text=lastvalue;
            }

        }

        private void Tb_ControllerSettings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            // This remembers the text on entry so that invalid input can be put back. lastvalue is
            // shared by all the edit boxes, so each Enter handler overwrites it.
            lastvalue=Tb_ControllerSettings_ShowTime.Text;
        }

        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return commits the value here. The Leave handler commits the same value
                // when focus moves away, so the register can be written on both paths.
                if(e.KeyCode == System.Windows.Forms.Keys.Return )
                {
                    if(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0)
                    {
                        // The write and the update of lastvalue happen while holding the lock on
                        // this form.
                        Monitor.Enter(this);
                        
                        // The time is sent in tenths, in the low byte of register 41. For example,
                        // 2.5 becomes 25. Convert.ToInt64 rounds half to even.
                        ushort showtimevalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10.0);
                        SetMaskValue(0xFF,showtimevalue,41);
                        lastvalue=Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_ShowTime.Text=lastvalue;
                    }
                }    
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text=lastvalue;
            }
        }

        private void Tb_ControllerSettings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0)
                {
                    Monitor.Enter(this);
                        
                    ushort showtimevalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)*10.0);
                    SetMaskValue(0xFF,showtimevalue,41);
                    lastvalue=Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text=lastvalue;
                }
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text=lastvalue;
            }    
        }

        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue=Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if(e.KeyCode == System.Windows.Forms.Keys.Return )
                {
                    if(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)>=0)
                    {
                        Monitor.Enter(this);
                    
                        ushort superlongpushvalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10.0);
                        // The super long push time shares register 43 with the long push time, in
                        // the high byte. For example, 2.0 becomes 20, and 20 << 8 = 0x1400 = 5120
                        // under the 0xFF00 mask.
                        superlongpushvalue=(ushort)(superlongpushvalue<<8);
                        SetMaskValue(0xFF00,superlongpushvalue,43);
                        lastvalue=Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
                    }
                }    
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
            }
        }

        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)<=25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)>=0)
                {
                    Monitor.Enter(this);
                    
                    ushort superlongpushvalue=(ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10.0);
                    superlongpushvalue=(ushort)(superlongpushvalue<<8);
                    SetMaskValue(0xFF00,superlongpushvalue,43);
                    lastvalue=Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
                }
            }
            catch ( Exception ex ) 
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text=lastvalue;
            }

        }

        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, System.EventArgs e)
        {
            // This saves the current text so it can be restored if the entered value is rejected.
            lastvalue=Tb_ControllerSettings_TimeSchedStep.Text;
        }

        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Exclusive-or of two upper bounds: it is true only when the value is at most 100
                // and above -0.1. For 50 it is true ^ false and passes; for -5 both sides are true
                // and for 150 both are false, so both are rejected.
                if ((Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= (Double)(-0.1)))
                {
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer, with halves going to even, so
                    // 99.6 becomes 100 and -0.05 becomes 0. The result fits the 0xFF mask of
                    // register 10.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, value, 10);
                    // lastvalue changes only after the write returns, so a thrown write leaves the
                    // previous text for the catch block to restore.
                    lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        private void TimeSynchronize() {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked) {
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") {
                    den = 1;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") {
                    den = 2;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") {
                    den = 3;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") {
                    den = 4;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") {
                    den = 5;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") {
                    den = 6;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") {
                    den = 7;
                }
                DateTime ahead = DateTime.Now.AddSeconds(1);
                Int64 cas = ahead.Minute / 10 << 12 | ahead.Minute % 10 << 8 | ahead.Second / 10 << 4 | (ahead.Second % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 48);
                System.Threading.Thread.Sleep(300);

                var dayOfWeekByte = den << 8;
                var hourBcd = DateTime.Now.Hour / 10 << 4 | DateTime.Now.Hour % 10;
                Int64 denacas = dayOfWeekByte + hourBcd;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)denacas, 49);
                System.Threading.Thread.Sleep(300);

                Int64 rok = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)rok, 51);
                System.Threading.Thread.Sleep(300);

                Int64 mesiacadatum = DateTime.Now.Month / 10 << 12 | DateTime.Now.Month % 10 << 8 | DateTime.Now.Day / 10 << 4 | DateTime.Now.Day % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)mesiacadatum, 50);
                System.Threading.Thread.Sleep(300);
            }
            else {
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 cas = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 48);
                System.Threading.Thread.Sleep(300);


                if (CbSynchronizeDay.Text == "Monday") {
                    den = 1;
                }
                else if (CbSynchronizeDay.Text == "Tuesday") {
                    den = 2;
                }
                else if (CbSynchronizeDay.Text == "Wednesday") {
                    den = 3;
                }
                else if (CbSynchronizeDay.Text == "Thursday") {
                    den = 4;
                }
                else if (CbSynchronizeDay.Text == "Friday") {
                    den = 5;
                }
                else if (CbSynchronizeDay.Text == "Saturday") {
                    den = 6;
                }
                else if (CbSynchronizeDay.Text == "Sunday") {
                    den = 7;
                }
                var dayOfWeekByte = den << 8;
                var hourBcd = (Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10;
                cas = dayOfWeekByte + hourBcd;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 49);
                System.Threading.Thread.Sleep(500);

                cas = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 50);
                System.Threading.Thread.Sleep(500);

                cas = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 51);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        private void allowedmodes() {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            if ((maska & 0x1) > 0) {                        // 1 - Comfort, Day
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((maska & 0x2) > 0) {                       // 2 - Precomfort, Night
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((maska & 0x4) > 0) {                        // 4 - Economy
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((maska & 0x8) > 0) {                        // 8 - Auto
                Chb_PresenceMode_Allowed_Auto.Checked = true;

            }
            else {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((maska & 0x10) > 0) {                       // 16 - Party
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        private void allowedoperationsmodes() {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            if ((maska & 0x1) > 0) {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((maska & 0x2) > 0) {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((maska & 0x4) > 0) {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((maska & 0x8) > 0) {
                Chb_EditModes_DepressTemp.Checked = true;

            }
            else {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((maska & 0x80) > 0) {
                Chb_EditModes_Time.Checked = true;
            }
            else {
                Chb_EditModes_Time.Checked = false;
            }

            if ((maska & 0x100) > 0) {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            if ((maska & 0x400) > 0) {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else {
                Chb_EditModes_TimeProgram.Checked = false;
            }


        }

        private bool allowwrite;
        private RuntimeValueAttributes attributes;
        public int bordersize;
        public int br;
        private string cashod;
        private string casmin;
        private string cassec;
            private int channel;

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument is false here, where the same form is opened to create a register
            // file, and true when it is opened to load a setting file.
            FormRegisterList FRL = new FormRegisterList(frmTransfer, LbModul.Text , realadresamoduluUC300 , channel, false);
            FRL.Show();
        }

        private int den;
        private FormTransferChannel frmTransfer;
        private List<int> fwlist = new List<int> { 208 };

        private void inputss() {

            // Register 25 is also read by presencemode, and here only bits 0x100 and 0x400 are
            // used. When a bit is clear, the else branch shows the opposite text.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            if ((maska & 0x100) > 0) {


                Cb_Inputs_DI1_regulation.Text = "Regulation enable";

            }
            else {


                Cb_Inputs_DI1_regulation.Text = "Regulation disable";

            }

            if ((maska & 0x400) > 0) {

                Cb_Inputs_DI1_NormalState.Text = "Normally open";

            }
            else {

                Cb_Inputs_DI1_NormalState.Text = "Normally close";

            }

        }

        private void kalibruj() {
            string message = "Connect calibrator on AI1.";
            string caption = "Connect calibrator on AI1.";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);

            // Opening the port throws if it is already open or absent. The one-second pause gives
            // the calibrator time before REM is sent.
            serialPort1.Open();
            System.Threading.Thread.Sleep(1000);
            serialPort1.Write("REM\n");
            TbInitialization.AppendText("Calibrator connected\r\n");
            TbInitialization.AppendText("Calibrating...\r\n");
            //range
            serialPort1.Write("RANGE_OUT OHM5000\n");
            //kalibracia
            serialPort1.Write("OUT 0.0000e+0000\n");
            // Each SetMaskValue pair on register 2 sets bit 0x80 and then writes a selector into
            // the 0xF0 nibble: 0x20 after the first output level and 0x40 after the second. The 3
            // s pauses let the calibrator output settle before and after each capture.
            System.Threading.Thread.Sleep(3000);
            SetMaskValue(0x0080, 0x0080, 2);
            SetMaskValue(0x00f0, 0x0020, 2);
            System.Threading.Thread.Sleep(3000);
            serialPort1.Write("OUT +1.6000e+0003\n");
            System.Threading.Thread.Sleep(3000);
            SetMaskValue(0x0080, 0x0080, 2);
            SetMaskValue(0x00f0, 0x0040, 2);
            System.Threading.Thread.Sleep(3000);
            serialPort1.Write("OUT +1.0000e+0003\n");
            // After both capture points the calibrator is set to a third level and given 5 s to
            // settle. Register 21 is then read back at that level to check the result.
            System.Threading.Thread.Sleep(5000);

            CreateAndRegisterVariables(21);
            mDriver.UpdateItem(mStatusItem);


            RuntimeValueAttributes attributes;

            // The register is read as a signed 16-bit value, so 0xFFFF gives -1 rather than 65535.
            // The absolute value makes a reading of -120 and one of +120 both count as a deviation
            // of 120.
            long zaris = (Int16)(mStatus.GetInt64(ValueSelection.Timestamps, out attributes));
            double TeplotaApraveleBodu = Math.Abs(zaris);
            // A deviation below 250 counts as a pass. At the /100 scale used for the live
            // temperatures this would be 2.50.
            if (TeplotaApraveleBodu < 250) {
                TbInitialization.AppendText("AI1 Range: Pt1000   , Deviation: " + TeplotaApraveleBodu + "|OK|\r\n");
            }
            else {
                TbInitialization.AppendText("AI1 Range: Pt1000    , Deviation: " + TeplotaApraveleBodu + "|BAD|\r\n");
            }
            // LOC is sent before the port closes, pairing with the REM sent at the start. An
            // exception thrown earlier skips both LOC and Close.
            serialPort1.Write("LOC\n");
            serialPort1.Close();
        }

        public string lastvalue;
            private long longvalue;
        private Int64CommunicationVariable[] m100Variables;
        private ModbusUpdateDriver mDriver;
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList FRL = new FormRegisterList(frmTransfer, LbModul.Text , realadresamoduluUC300 , channel, true);
            FRL.Show();
        }

        private void presencemode() {
            // allowwrite stays false while the group boxes are toggled, so change handlers that
            // check it do not write back to the controller. The flag is not restored if the read
            // throws.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Bit 0x01 of register 25 chooses which set of group boxes is active: 10 and 13, or 9
            // and 12. The two sets are always opposite each other.
            if ((maska & 0x01) > 0) {      //presence button source --------------- 1 = ovladaci panel

                groupBox10.Enabled = true;
                groupBox9.Enabled = false;

                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else {

                groupBox9.Enabled = true;
                groupBox10.Enabled = false;

                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }

        private int readadresamoduluUC300;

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
            if (this.realadresamoduluUC300 > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private int realadresamoduluUC300;

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        private void reset()
        {
            // The reading timer stays off during the check and is switched back on after either
            // outcome.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x02, 0x02, 2);
            bool resetdone = false;
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);

                mDriver.UpdateItem(mStatusItem);

                Int64 temp = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);

                // Bit 0x2000 set means the reset is confirmed, and the loop ends at the first
                // confirmation.
                if ((temp & 0x2000) > 0)
                {
                    SetValue(1, 1 + 1000);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    resetdone = true;
                    break;
                }
                else
                {
                    // The wait runs on the UI thread, so three failed polls hold the form for
                    // about 300 ms.
                    Thread.Sleep(100);
                }
            }

            if (!resetdone)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        private void setmodes() {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // Register 45 is read first and only enables or disables the mode buttons. Register 22
            // is read afterwards to check the current ones, so a disabled button can still end up
            // checked.
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Bit 0x1 drives both the Comfort and the Day controls, and the same pairing holds for
            // bits 0x2 and 0x4. Each mode therefore shows under two names.
            if ((maska & 0x1) > 0) {            // 1 - Comfort, Day
                Rb_PresenceMode_SET_Day.Enabled = true;             //labely okolo rbutton pro povoleni
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }

            if ((maska & 0x2) > 0) {            // 2 - Precomfort, Night
                Rb_PresenceMode_SET_Night.Enabled = true;               //labely okolo rbutton pro povoleni
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }

            if ((maska & 0x4) > 0) {            // 4 - Economy
                Rb_PresenceMode_SET_Depression.Enabled = true;          //labely okolo rbutton pro povoleni
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }

            if ((maska & 0x8) > 0) {            // 8 - Auto
                Rb_PresenceMode_SET_Auto.Enabled = true;                //labely okolo rbutton pro povoleni
                pictureBox8.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((maska & 0x10) > 0) {           // 16 - Party
                Rb_PresenceMode_SET_Party.Enabled = true;               //labely okolo rbutton pro povoleni
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }




            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
           // Register 22 uses the same bit layout as register 45: 0x1, 0x2, 0x4, 0x8 and 0x10.
           maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);

            // Several bits can be set at once, and every matching radio button is set Checked.
            // Setting Checked on a radio button clears the others in its group, so when bits
            // overlap the last one assigned wins.
            if ((maska & 0x1) > 0) {                        // 1 - Comfort, Day
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((maska & 0x2) > 0) {                       // 2 - Precomfort, Night
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((maska & 0x4) > 0) {                        // 4 - Economy
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((maska & 0x8) > 0) {                        // 8 - Auto
                Rb_PresenceMode_SET_Auto.Checked = true;

            }
            else {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((maska & 0x10) > 0) {                       // 16 - Party
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        private short shortvalue;

        private void sortprogram() {


            // The i++ in the body doubles the outer step, so i takes 1, 3, 5, 7, 9 and each block
            // gets five bubble passes. Five passes fully order the six pairs at 54..65, since a
            // bubble sort over n items needs at most n-1 passes.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 54; j < 64; j++)
                {


                    // Each schedule entry is a pair of adjacent slots, the first being the sort
                    // key. The j++ in the body plus the loop's own increment step j by two, so
                    // only the even offsets 54, 56 ... 62 are compared with the next pair, and
                    // slots j+1 and j+3 travel with their keys.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }

            // The same pairwise sort as above, repeated for each block of twelve slots starting at
            // 66, 78, 90, 102, 114 and 126. Each block holds six pairs and is sorted on its own,
            // never across block boundaries.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 66; j < 76; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }


            for (int i = 1; i < 11; i++)
            {
                for (int j = 78; j < 88; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 90; j < 100; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }


            for (int i = 1; i < 11; i++)
            {
                for (int j = 102; j < 112; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }


            for (int i = 1; i < 11; i++)
            {
                for (int j = 114; j < 124; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }


            for (int i = 1; i < 11; i++)
            {
                for (int j = 126; j < 136; j++)
                {


                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long tmp = SCHEDULE[j + 2];
                        long tmp2 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = tmp;

                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = tmp2;
                    }
                    j++;
                }
                i++;
            }
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e) {
            if (tabControl2.SelectedIndex == 0) {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1) {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        private ushort ushortvalue;
        public string valuemaxreltempcorr;
        public string valueminreltempcorr;
    }
}
