/*
 * Reads settings from a connected device and shows them on the form's settings tabs. It mostly
 * unpacks bit flags and byte pairs from integer values into checkboxes, buttons, combo boxes and
 * text boxes. Each reader follows one pattern: register a numbered variable or block with
 * CreateAndRegisterVariables100 or CreateAndRegisterVariables, call
 * mDriver.UpdateItem(mStatusItem), then read filtered signed values from m100Variables or mStatus.
 * The tab-change handlers choose which readers run for the tab being shown. The shared allowwrite
 * field is cleared around these readers while controls are filled from device data, and set to
 * true afterwards.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormFCR015_fw_0101 : System.Windows.Forms.Form
    {

            /// <summary>
            /// Reads block 45 to decide which presence-mode buttons and their pictures are enabled,
            /// then block 22 to decide which are checked. Each flag bit drives a group: 0x1 drives
            /// Comfort and Day, 0x2 Precomfort and Night, 0x4 Economy and Depression, 0x8 Auto, and
            /// 0x10 Party. For example, a first value of 0x05 enables the Comfort/Day and
            /// Economy/Depression groups and disables the rest.
            /// </summary>
            private void setmodes()  //tlacidla modov
        {
            // Every read in this file comes right after its own registration and UpdateItem call,
            // so a method does not depend on what an earlier call left in m100Variables.
            CreateAndRegisterVariables100(45, 1);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrStatus;
            // Only low bits are tested below, so the SIGNED transformation does not change these
            // flag checks.
            Int64 vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            // Masking with a single bit gives either 0 or that bit's value, so "> 0" works as a
            // plain set/clear test.
            if ((vStatus & 0x1) > 0) //Comfort
            {
                // A mode's button and all of its pictures are enabled or disabled together, from
                // the same bit.
                Rb_PresenceMode_SET_Day.Enabled = true;  //day
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;  //comfort
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;  //day
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;  //comfort
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }


            if ((vStatus & 0x2) > 0) //Precomfort
            {
                Rb_PresenceMode_SET_Night.Enabled = true;  //night
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;  //precomfort
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;  //night
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;  //precomfort
                pictureBox3.Enabled = false;
            }

            if ((vStatus & 0x4) > 0) //Economy
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;  //depression
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true; //economy
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;  //depression
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false; //economy
                pictureBox2.Enabled = false;
            }

            if ((vStatus & 0x8) > 0) //Auto
            {
                Rb_PresenceMode_SET_Auto.Enabled = true; //auto
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false; //auto
                pictureBox8.Enabled = false;
            }

            // Party is the highest bit tested in this block; bits above 0x10 have no effect on
            // these buttons.
            if ((vStatus & 0x10) > 0) //Party
            {
                Rb_PresenceMode_SET_Party.Enabled = true;   //party
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;   //party
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }

            //zvyraznené tlačidlo
            CreateAndRegisterVariables100(22, 1);  //Register Variable
            // Block 22 is registered just above, so this update and the read at index 0 give the
            // highlighted-mode value, not the block 45 value read at the start.
            mDriver.UpdateItem(mStatusItem);
            vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            // Checked is written for every mode on each call, true or false from its bit, so no
            // earlier highlight outlives a refresh.
            if ((vStatus & 0x1) > 0) //Comfort
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;//comfort
                Rb_PresenceMode_SET_Day.Checked = true;  //day
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;//comfort
                Rb_PresenceMode_SET_Day.Checked = false;  //day
            }

            if ((vStatus & 0x2) > 0) //Precomfort
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;  //precomfort 
                Rb_PresenceMode_SET_Night.Checked = true;  //night
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;  //precomfort 
                Rb_PresenceMode_SET_Night.Checked = false;  //night
            }

            if ((vStatus & 0x4) > 0) //Economy
            {
                Rb_PresenceMode_SET_Economy.Checked = true;  //economy 
                Rb_PresenceMode_SET_Depression.Checked = true;  //depression
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;  //economy 
                Rb_PresenceMode_SET_Depression.Checked = false;  //depression
            }

            if ((vStatus & 0x8) > 0) //Auto
            {
                Rb_PresenceMode_SET_Auto.Checked = true;  //auto 
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;  //auto 
            }

            if ((vStatus & 0x10) > 0) //Party
            {
                Rb_PresenceMode_SET_Party.Checked = true;  //party 
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;  //party 
            }
        }

            /// <summary>
            /// Copies the user-allowed presence modes from block 45 into checkboxes, using the same
            /// value and the same bit-to-pair mapping that setmodes uses to enable buttons. For
            /// example, 0x12 checks Precomfort/Night and Party and clears all the others.
            /// </summary>
            private void allowedmodes()  //povolené pre používateľa
        {
            CreateAndRegisterVariables100(45, 1);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrStatus;
            Int64 vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            if ((vStatus & 0x1) > 0) //Comfort
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;//comfort
                Chb_PresenceMode_Allowed_Day.Checked = true;  //day
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;//comfort
                Chb_PresenceMode_Allowed_Day.Checked = false;  //day
            }

            if ((vStatus & 0x2) > 0) //Precomfort
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;  //night
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;  //precomfort 
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;  //night
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;  //precomfort 
            }

            if ((vStatus & 0x4) > 0) //Economy
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;  //depression
                Chb_PresenceMode_Allowed_Economy.Checked = true;  //economy 
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;  //depression
                Chb_PresenceMode_Allowed_Economy.Checked = false;  //economy 
            }

            if ((vStatus & 0x8) > 0) //Auto
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;  //auto 
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;  //auto 
            }

            if ((vStatus & 0x10) > 0) //Party
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;  //party 
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;  //party 
            }
        }

            /// <summary>
            /// Reads block 44 and maps the eleven bits 0x1 through 0x400 to one edit-permission
            /// checkbox each, writing true or false for every checkbox. For example, 0x181 checks
            /// TempCorrection, Time and PresenceMode and clears the other eight.
            /// </summary>
            private void allowedoperationsmodes()  //povolené operacie pre používateľa
        {
            CreateAndRegisterVariables100(44, 1);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrStatus;
            Int64 vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            if ((vStatus & 0x1) > 0) //TempCorr
            {
                Chb_EditModes_TempCorrection.Checked = true;//TempCorr
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;//TempCorr
            }

            if ((vStatus & 0x2) > 0) //Day temperature
            {
                Chb_EditModes_DayTemp.Checked = true;  //Day temperature
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;  //Day temperature
            }

            if ((vStatus & 0x4) > 0) //Night temperature
            {
                Chb_EditModes_NightTemp.Checked = true;  //Night temperature
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;  //Night temperature
            }

            if ((vStatus & 0x8) > 0) //Depression temperature
            {
                Chb_EditModes_DepressTemp.Checked = true;  //Depression temperature 
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;  //Depression temperature 
            }

            if ((vStatus & 0x10) > 0) //Cooling Day temperature
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;  //Cooling Day temperature 
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;  //Cooling Day temperature 
            }

            if ((vStatus & 0x20) > 0) //Cooling Night temperature
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;  //Cooling Night temperature 
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;  //Cooling Night temperature 
            }

            if ((vStatus & 0x40) > 0) //Cooling Depression temperature
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;  //Cooling Depression temperature 
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;  //Cooling Depression temperature 
            }

            if ((vStatus & 0x80) > 0) //Time
            {
                Chb_EditModes_Time.Checked = true;  // Time
            }
            else
            {
                Chb_EditModes_Time.Checked = false;  // Time
            }

            // Bits 0x100 to 0x400 lie above the low byte, so this value carries at least 11
            // meaningful bits, unlike the 5-bit mode masks in the readers above.
            if ((vStatus & 0x100) > 0) //Presence mode
            {
                Chb_EditModes_PresenceMode.Checked = true;  // Presence mode
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;  // Presence mode
            }

            if ((vStatus & 0x200) > 0) //FanMode
            {
                Chb_EditModes_FanMode.Checked = true;  //FanMode
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;  //FanMode
            }

            if ((vStatus & 0x400) > 0) //TimeProgram
            {
                Chb_EditModes_TimeProgram.Checked = true;  //Time program
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;  //Time program
            }

        }

            /// <summary>
            /// Reads bit 0x1 of block 25 and enables one group box from each pair: 10 or 9, and 13
            /// or 12. The two controls in a pair are never enabled together.
            /// </summary>
            private void presencemode()  //voliba
        {
            // allowwrite is cleared while controls are set from device data and restored at the
            // end. It is restored to the value it had before this call, so a caller's clear holds.
            bool prevAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25, 1);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrStatus;
            Int64 vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            if ((vStatus & 0x1) > 0) //Comfort
            {
                groupBox10.Enabled = true;//comfort
                groupBox9.Enabled = false;//comfort
                groupBox13.Enabled = true;//comfort
                groupBox12.Enabled = false;//comfort
            }
            else
            {
                groupBox9.Enabled = true;//comfort
                groupBox10.Enabled = false;//comfort
                groupBox12.Enabled = true;//comfort
                groupBox13.Enabled = false;//comfort
            }
            allowwrite = prevAllowWrite;
        }

        /// <summary>
        /// Shows the digital-input settings. Four bits of block 25 become text for the two inputs'
        /// regulation and normal-state boxes. Variable 37 then gives the latch states, and variable
        /// 30 the latch-reset configuration.
        /// </summary>
        private void inputss()  //zobrazenie vstupov
        {


            // Block 25 is the value presencemode reads. Here only bits 0x100 to 0x800 are used,
            // and bit 0x1 is left to presencemode.
            CreateAndRegisterVariables100(25, 1);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrStatus;
            Int64 vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            // For example, 0x0500 gives DI1 "Regulation enable" and "Normally open", while DI2
            // gets "Regulation disable" and "Normally close".
            if ((vStatus & 0x100) > 0) //DI1 regulation
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable"; //Regulation enable
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable"; //Regulation disable
            }

            if ((vStatus & 0x200) > 0) //DI2 regulation
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable"; //Regulation enable
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable"; //Regulation disable
            }

            if ((vStatus & 0x400) > 0) //DI1 NormalState
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open"; //NormalState
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close"; //NormalState
            }

            if ((vStatus & 0x800) > 0) //DI2 NormalState
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open"; //NormalState
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close"; //NormalState
            }


            // This read uses the single-variable path: CreateAndRegisterVariables with mStatus,
            // instead of index 0 of m100Variables.
            CreateAndRegisterVariables(37);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            vStatus = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            // The == 0 and > 0 tests are complementary, so exactly one of the two texts is written
            // for each input.
            if ((vStatus & 0x1) == 0) //LStateData1
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)"; //LStateData1
            }
            if ((vStatus & 0x1) > 0) //LStateData1
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)"; //LStateData1
            }

            if ((vStatus & 0x2) == 0) //LStateData2
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)"; //LStateData2
            }
            if ((vStatus & 0x2) > 0) //LStateData2
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)"; //LStateData2
            }

            // This read must stay after the variable 37 read. When a latch-reset bit is clear,
            // "Disabled" overwrites the "Log(0)"/"Log(1)" text set above and the matching clear
            // button is disabled; when the bit is set, the log text stays and the button is
            // enabled. For example, a value of 0x1 leaves DI1 showing its log text with its button
            // enabled, while DI2 shows "Disabled" with its button disabled.
            CreateAndRegisterVariables(30);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            vStatus = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            if ((vStatus & 0x1) == 0) //cfg_LatchResetDI1
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled"; //Disabled
                Bt_Digital_LatchDI1Clear.Enabled = false; //Reset tlacidlo
            }
            else
                Bt_Digital_LatchDI1Clear.Enabled = true; //Reset tlacidlo

            if ((vStatus & 0x2) == 0) //cfg_LatchResetDI2
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled"; //Disabled
                Bt_Digital_LatchDI2Clear.Enabled = false; //Reset tlacidlo
            }
            else
                Bt_Digital_LatchDI2Clear.Enabled = true; //Reset tlacidlo

        }

            /// <summary>
            /// Fills the controller-settings tab from four registrations: block 25 (four values),
            /// block 36 (eight), block 137 (three) and block 146 (one). It reads flags, scaled
            /// numbers and byte pairs. It stops early with a message box if the first read reports
            /// bad quality.
            /// </summary>
            private void regulatorsett() //nastavenia regulatora
        {
            CreateAndRegisterVariables100(25, 4);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrStatus;
            Int64 vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            // Quality is a flag set, so the Bad bits are tested by mask. Only this first read's
            // attributes are tested, and on failure no control on the tab has been changed yet.
            if ((attrStatus.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Each bit here only ever sets Checked = true on one of two buttons; nothing in this
            // method sets a button to false.
            if ((vStatus & 0x1) > 0) //PresenceMode
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true; //Residential
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; //Hotel
            }

            if ((vStatus & 0x2) > 0) //TempCorr
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true; //Absolute
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true; //Relative
            }

            if ((vStatus & 0x40) > 0) //ValveExercise
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true; //on
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true; //off
            }

            if ((vStatus & 0x80) > 0) //ValvePolarity
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true; //NO
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true; //NC
            }


            // Indexes 1 to 3 are read from the same registration and update as index 0, with no
            // further UpdateItem call.
            vStatus = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            double tempwritebox1 = 0;
            // The value is in tenths, so a raw 215 becomes 21.5 and shows as "21.5".
            tempwritebox1 = System.Convert.ToDouble(vStatus) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", tempwritebox1);

            vStatus = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            // The value is shown as a whole number without scaling, so a raw 120 shows as "120".
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", vStatus);

            // This value packs flags in its low byte and the slave count in its high byte, which
            // is read at the end of this group.
            vStatus = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            if ((vStatus & 0x1) > 0) //AutoResetFan
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; //enable
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true; //disable
            }

            // The slave-count box is disabled when the slave flag is set and enabled when it is
            // clear.
            if ((vStatus & 0x2) > 0) //SlaveDevice
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true; //enable
                Tb_ControllerSettings_NumberOfSlave.Enabled = false; //nemoznem zadat
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true; //disable
                Tb_ControllerSettings_NumberOfSlave.Enabled = true; //mozem zadat
            }

            if ((vStatus & 0x4) > 0) //DI2AlarmFunc
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true; //enable
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true; //disable
            }

            if ((vStatus & 0x8) > 0) //TempCorrReset
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; //enable
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true; //disable
            }

            if ((vStatus & 0x10) > 0) //RATE
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true; //on-off
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true; //PI
            }

            if ((vStatus & 0x40) > 0) //Convector
            {
                Rb_ControllerSettings_Convector_Enable.Checked = true; //enable
            }
            else
            {
                Rb_ControllerSettings_Convector_Disable.Checked = true; //disable
            }

            if ((vStatus & 0x80) > 0) //Fan type
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true; //4-pipe
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true; //2-pipe
            }

            // The high byte is the slave count. For 0x0312 this gives "3", and the low byte 0x12
            // has already selected the SlaveDevice (0x2) and on-off regulation (0x10) options
            // above.
            Tb_ControllerSettings_NumberOfSlave.Text = System.Convert.ToString((vStatus & 0xFF00) >> 8);



            // Registering a new block here means index 0 below refers to block 36, not block 25.
            CreateAndRegisterVariables100(36, 8);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            // Casting to Int16 keeps the low 16 bits as a signed number (in C#'s default unchecked
            // context). A raw 0xFFCE gives -50, and since the value is in hundredths it shows as
            // "-0.50".
            Int16 value = (Int16)vStatus;
            double tempSensorCorr = Convert.ToDouble(value) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", tempSensorCorr);

            vStatus = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            // The low byte is the temperature step in hundredths and the high byte is the schedule
            // step as a whole number, so 0x0A32 gives "0.50" and "10".
            double tempStep = Convert.ToDouble(vStatus & 0x00FF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", tempStep);


            double timeSchedStep = Convert.ToDouble((vStatus & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", timeSchedStep);

            vStatus = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            // This value is signed 16-bit like the temperature correction but is not scaled, so
            // -25 shows as "-25".
            Int16 valueCO2 = (Int16)vStatus;
            double intcoval = Convert.ToDouble(valueCO2);
            TbCO2sensorcorr.Text = string.Format("{0:F0}", intcoval);

            vStatus = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            // All five show-mode boxes are cleared first and then checked by bit, so the result
            // matches the value exactly. For example, 0x05 checks Temp and Time only.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

            if ((vStatus & 0x1) > 0) //Zobrazi teplotu
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((vStatus & 0x2) > 0) //Zobrazi exteriorovu teplotu
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((vStatus & 0x4) > 0) //Zobrazi cas
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            if ((vStatus & 0x8) > 0) //Zobrazi korekcnu hodnotu teploty
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }
            if ((vStatus & 0x10) > 0) //Zobrazi vlhkost
            {
                Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
            }

            vStatus = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            // The low byte is in tenths, so a low byte of 25 shows as "2.5".
            double showTime = Convert.ToDouble(vStatus & 0x00FF) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", showTime);

            // The high byte of the same value is shown unscaled. For example, 0x1E19 gives an
            // EditReturnTime of "30" and a ShowTime of "2.5".
            double editReturnTime = Convert.ToDouble((vStatus & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", editReturnTime);

            vStatus = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);

            // Only low-byte values 0, 1 and 2 set a text; any other value leaves the box's
            // previous text in place.
            if ((vStatus & 0x0FF) == 0x0) //real quick mode setup: non   
            {
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((vStatus & 0x0FF) == 0x1) //real quick mode setup: Presence   
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }
            if ((vStatus & 0x0FF) == 0x2) //real quick mode setup: FanMode  
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
            }

            // The high byte of the same value is a delay shown unscaled, so 0x0502 gives "Fan
            // mode" and "5".
            double ltimedelay = Convert.ToDouble((vStatus & 0xFF00) >> 8);
            TbTimedelayswitch.Text = string.Format("{0:F0}", ltimedelay);  

            vStatus = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            // Both push times are byte values in tenths. For example, 0x1E0F gives a long push of
            // "1.5" and a super-long push of "3.0".
            double int6 = Convert.ToDouble(vStatus & 0x00FF)/10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", int6);

            double int7 = Convert.ToDouble((vStatus & 0xFF00) >> 8) /10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", int7);


            // Block 137 holds three signed 16-bit values. The first is shown in hundredths and the
            // other two are shown unscaled.
            CreateAndRegisterVariables100(137, 3);  //Register Variable, 137
            mDriver.UpdateItem(mStatusItem);
            vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            Int16 valueCO2Limit = (Int16)vStatus;
            // For example, a raw 2500 shows as "25.00".
            double intCO2Limit = Convert.ToDouble(valueCO2Limit) / 100;
            TbVAVminimum.Text = string.Format("{0:F2}", intCO2Limit);

            vStatus = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            Int16 valueCO2PBand = (Int16)vStatus;
            double intCO2PBand = Convert.ToDouble(valueCO2PBand);
            TbAQPband.Text = string.Format("{0:F0}", intCO2PBand);

            vStatus = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            Int16 valueAQsetpoint = (Int16)vStatus;
            double intAQsetpoint = Convert.ToDouble(valueAQsetpoint);
            TbAQsetpoint.Text = string.Format("{0:F0}", intAQsetpoint);

            // A single value from block 146, signed 16-bit and in hundredths, so a raw -150 shows
            // as "-1.50".
            CreateAndRegisterVariables100(146, 1);  //Register Variable, 146
            mDriver.UpdateItem(mStatusItem);
            vStatus = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FLTR_VALUE, out attrStatus, ValueTransformation.SIGNED);
            Int16 valueHcorr = (Int16)vStatus;
            double intHcorr = Convert.ToDouble(valueHcorr) / 100;
            TbrHsensorcorr.Text = string.Format("{0:F2}", intHcorr);
        }

        /// <summary>
        /// Fills the backlight tab from variable 147 (four flags) and variables 154 to 156 (each a
        /// pair of byte-sized levels). It reads through mStatus into the attributes field rather
        /// than a local.
        /// </summary>
        private void readBacklight()  //zobrazenie parametrov podsvietenia
        {
            CreateAndRegisterVariables(147);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            Int64 vStatus = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.FLTR_VALUE, out attributes, ValueTransformation.SIGNED);

            // Each flag selects index 1 when set and 0 when clear, so each combo box needs at
            // least two items in that order.
            if ((vStatus & 0x1) > 0) //Backlight
            {
                Cb_Backlight_Mode.SelectedIndex = 1; //ON
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0; //OFF
            }

            if ((vStatus & 0x2) > 0) //Dimmer LCD
            {
                Cb_Backlight_LCD.SelectedIndex = 1; //oneway
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0; //constant
            }

            if ((vStatus & 0x4) > 0) //Dimmer KNOB
            {
                Cb_Backlight_Knob.SelectedIndex = 1; //oneway
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0; //constant
            }

            if ((vStatus & 0x8) > 0) //Afterglow
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1; //oneway
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0; //constant
            }

            CreateAndRegisterVariables(154);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            vStatus = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.FLTR_VALUE, out attributes, ValueTransformation.SIGNED);
            // The low byte is the high intensity and the high byte is the low intensity, so 0x1464
            // gives a High of "100" and a Low of "20".
            double lcdIntensityHigh = Convert.ToDouble(vStatus & 0x00FF);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", lcdIntensityHigh);
            double lcdIntensityLow = Convert.ToDouble((vStatus & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", lcdIntensityLow);

            CreateAndRegisterVariables(155);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            vStatus = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.FLTR_VALUE, out attributes, ValueTransformation.SIGNED);
            double knobIntensityHigh = Convert.ToDouble(vStatus & 0x00FF);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", knobIntensityHigh);
            double knobIntensityLow = Convert.ToDouble((vStatus & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", knobIntensityLow);

            CreateAndRegisterVariables(156);  //Register Variable
            mDriver.UpdateItem(mStatusItem);
            vStatus = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.FLTR_VALUE, out attributes, ValueTransformation.SIGNED);
            // Afterglow uses the same split: the low byte is the LCD value and the high byte is
            // the knob value.
            double lcdAfterglow = Convert.ToDouble(vStatus & 0x00FF);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", lcdAfterglow);
            double knobAfterglow = Convert.ToDouble((vStatus & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", knobAfterglow);


            // This method sets allowwrite itself; when it is called from tabControl1's handler,
            // the handler sets it to true again right after.
            allowwrite = true;

        }

            /// <summary>
            /// Refreshes the tab just selected in tabControl1, chosen by index, and clears
            /// allowwrite around each reader. The ifs are independent, but SelectedIndex holds one
            /// value, so at most one branch runs.
            /// </summary>
            private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                // On the first tab the three readers run in this order. presencemode saves and
                // restores allowwrite, so it stays false for allowedmodes and setmodes.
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
                allowwrite = false;
                // Indexes 2 and 3 both run regulatorsett. If regulatorsett returns early after a
                // bad read, allowwrite is still set back to true on the next line.
                regulatorsett();
                allowwrite = true;  
            }

            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 4)
            {
                 // Unlike the other branches, this one leaves allowwrite unchanged around
                 // temperature().
                 temperature();
            }

            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 9)
            {
                allowwrite = false;
                readBacklight();
                allowwrite = true;
            }

        }

            /// <summary>
            /// Refreshes the nested tabs of tabControl2: index 0 shows the allowed modes and index
            /// 1 the mode buttons. Other indexes do nothing.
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
            /// Both tabs of tabControl3 refresh through the same fanmode reader; other indexes do
            /// nothing.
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
    }
}
