/*
 * Loads a controller's configuration registers into the controls of a Windows Forms dialog and
 * writes its clock. Each loader method follows the same steps: it calls
 * CreateAndRegisterVariables100 (or CreateAndRegisterVariables), asks mDriver to update
 * mStatusItem, and then reads the 64-bit values that come back. It then breaks those values into
 * bit flags and packed bytes and applies them to radio buttons, check boxes, combo box texts and
 * text boxes. The tab-change handlers choose which loaders run and clear allowwrite while they
 * run, so that device-driven updates can be told apart from user edits. TimeSynchronize packs
 * either the PC clock or typed values as BCD, writes them to registers 48 to 51, and stops
 * ReadingTimer while it does so.
 */
using System;
using System.Timers;
using System.Windows;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;


using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormFC013_fw_0019 : Form
    {
#region  GSCmd090620_Z - Najlacnější cesta
        /// <summary>
        /// Loads one value from register 4 and shows it as parity and stop-bit settings. The
        /// baud-rate text does not come from the device: it is copied from CbBaudrate.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);// read
            mDriver.UpdateItem(mStatusItem);

            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
            RuntimeValueAttributes q;
            long Data = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // The parity tests are separate ifs rather than an else chain, so when both 0x0001 and
            // 0x0010 are set, the Mark assignment runs last and wins. For example, 0x0011 shows
            // Mark, while 0x0003 shows Even with Two stop bits.
            if ((Data & 0x0001) > 0)
                Cb_SerialPortSettings_Parity.Text = "Even";
            if ((Data & 0x0010) > 0)
                Cb_SerialPortSettings_Parity.Text = "Mark";
            // "None" is set when both parity bits are clear, whatever the stop bit.
            if ((Data & 0x0011) == 0)
                Cb_SerialPortSettings_Parity.Text = "None";
            // Bit 0x0002 alone selects the stop bits, and the two opposite tests make sure exactly
            // one of Two or One is written.
            if ((Data & 0x0002) > 0)
                Cb_SerialPortSettings_StopBits.Text = "Two";

            if ((Data & 0x0002) == 0)
                Cb_SerialPortSettings_StopBits.Text = "One";
        }       
        /// <summary>
        /// Makes two passes over the presence-mode radio buttons. Register 45 decides which buttons
        /// and their picture boxes are enabled, and register 22 decides which ones are checked.
        /// Both registers use the same bit layout, 0x0001 to 0x0010.
        /// </summary>
        private void setmodes()
        {
            // Register 45 is also read by allowedmodes, so a mode the device permits there is the
            // same mode whose radio button becomes usable here.
            CreateAndRegisterVariables100(45, 1);          
            mDriver.UpdateItem(mStatusItem);


            RuntimeValueAttributes q;
            long Data = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // One bit drives a pair of modes in both passes: 0x0001 drives Day and Comfort, 0x0002
            // drives Night and Precomfort, and 0x0004 drives Depression and Economy. 0x0008 and
            // 0x0010 each drive a single mode.
            if ((Data & 0x0001) > 0)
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
            if ((Data & 0x0002) > 0)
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
            if ((Data & 0x0004) > 0)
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
            if ((Data & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((Data & 0x0010) > 0)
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
            //------

            CreateAndRegisterVariables100(22, 1);//read          
            mDriver.UpdateItem(mStatusItem);

            // m100Variables[0] now holds the value from register 22, not register 45. The same
            // five bits now set Checked instead of Enabled. For example, 0x0009 checks Comfort,
            // Day and Auto and clears the rest.
            Data = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            if ((Data & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((Data & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((Data & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((Data & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((Data & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }
        /// <summary>
        /// Mirrors register 45 into the allowed-mode check boxes, using the same paired bit layout
        /// that setmodes uses to enable the matching radio buttons.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);          
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes q;
            long Data = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            if ((Data & 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((Data & 0x0002) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((Data & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((Data & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((Data & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }
        /// <summary>
        /// Maps the eleven low bits of register 44, 0x0001 through 0x0400, one to one onto the
        /// edit-permission check boxes. Each bit both sets and clears its box. For example, 0x0105
        /// checks TempCorrection, NightTemp and PresenceMode and unchecks the other eight.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);           
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes q;
            long Data = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            if ((Data & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((Data & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((Data & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((Data & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((Data & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((Data & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((Data & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((Data & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((Data & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((Data & 0x0200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if ((Data & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }
        /// <summary>
        /// Chooses which pair of group boxes is usable from bit 0x0001 of register 25.
        /// </summary>
        private void presencemode()
        {
            // allowwrite stays false while the controls are filled from the device and is set back
            // to its earlier value at the end. It therefore separates device-driven updates from
            // user edits for any code that checks it.
            bool prevallowwrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes q;
            long Data = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // The two branches are mirror images, so exactly one box of each pair, 10/9 and 13/12,
            // is enabled. regulatorsett reads this same bit as Residential when it is set and
            // Hotel when it is clear.
            if ((Data & 0x0001) > 0)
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
            allowwrite = prevallowwrite;
        } 
        /// <summary>
        /// Fills the digital-input settings from three registers, 25, 37 and 30. The order of the
        /// reads matters because the last read can overwrite texts set by the earlier one.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes q;
            long Data = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // These are bits 0x0100 to 0x0800 of register 25, the same register whose low bits
            // presencemode and regulatorsett decode. Each bit picks one of two fixed texts for DI1
            // or DI2.
            if ((Data & 0x0100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((Data & 0x0200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((Data & 0x0400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((Data & 0x0800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

            // This read goes through CreateAndRegisterVariables and mStatus instead of the
            // 100-block path, and its value is taken from mStatus.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
                       
             Data = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            if ((Data & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((Data & 0x0001) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((Data & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((Data & 0x0002) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

            //----

            CreateAndRegisterVariables(30);
            // Register 30 is read after register 37 on purpose: when an input's bit is clear here,
            // its latch text is overwritten with "Disabled" and its clear button is turned off.
            mDriver.UpdateItem(mStatusItem);

            Data = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // For example, if register 37 holds 0x0003 and register 30 holds 0x0001, DI1 shows
            // "Log(1)" with its clear button enabled, while DI2 shows "Disabled" with its clear
            // button disabled.
            if ((Data & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if ((Data & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        } 
        /// <summary>
        /// Reads two blocks, four values from register 25 and eight values from register 36. It
        /// decodes flags, scaled numbers and byte-packed pairs from them into the
        /// controller-settings controls.
        /// </summary>
        private void regulatorsett()
        {
            // The second argument is used as a count: indexes 0 to 3 of m100Variables are read
            // below as registers 25 to 28.
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes q;
            long Data = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // Only the quality of the value at index 0 is tested. If it is bad, the method returns
            // before changing any control. The reads below reuse q without testing it.
            if ((q.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Each branch sets Checked only on the chosen button of its pair. Its partner is
            // cleared only by the radio-button grouping of the container the two buttons share.
            if ((Data & 0x0001) > 0)
            {
                 Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((Data & 0x0002) > 0)
            {
                 Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
            if ((Data & 0x0004) > 0)
            {
                 Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }
            if ((Data & 0x0008) > 0)
            {
                 Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }
            if ((Data & 0x0040) > 0)
            {
                 Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            if ((Data & 0x0080) > 0)
            {
                 Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            //----

            Data = ((CommunicationVariable)m100Variables[1]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // The P band is held in tenths, so a raw value of 25 is shown as "2.5".
            double PBand = System.Convert.ToDouble(Data) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", PBand);

            Data = ((CommunicationVariable)m100Variables[2]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", Data);

            Data = ((CommunicationVariable)m100Variables[3]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // In this value the low byte holds flags and the high byte holds the slave count. For
            // example, 0x0312 selects Slave enable and OnOff regulation and shows 3 as the number
            // of slaves.
            if ((Data & 0x0001) > 0)
            {
                 Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }
            if ((Data & 0x0002) > 0)
            {
                // When slave mode is on, the slave-count box is made read-only, yet it is still
                // filled from the high byte below.
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
            if ((Data & 0x0004) > 0)
            {
                 Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }
            if ((Data & 0x0008) > 0)
            {
                 Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                 Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }
            if ((Data & 0x0010) > 0)
            {
                 Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                 Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            if ((Data & 0x0040) > 0)
            {
                 Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                 Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }
            if ((Data & 0x0080) > 0)
            {
                 Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                 Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }          
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((Data & 0xFF00) >> 8);

            //---

            CreateAndRegisterVariables100(36, 8);
            // Eight values, registers 36 to 43, are now at indexes 0 to 7 of m100Variables.
            mDriver.UpdateItem(mStatusItem);

            Data = ((CommunicationVariable)m100Variables[0]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // The cast to short reinterprets the low 16 bits as a signed value, so a correction
            // can be negative. For example, 0xFF38 becomes -200 and is shown as "-2.00". Without
            // the cast it would be 653.36.
            long DataReal = (short)Data;
            double TempSensorCorr = Convert.ToDouble(DataReal) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", TempSensorCorr);

            Data = ((CommunicationVariable)m100Variables[1]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // Only the high byte of register 37 is shown, as the presence-off delay, and the low
            // byte is not read here.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((Data & 0xFF00) >> 8);

            Data = ((CommunicationVariable)m100Variables[2]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // Register 38 packs two settings. The low byte is the temperature step in hundredths
            // and the high byte is the schedule step. For example, 0x0F32 shows "0.50" and "15".
            double step = Convert.ToDouble((Data & 0x00FF)) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", step);
            Int64 Schedstep = (Data & 0xFF00) >> 8;
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", Schedstep);

            Data = ((CommunicationVariable)m100Variables[3]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // The fan minimum is stored in hundredths, so 1500 is shown as "15.00".
            double FanMinium = Convert.ToDouble(Data) / 100;
            Tb_ControllerSettings_FanMinimum.Text = string.Format("{0:F2}", FanMinium);

            Data = ((CommunicationVariable)m100Variables[4]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // All four show-mode boxes are cleared first because the tests below only ever set
            // boxes. Without this, a box checked by an earlier read would stay checked.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            if ((Data & 0x0001) > 0)
            {
                 Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((Data & 0x0002) > 0)
            {
                 Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((Data & 0x0004) > 0)
            {
                 Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            if ((Data & 0x0008) > 0)
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }
            // Bit 0x0010 checks the same Time box that bit 0x0004 checks, so either bit alone is
            // enough to show Time as checked.
            if ((Data & 0x0010) > 0)
            {
                 Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            // The high byte is multiplied by ten. For example, 0x0305 checks Temp and Time and
            // shows a fan start delay of "30".
            double FanStartDelay = Convert.ToDouble((Data & 0xFF00) >> 8) *10;
            Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", FanStartDelay);

            Data = ((CommunicationVariable)m100Variables[5]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // The low byte is the show time in tenths, and the high byte is the edit return time.
            // For example, 0x1E32 gives 5.0 and 30.
            double Showtime = Convert.ToDouble((Data & 0x00FF)) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", Showtime);
            double Edittime = Convert.ToDouble((Data & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", Edittime);

            Data = ((CommunicationVariable)m100Variables[6]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // The low byte is compared as a number rather than as bits. Values 0, 1 and 2 select
            // None, Presence or Fan, and any other value leaves all three buttons as they were.
            if ((Data & 0x00FF) == 0)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }
            if ((Data & 0x00FF) == 1)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }
            if ((Data & 0x00FF) == 2)
            {
                 Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            Data = ((CommunicationVariable)m100Variables[7]).GetInt64((ValueSelection)0, out q, (ValueTransformation)2);
            // Both push times are held in tenths, one per byte. For example, 0x3214 shows a long
            // push of "2.0" and a super-long push of "5.0".
            double LongButton = Convert.ToDouble((Data & 0x00FF)) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", LongButton);

            double SuperLongButton = Convert.ToDouble((Data & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", SuperLongButton);
        }
#endregion
        #region väčšinou templéky 

        /// <summary>
        /// Runs the loaders for the newly selected tab. Most branches set allowwrite to false
        /// before loading and to true afterwards. Because true is set unconditionally, any earlier
        /// value is not kept, unlike in presencemode. Indexes above 9 do nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 loads three views in order: presencemode, then allowedmodes, then setmodes.
            // presencemode restores allowwrite to the false value set here, and this handler sets
            // it to true afterwards.
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                presencemode();
                 allowedmodes();
                 setmodes();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2)
            {
               // Tab 2 is the only branch that calls its loader without changing allowwrite.
               temperature();
            }
            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 4)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                // Tabs 7 and 8 both call regulatorsett, so they refresh the same set of controls
                // from the same registers.
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 9)
            {
                allowwrite = false;
                RHsett();
                allowwrite = true;
            }
        }
        /// <summary>
        /// Reloads one side of the presence-mode view: index 0 loads allowedmodes from register 45,
        /// and index 1 loads setmodes from registers 45 and 22.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }
        /// <summary>
        /// Both tab indexes run the same fanmode loader, so the data on either tab is refreshed in
        /// the same way.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl3.SelectedIndex == 0)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (tabControl3.SelectedIndex == 1)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
        }


        /// <summary>
        /// Writes the device clock as BCD words into registers 48 to 51. The values come from the
        /// PC clock when ChbSynchronizePCTime is checked and from the text boxes otherwise. Each
        /// clock write is preceded by SetMaskValue(0x0001, 0x0001, 2) and followed by a pause.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints the disabled button before the blocking sleeps below hold the UI
            // thread.
            this.Refresh();
            try
            {
            
            

            // DayOfWeek.ToString returns the enum name, so one of the seven comparisons always
            // matches. It maps Monday to 1 through Sunday to 7, not to the enum's numbering, where
            // Sunday is 0.
            if (ChbSynchronizePCTime.Checked == true)
            {
                //day
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday")
                    den = 1;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                    den = 2;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                    den = 3;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday")
                    den = 4;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday")
                    den = 5;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday")
                    den = 6;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday")
                    den = 7;

                //minute, seconds
                System.DateTime syncNow = System.DateTime.Now.AddSeconds(1);
                // One second is added to the time before encoding. Each decimal digit then takes
                // one nibble, in the order minute tens, minute units, second tens, second units.
                // For example, 14:37:52 becomes 37:53 and is written as 0x3753.
                Int64 cislo = ((syncNow.Minute / 10) << 12) + ((syncNow.Minute % 10) << 8) + ((syncNow.Second / 10) << 4) + (syncNow.Second % 10);               
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, cislo, 48);
                System.Threading.Thread.Sleep(300);

                //day, hour
                cislo = (den << 8) + (((System.DateTime.Now.Hour / 10) << 4) + (System.DateTime.Now.Hour % 10));               
                // Register 49 takes the weekday number in its high byte and the BCD hour in its
                // low byte. For example, Wednesday at hour 9 gives (3<<8) + 0x09 = 0x0309.
                // DateTime.Now is read again here, after the 300 ms pause.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, cislo, 49);
                System.Threading.Thread.Sleep(300);

                //year
                cislo = (((System.DateTime.Now.Year - 2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000) % 10);           
                // The year is written as two BCD digits of Year − 2000. For example, 17 becomes
                // (1<<4) + 7 = 0x17. Values outside 0 to 99 do not fit these two digits.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, cislo, 51);
                System.Threading.Thread.Sleep(300);

                //month, day
                cislo = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) + (((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10));             
                // Register 50 takes the BCD month in its high byte and the BCD day of the month in
                // its low byte. For example, month 10 and day 7 give 0x1007. In this branch
                // register 51 is written before register 50.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, cislo, 50);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                //minute, seconds
                System.TimeSpan entered = new System.TimeSpan(0, System.Convert.ToInt16(TbSynchronizeMinute.Text), System.Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalises the added second. For example, 12:59 becomes minute 13,
                // second 0, and 59:59 becomes minute 0, second 0, because the carry moves into
                // Hours, which is not encoded: the hour is taken from TbSynchronizeHour.
                Int64 cislo = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);             
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, cislo, 48);
                System.Threading.Thread.Sleep(300);

                //day
                if (CbSynchronizeDay.Text == "Monday")
                    den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday")
                    den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday")
                    den = 3;
                else if (CbSynchronizeDay.Text == "Thursday")
                    den = 4;
                else if (CbSynchronizeDay.Text == "Friday")
                    den = 5;
                else if (CbSynchronizeDay.Text == "Saturday")
                    den = 6;
                else if (CbSynchronizeDay.Text == "Sunday")
                    den = 7;

                //day, hour
                cislo = (den << 8) + (((System.Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (System.Convert.ToInt16(TbSynchronizeHour.Text) % 10));           
                // den is not declared in this method, so a day text that matches none of the seven
                // names leaves it at the value it last held.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, cislo, 49);
                System.Threading.Thread.Sleep(500);

                //day, month
                cislo = ((System.Convert.ToInt16(TbSynchronizeMonth.Text) / 10 ) << 12) + ((System.Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((System.Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (System.Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));              
                // This branch writes register 50 before register 51 and waits 500 ms after each of
                // these writes, while the PC-clock branch writes register 51 first and waits 300
                // ms.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, cislo, 50);
                System.Threading.Thread.Sleep(500);

                //year
                cislo = (((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);               
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, cislo, 51);
                System.Threading.Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // Convert.ToInt16 throws FormatException for empty or non-numeric text and
                // OverflowException for values outside the short range. Any registers written
                // before the failing field keep their new values.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
            // Reading resumes after the clock registers are written, or when the write is abandoned.
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }
        }

       


        #endregion

    }
}
