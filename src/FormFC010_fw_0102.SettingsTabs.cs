/*
 * Reads device settings into the form's controls and writes the device clock. Each reader
 * registers the variables it needs by number and count, asks mDriver to update mStatusItem, and
 * only then reads the values from m100Variables or mStatus. It then decodes bit fields, bytes or
 * scaled integers into checkboxes, radio buttons and text. The tab handlers choose which readers
 * run, and most of them clear allowwrite while the controls are filled and set it true afterwards.
 * TimeSynchronize writes packed BCD words to registers 48 to 51, taking them from the PC clock or
 * from typed fields, and blocks the form while it does so.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.Graphs.Implementation;
using ESG.Graphs;

namespace Caldelio
{
    public partial class FormFC010_fw_0102 : Form
    {
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);				// variable 4 - register 100 (serial port)

            mDriver.UpdateItem(mStatusItem);		            // read current status

            //Конфигурация серийного порта
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;	// Baudrate is stored in other function					
            RuntimeValueAttributes attributes;
            long ReadReg;
            // The register is read only after UpdateItem. Reading it before the update would give
            // the value left from the previous read.
            ReadReg = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // The tests run in order, so a later match overrides an earlier one. If bits 0 and 4
            // are both set, Mark is shown. If both are clear, None is shown, whatever the stop
            // bit (bit 1) holds.
            if ((ReadReg & 1) > 0) { Cb_SerialPortSettings_Parity.Text = "Even"; }
            if ((ReadReg & 16) > 0) { Cb_SerialPortSettings_Parity.Text = "Mark"; }
            if ((ReadReg & 17) == 0) { Cb_SerialPortSettings_Parity.Text = "None"; }
            // The stop-bit setting depends only on bit 1, apart from parity. For example, 3 (bits
            // 0 and 1) shows Even parity with Two stop bits.
            if ((ReadReg & 2) > 0) { Cb_SerialPortSettings_StopBits.Text = "Two"; }
            if ((ReadReg & 2) == 0) { Cb_SerialPortSettings_StopBits.Text = "One"; }
        }

        /// <summary>
        /// Fills the presence-mode set tab from two reads. Variable 45 decides which radio buttons
        /// and their picture boxes are enabled, and variable 22 decides which are checked. Both
        /// values are treated as bit masks, with the same bit layout: bit 0 Comfort/Day, bit 1
        /// Night/Precomfort, bit 2 Depression/Economy, bit 3 Auto and bit 4 Party.
        /// </summary>
        private void setmodes()      //Nastavení jednotlivých režimů
        {
            CreateAndRegisterVariables100(45, 1);               // variable 45 - register 100 (allowed presence mode)

            mDriver.UpdateItem(mStatusItem);		            // read current status
            RuntimeValueAttributes attributes;
            long ReadVariableValue;
            ReadVariableValue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // For example, a value of 5 enables the Comfort/Day group and the Depression/Economy
            // group and disables the other three groups. Bits above 4 are ignored.
            if ((ReadVariableValue & 1) > 0)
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
            if ((ReadVariableValue & 2) > 0)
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
            if ((ReadVariableValue & 4) > 0)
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
            if ((ReadVariableValue & 8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((ReadVariableValue & 16) > 0)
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
            // Registering again means that m100Variables[0] is read afresh for variable 22. The
            // attributes from this read are not checked, so a bad-quality read is still applied to
            // the buttons.
            CreateAndRegisterVariables100(22, 1);               // variable 22 - register 100 (presence mode setting)

            mDriver.UpdateItem(mStatusItem);		            // read current state
            ReadVariableValue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);

            // Each bit is tested on its own rather than as a mode number. For example, 4 checks
            // Economy and Depression and clears all the others, while a value with several bits
            // set checks several pairs in turn.
            if ((ReadVariableValue & 1) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((ReadVariableValue & 2) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((ReadVariableValue & 4) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((ReadVariableValue & 8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((ReadVariableValue & 16) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Reads the same variable 45 as setmodes, but here each bit sets checkboxes instead of
        /// enabling buttons. This keeps the allowed-mode checkboxes and the enabled state of the
        /// set buttons in step. A bit that is set checks both boxes of its pair, and a clear bit
        /// unchecks them.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);               // variable 45 - register 100 (allowed presence mode)

            mDriver.UpdateItem(mStatusItem);		            // read current status
            RuntimeValueAttributes attributes;
            long ReadVariableValue;
            ReadVariableValue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            if ((ReadVariableValue & 1) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((ReadVariableValue & 2) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((ReadVariableValue & 4) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((ReadVariableValue & 8) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((ReadVariableValue & 16) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }


        /// <summary>
        /// Variable 44 is a mask of editable operations, with bits 0 to 10 each mapped to one
        /// checkbox. For example, 0x0181 (1 + 128 + 256) checks TempCorrection, Time and
        /// PresenceMode and unchecks every other box. Bits above 10 are not looked at.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long ReadVariableValue;
            ReadVariableValue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            if ((ReadVariableValue & 1) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;					// Temperature correction
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((ReadVariableValue & 2) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;						// Day temperature - Heating
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((ReadVariableValue & 4) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;						// Night temperature - Heating
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((ReadVariableValue & 8) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;					// Depress temperature - Heating
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((ReadVariableValue & 16) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;					// Day temperature - Cooling
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((ReadVariableValue & 32) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;					// Night temperature - Cooling
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((ReadVariableValue & 64) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;				// Depress temperature - Cooling
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((ReadVariableValue & 128) > 0)
            {
                Chb_EditModes_Time.Checked = true;						// Time
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((ReadVariableValue & 256) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;					// Presence Mode
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((ReadVariableValue & 512) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;						// Fan Mode
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if ((ReadVariableValue & 1024) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        private void presencemode()
        {
            // Bit 0 of variable 25 swaps which group box of each pair is enabled. When it is set,
            // groupBox10 and groupBox13 are enabled and groupBox9 and groupBox12 are disabled.
            // When it is clear, the reverse holds, so exactly one box of each pair is enabled.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long ReadVariableValue;
            ReadVariableValue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            if ((ReadVariableValue & (1)) > 0)
            {
                groupBox10.Enabled = true;    //Parallel
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;    //Parallel
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;    //Parallel
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;    //Parallel
            }

            // allowwrite is restored on return to the state it had on entry.
            allowwrite = previousAllowWrite;
        }

        /// <summary>
        /// Reads three variables in a fixed order: variable 25 for the input settings, 37 for the
        /// latch states and 30 for the latch enables. The enable read must come last, because it
        /// overwrites the latch-state text with "Disabled".
        /// </summary>
        private void inputss()		//Nastavení digitálních vstupů
        {
            CreateAndRegisterVariables100(25, 1);               // variable 25 - register 100 (DI setting state)
            mDriver.UpdateItem(mStatusItem);		            // read current status

            //Regulation mode
            RuntimeValueAttributes attributes;
            long ReadVariableValue;
            ReadVariableValue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);

            // Only bits 8 to 11 of variable 25 are used here, and bit 0 is read separately by
            // presencemode. For example, 0x0500 shows DI1 as "Regulation enable" and "Normally
            // open", and DI2 as "Regulation disable" and "Normally close".
            if ((ReadVariableValue & 256) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";                // Enable at log.1 state
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";               // Disable at log.0 state
            }
            if ((ReadVariableValue & 512) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";                // Enable at log.1 state
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";               // Disable at log.0 state
            }

            if ((ReadVariableValue & 1024) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";                   // Normally open (NO)
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";                  // Normally close (NC)
            }

            if ((ReadVariableValue & 2048) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";                   // Normally open (NO)
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";                  // Normally close (NC)
            }


            //LatchState - enable function
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);		            // read current status

            // This and the next read use the single variable mStatus rather than m100Variables,
            // because CreateAndRegisterVariables is used here instead of the 100-register version.
            ReadVariableValue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            if ((ReadVariableValue & 1) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((ReadVariableValue & 1) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }

            if ((ReadVariableValue & 2) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((ReadVariableValue & 2) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

            // Enable
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);

            ReadVariableValue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);


            // For example, if latch bit 0 was set ("Log(1)") but enable bit 0 is clear, DI1
            // finally shows "Disabled" and its Clear button is disabled. The button is enabled
            // only when the matching enable bit is set.
            if ((ReadVariableValue & 1) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
                Bt_Digital_LatchDI1Clear.Enabled = true;

            if ((ReadVariableValue & 2) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
                Bt_Digital_LatchDI2Clear.Enabled = true;

        }

        /// <summary>
        /// Fills the controller settings from two blocks of register-100 variables. The block with
        /// count 4 starting at 25 is read through indices 0 to 3, and the block with count 8
        /// starting at 36 is read through indices 0 to 7. The first block also checks the read
        /// quality.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);              // Register 100 - Presence mode [25] - Page 25
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long ReadVarVal;
            double real;
            ReadVarVal = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Only the quality of this first value is checked. A bad quality shows a message and
            // returns before any control changes. Later reads overwrite attributes without any
            // check.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            if ((ReadVarVal & 1) > 0) { Rb_ControllerSettings_PresenceMode_Residential.Checked = true; }
            else { Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; }

            if ((ReadVarVal & 2) > 0) { Rb_ControllerSettings_TempCorr_Absolute.Checked = true; }
            else { Rb_ControllerSettings_TempCorr_Relative.Checked = true; }

            if ((ReadVarVal & 4) > 0) { Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true; }
            else { Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true; }

            if ((ReadVarVal & 8) > 0) { Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true; }
            else { Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true; }

            // The three tests run in order, so if both 0x10 and 0x20 are set, stage 1 is checked
            // last. Only when both bits are clear is stage 3 chosen.
            if ((ReadVarVal & 0x30) == 0) { Rb_ControllerSettings_NumberFanStage_3.Checked = true; }
            if ((ReadVarVal & 0x10) > 0) { Rb_ControllerSettings_NumberFanStage_2.Checked = true; }	//2+1
            if ((ReadVarVal & 0x20) > 0) { Rb_ControllerSettings_NumberFanStage_1.Checked = true; }		//1+0

            if ((ReadVarVal & 0x40) > 0) { Rb_ControllerSettings_ValveExercise_On.Checked = true; }
            else { Rb_ControllerSettings_ValveExercise_Off.Checked = true; }

            if ((ReadVarVal & 0x80) > 0) { Rb_ControllerSettings_ValvePolarity_NO.Checked = true; }
            else { Rb_ControllerSettings_ValvePolarity_NC.Checked = true; }

            // Page 28 - P-Band
            ReadVarVal = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            real = Convert.ToDouble(ReadVarVal) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", real);

            // Page 28 - I-Band
            ReadVarVal = m100Variables[2].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", ReadVarVal);

            //Page 33 - Button and remote control panel
            ReadVarVal = m100Variables[3].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            if ((ReadVarVal & 1) > 0) { Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; }
            else { Rb_ControllerSettings_AutoResetFan_Disable.Checked = true; }

            // The slave flag also decides whether the slave count can be edited. With bit 1 set,
            // the count box is disabled. With bit 1 clear, it is enabled.
            if ((ReadVarVal & 2) > 0) { Rb_ControllerSettings_Slave_Enable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = false; }
            else { Rb_ControllerSettings_Slave_Disable.Checked = true; Tb_ControllerSettings_NumberOfSlave.Enabled = true; }

            if ((ReadVarVal & 4) > 0) { Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true; }
            else { Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true; }

            if ((ReadVarVal & 8) > 0) { Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; }
            else { Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true; }

            if ((ReadVarVal & 0x10) > 0) { Rb_ControllerSettings_RegulationType_OnOff.Checked = true; }
            else { Rb_ControllerSettings_RegulationType_PI.Checked = true; }

            if ((ReadVarVal & 0x40) > 0) { Rb_SettingsStates_InputLevel_Physical.Checked = true; }
            else { Rb_SettingsStates_InputLevel_Logical.Checked = true; }

            if ((ReadVarVal & 0x80) > 0) { Rb_ControllerType_FancoilType_4pipe.Checked = true; }
            else { Rb_ControllerType_FancoilType_2pipe.Checked = true; }

            // The high byte holds the slave count. For example, 0x0302 shows slave enabled with a
            // count of 3.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((ReadVarVal & 0xFF00) >> 8);

            // Page 29 - Temperature correction
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            ReadVarVal = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // The low 16 bits are cast to a signed short so that negative corrections survive, and
            // the result is shown in hundredths. For example, 0xFFCE becomes -50, which is shown
            // as -0.50.
            short stat = unchecked((short)ReadVarVal);
            real = Convert.ToDouble(stat) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", real);


            // Page 29 - Delay off - Time
            ReadVarVal = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Only the high byte is used as the delay. For example, 0x1E00 shows 30.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((ReadVarVal & 0xFF00) >> 8);


            // Page 30 - Step
            ReadVarVal = m100Variables[2].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // The low byte is a temperature step in hundredths, and the high byte is the schedule
            // step in whole units. For example, 0x0F32 shows 0.50 and 15.
            real = Convert.ToDouble(ReadVarVal & 0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", real);

            real = Convert.ToDouble((ReadVarVal & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", real);


            //Page 30 - DisplayedMode, Fan start delay
            ReadVarVal = m100Variables[4].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // The three checkboxes are cleared first, because each one below is only ever set
            // true. Without the clearing, a box could stay checked from an earlier read after its
            // bit is cleared.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            if ((ReadVarVal & 0x01) > 0) { Chb_ControllerSettings_ShowMode_Temp.Checked = true; }
            if ((ReadVarVal & 0x02) > 0) { Chb_ControllerSettings_ShowMode_OutTemp.Checked = true; }
            if ((ReadVarVal & 0x04) > 0) { Chb_ControllerSettings_ShowMode_Time.Checked = true; }

            // The high byte counts steps of ten. For example, 0x0300 shows a fan start delay of
            // 30.
            real = Convert.ToDouble((ReadVarVal & 0xFF00) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", real);


            //Page 31 - Time, Prepare fan delay
            ReadVarVal = m100Variables[5].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // The low byte is in tenths: 25 becomes 2.5 and is shown with one decimal.
            real = Convert.ToDouble(ReadVarVal & 0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", real);

            real = Convert.ToDouble((ReadVarVal & 0xFF00) >> 8);
            // The high byte is shown unscaled as the edit return time.
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", real);

            // Page 31 - Quick edit mode
            ReadVarVal = m100Variables[6].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Only the low-byte values 0, 1 and 2 select a radio button. Any other value leaves
            // the quick edit buttons as they were.
            if ((ReadVarVal & 0xFF) == 0) { Rb_ControllerSettings_QuickEditMode_None.Checked = true; }
            if ((ReadVarVal & 0xFF) == 0x01) { Rb_ControllerSettings_QuickEditMode_Presence.Checked = true; }
            if ((ReadVarVal & 0xFF) == 0x02) { Rb_ControllerSettings_QuickEditMode_Fan.Checked = true; }

            // Page 31 - Long/Super long push time
            ReadVarVal = m100Variables[7].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Both bytes are in tenths. For example, 0x0F05 shows a long push of 0.5 and a super
            // long push of 1.5.
            real = Convert.ToDouble((ReadVarVal & 0xFF)) / 10;		// Long push timeout
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", real);

            real = Convert.ToDouble((ReadVarVal & 0xFF00) >> 8) / 10;	// Super long push tiemout
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", real);
        }

        /// <summary>
        /// Dispatches on the selected tab index. Index 0 runs presencemode, allowedmodes and
        /// setmodes in that order, and indexes 7 and 8 both call regulatorsett. Every index except
        /// 2 clears allowwrite first and sets it true afterwards, even when regulatorsett returns
        /// early on a bad read.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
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
                // This tab calls temperature without changing allowwrite, so it runs with whatever
                // value allowwrite already has.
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
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Refreshes only the inner presence-mode tab that was selected: the allowed-mode
        /// checkboxes for index 0, and the set buttons for index 1.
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
        /// Both inner tabs reload through the same fanmode call, so switching between them reads
        /// the fan settings again either way.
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
        /// Sends the device clock as four BCD words, written one at a time with pauses between
        /// them. Each word is taken either from the PC clock or from the form's text fields.
        /// </summary>
        private void TimeSynchronize()
        {
            // The button and the reading timer are disabled first, and Refresh repaints the form
            // at once. This way the disabled state shows before the Sleep calls block the UI
            // thread.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();

            try
            {
            if (ChbSynchronizePCTime.Checked == true)
            {
                // The English enum name is mapped to 1 for Monday through 7 for Sunday. The device
                // numbering differs from DayOfWeek, where Sunday is 0.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

                //  1min 1s
                System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
                Int64 val = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                // The time is written as packed BCD, one decimal digit per nibble: minute tens,
                // minute units, second tens, second units. It is taken once, one second ahead,
                // so 12:37:05 gives 0x3706 and 12:37:59 gives 0x3800. Bit 0 of register 2 is
                // set before each clock word, and every word follows the same set, write, pause
                // order.
                SetMaskValue(0xFFFF, val, 48);
                System.Threading.Thread.Sleep(300);
                //	Day, Hour
                val = (Convert.ToInt64(den) << 8) + (((System.DateTime.Now.Hour / 10) << 4) + (System.DateTime.Now.Hour % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, val, 49);
                System.Threading.Thread.Sleep(300);

                //	Year
                val = ((System.DateTime.Now.Year - 2000) / 10 << 4) + ((System.DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, val, 51);
                System.Threading.Thread.Sleep(300);

                //	Month, Day number
                val = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) + (((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, val, 50);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                //  1 min, 1s
                // The typed time is also taken one second ahead and carried, so 34:59 gives 0x3500.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // Only Minutes and Seconds of the TimeSpan are packed, so a carry into hours is
                // dropped. For example, minute 59 with seconds 59 gives 0x0000.
                Int64 val = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, val, 48);
                System.Threading.Thread.Sleep(300);

                //	Day, Hour
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;

                // The typed hour is packed like the PC one. For example, Friday with hour 8 gives
                // 0x0508. Hours above 99 do not fit the two nibbles.
                val = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, val, 49);
                // This branch pauses 500 ms after each of its later words and writes month/day
                // (50) before the year (51).
                System.Threading.Thread.Sleep(500);

                //	Month, Day number
                val = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10)));
                // An invalid number in any field throws at its Convert.ToInt16 call. Any words
                // already sent stay written, and the rest are skipped.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, val, 50);
                System.Threading.Thread.Sleep(500);

                //	Year
                val = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, val, 51);
                System.Threading.Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // FormatException here means that a field held text that isn't a whole number.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // OverflowException here means that a number fell outside the Int16 range. Any
                // other exception type still propagates, after the finally block has run.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
            // Both are enabled again, also when a conversion above fails.
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }
        }

    }
}
