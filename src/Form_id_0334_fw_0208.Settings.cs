using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0334_fw_0208
    {

        private void BtInitialization_Click(object sender, EventArgs e) {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            SetMaskValue(0x0010, 0x0010, 2);
            System.Threading.Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);
            if ((maska & 0x400) > 0) {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");

                if (ChbPt1000.Checked) {
                    kalibruj();
                }
            }
            else {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }

            ReadingTimer.Enabled = true;
        }

        private void BtSynchronize_Click(object sender, System.EventArgs e)
        {
            TimeSynchronize();
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e) {
            writealltoeeprom();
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

        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // The cast to short makes the register signed, so 0xFFCE reads as -50. Dividing by 100
            // then shows it as -0.50, with two decimals.
            var integ = (short)m100Variables[0].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Operational);
            var d = System.Convert.ToDouble(integ) / 100D;
            TbRHCorr.Text = string.Format("{0:F2}", d);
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
                DateTime next = DateTime.Now.AddSeconds(1);
                Int64 cas = next.Minute / 10 << 12 | next.Minute % 10 << 8 | next.Second / 10 << 4 | (next.Second % 10);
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

        private void btoutheat_Click(object sender, EventArgs e) {
            SetRelayValue(1);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument is false here, where the same form is opened to create a register
            // file, and true when it is opened to load a setting file.
            FormRegisterList FRL = new FormRegisterList(frmTransfer, LbModul.Text , realadresamoduluUC300 , channel, false);
            FRL.Show();
        }

        private int den;

        private void graphToolStripMenuItem_Click(object sender, EventArgs e) {
            graph_demo.FormGraph g = new graph_demo.FormGraph();
            g.Show();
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

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList FRL = new FormRegisterList(frmTransfer, LbModul.Text , realadresamoduluUC300 , channel, true);
            FRL.Show();
        }

        private void readBacklight()
        {
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);
            long state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            // Each bit selects item 1 (set) or item 0 (clear) in its combo box. Bit 0 is the mode,
            // bit 1 the LCD, bit 2 the knob and bit 3 the afterglow.
            if ((state & 0x0001) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((state & 0x0002) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((state & 0x0004) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((state & 0x0008) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            //Intensity
            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            // The low byte goes to the "Hight" box and the high byte to the "Low" box. For
            // example, a register value of 0x3264 shows 100 as high and 50 as low.
            var b_high = System.Convert.ToDouble(state & 0x00FF);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", b_high);
            b_high = System.Convert.ToDouble((state & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", b_high);

            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            b_high = System.Convert.ToDouble(state & 0x00FF);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", b_high);
            b_high = System.Convert.ToDouble((state & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", b_high);

            //Afterglow
            CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            // In register 145 the low byte is the LCD afterglow and the high byte is the knob
            // afterglow.
            b_high = System.Convert.ToDouble(state & 0x00FF);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", b_high);
            b_high = System.Convert.ToDouble((state & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", b_high);

            // This sets allowwrite to true here as well as in the tab handler.
            allowwrite = true;
        }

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

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e) {
            writealltoeeprom();
        }
    }
}
