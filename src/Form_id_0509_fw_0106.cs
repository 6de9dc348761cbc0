/*
 * Reads settings from a device over a Modbus driver and shows them on the tabs of a configuration
 * form. Each loader calls CreateAndRegisterVariables100 or CreateAndRegisterVariables for a
 * register or block, refreshes mStatusItem through mDriver.UpdateItem, and then reads the values
 * back as 64-bit integers. It unpacks bits, bytes or scaled numbers from those values into radio
 * buttons, check boxes, combo boxes and text boxes. The tab change handlers choose the loader for
 * the selected tab and clear the shared allowwrite flag around most loads. All loaders share the
 * m100Variables and mStatus fields, so each read must follow its own register call and update.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
    public partial class Form_id_0509_fw_0106 : System.Windows.Forms.Form
    {
        #region Other functions

        /// <summary>
        /// Loads the serial port tab from the single register at 4. The baud rate combo box is
        /// copied from CbBaudrate rather than read from the device. Bits of the register choose the
        /// parity and stop-bit texts.
        /// </summary>
        private void serialport()
        {

            //Serial Port Settings
            CreateAndRegisterVariables100(4, 1);
            // The update comes after the register call and before the read, the same order every
            // loader here follows.
            mDriver.UpdateItem(mStatusItem);
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
            RuntimeValueAttributes attributes;
            Int64 ivalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            if ((ivalue & 0x0001) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }

            // The parity checks are separate ifs, so their order settles overlaps. With both
            // 0x0001 and 0x0010 set, for example 0x0013, the text is first set to Even and then
            // replaced by Mark.
            if ((ivalue & 0x0010) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            // None is chosen only when both parity bits are clear. When neither earlier branch
            // ran, this one does, so the parity text is always set.
            if ((ivalue & 0x0011) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
            // Bit 0x0002 alone decides the stop bits, and the two checks are complementary, so
            // exactly one of Two or One is set. With 0x0013 the result is Mark parity and Two stop
            // bits.
            if ((ivalue & 0x0002) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((ivalue & 0x0002) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
            
        }




        /// <summary>
        /// Loads the presence-mode SET sub-tab in two passes over two registers. Register 45
        /// decides which mode radio buttons and their pictures are enabled, and register 22 then
        /// decides which are checked. Each of the first three bits drives a pair of modes (Comfort
        /// and Day, Precomfort and Night, Economy and Depression), and the next two bits each drive
        /// one mode (Auto, Party). Every branch writes true or false, so states left from an
        /// earlier read are replaced.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            // Bit 0x0001 of register 45 enables or disables Day and Comfort together with the
            // pictures beside them. A value of 0x0009, for example, enables only these and Auto.
            if ((value & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled=true;
                pictureBox10.Enabled=true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled=true;

                Rb_PresenceMode_SET_Comfort.Enabled=true;
                pictureBox4.Enabled=true;
                pictureBox1.Enabled=true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox10.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;

                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }

            if ((value & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled=true;
                pictureBox27.Enabled=true;
                pictureBox26.Enabled=true;
                pictureBox20.Enabled=true;
                Rb_PresenceMode_SET_Precomfort.Enabled=true;
                pictureBox3.Enabled=true;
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
            if ((value & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled=true;
                pictureBox9.Enabled=true;
                Rb_PresenceMode_SET_Economy.Enabled=true;
                pictureBox2.Enabled=true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            if ((value & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled=true;
                pictureBox8.Enabled=true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            // Bit 0x0010 enables Party with its three pictures. Auto and Party are single modes,
            // unlike the paired bits above.
            if ((value & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled=true;
                pictureBox7.Enabled=true;
                pictureBox6.Enabled=true;
                pictureBox5.Enabled=true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }



            // In the second pass the same shared slot of m100Variables is set up again for
            // register 22. value must therefore be read again after this update before the Checked
            // flags are set.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            // Checked states are applied in bit order from 0x0001 to 0x0010, and each bit sets
            // both buttons of its pair the same way.
            if ((value & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked=true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((value & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked=true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((value & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked=true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((value & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked=true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((value & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked=true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
            
           

        }

        /// <summary>
        /// Ticks the allowed-modes check boxes from register 45. It uses the same bit-to-mode
        /// pairing as the enable pass in setmodes, so both views agree when they read the same
        /// value.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            // Unlike setmodes, this only ticks check boxes and enables nothing. With a value of
            // 0x0012, Night, Precomfort and Party are ticked and the others are cleared.
            if ((value & 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked=true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((value & 0x0002) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked=true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((value & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked=true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((value & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked=true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((value & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked=true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Maps the eleven bits 0x0001 through 0x0400 of register 44 one to one onto the edit-mode
        /// check boxes. Bits above 0x0400 are not read.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            // Each bit both sets and clears its box. A reading of 0 clears every box, and 0x0481
            // ticks TempCorrection, Time and TimeProgram.
            if ((value & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked=true;


            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((value & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked=true;
                
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
                
            }
            if ((value & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked=true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((value & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked=true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((value & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked=true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((value & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked=true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((value & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked=true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((value & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked=true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }

            if ((value & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked=true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((value & 0x0200) > 0)
            {
                Chb_EditModes_FanMode.Checked=true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if ((value & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked=true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }

        }


        /// <summary>
        /// Reads bit 0x0001 of register 25 and enables one group box of each of two pairs. When the
        /// bit is set, groupBox10 and groupBox13 are enabled and groupBox9 and groupBox12 are
        /// disabled; when it is clear, the reverse happens.
        /// </summary>
        private void presencemode()
        {
            // allowwrite is held false while controls change, so their change handlers do not
            // write values back to the device. It is restored at the end, so the tab handler's
            // clear holds for what it loads next.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            if ((value & 0x0001) > 0)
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

        /// <summary>
        /// Loads the inputs tab from three registers. The high bits of register 25 set the
        /// regulation and normal-state texts of DI1 and DI2. Register 37 gives each input's latch
        /// state as Log(0) or Log(1). Register 30 can then replace that text with Disabled, and it
        /// enables or disables the clear buttons.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            // Register 25 is also read by presencemode and regulatorsett, but only bits 0x0100 to
            // 0x0800 are read here, one per combo box. 0x0500 gives DI1 "Regulation enable" and
            // "Normally open", with DI2 showing "Regulation disable" and "Normally close".
            if ((value & 0x0100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";

            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

            if ((value & 0x0200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";

            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }

            if ((value & 0x0400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";

            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }

            if ((value & 0x0800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";

            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }



            //Latch

            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);

            // CreateAndRegisterVariables is followed by reads from mStatus instead of
            // m100Variables, so this value is taken from mStatus after the update.
            Int64 ivalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            // The == 0 and > 0 tests are complementary, so each latch text is always set: bit
            // 0x0001 for DI1 and 0x0002 for DI2.
            if ((ivalue & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((ivalue & 0x0001) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }

            if ((ivalue & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((ivalue & 0x0002) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }


            // Register 30 is read after register 37 because a clear bit here replaces the Log text
            // with Disabled. If the latch state were written afterwards, that replacement would be
            // lost. When the bit is set, the Log text stays and the clear button is enabled.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);

            ivalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            if ((ivalue & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;

            }
            if ((ivalue & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }


        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            // Only the quality of the first read is checked. On Bad the method shows a message and
            // returns before any control is changed, so the tab keeps its earlier values.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }


            // Bits 0x0001 to 0x0008, 0x0040 and 0x0080 each choose one of two radio buttons. Bits
            // 0x0010 and 0x0020 of this register are not looked at here.
            if ((value & 0x0001) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;

            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((value & 0x0002) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;

            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
            if ((value & 0x0004) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;

            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }
            if ((value & 0x0008) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;

            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }

            if ((value & 0x0040) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;

            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            if ((value & 0x0080) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;

            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            // The P band is stored in tenths: a raw 215 becomes 21.5 and is shown with one
            // decimal.
            value = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            Double temp = Convert.ToDouble(value) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", temp);

            value = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", value);




            // The fourth register packs flags in its low byte and the number of slaves in its high
            // byte.
            value = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            if ((value & 0x0001) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;

            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }


          
            // With the slave bit set, the slave-count box is disabled; otherwise it can be edited.
            // Its text is filled in below from the high byte in both cases.
            if ((value & 0x0002) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

           
            if ((value & 0x0004) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;

            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }
            if ((value & 0x0008) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;

            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }


           

           




            if ((value & 0x0040) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;

            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }


          
            if ((value & 0x0080) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;

            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }

            // Masking with 0xFF00 and shifting right by 8 takes the high byte. 0x0581 gives 5
            // slaves, and its bits 0x0001 and 0x0080 select auto reset fan enabled and 4-pipe.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((value & 0xFF00) >> 8);





            // The second block reuses m100Variables, so every read of the first block must be done
            // before this call. After it, indexes 0 to 7 are read as the second block.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            // The Int16 cast keeps the low 16 bits as a signed number, so negative corrections
            // show correctly. 0xFF38 becomes -200 and is shown as -2.00.
            Int64 val = ((Int16)value);
            Double temper = Convert.ToDouble(val) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", temper);

            value = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            // Only the high byte of this register is used, as the presence-off delay.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((value & 0xFF00) >> 8);

            value = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            Int64 val4 = value;
            // The temperature step is the low byte in hundredths, so 50 gives 0.50.
            Double temper2 = Convert.ToDouble(val4 & 0x00FF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", temper2);

            value = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            // One register feeds two fields. The whole word, read as signed hundredths, goes to
            // the fan minimum, and its high byte alone goes to the time schedule step. With 0x0F32
            // the fan minimum shows 38.90 and the step shows 15.
            Int64 val3 = ((Int16)value);
            Double temper3 = Convert.ToDouble(val3) / 100;
            TbFanMinimum.Text = String.Format("{0:F2}", temper3);

            Int64 val2 = value;
            Double temper4 = Convert.ToDouble((val2 & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", temper4);


            value = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            // All five show-mode boxes are cleared first, and then only set bits tick them, which
            // has the same effect as an if/else for each bit.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_RH.Checked = false;

            if ((value & 0x0001) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((value & 0x0002) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((value & 0x0004) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            if ((value & 0x0008) > 0)
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }
            if ((value & 0x0010) > 0)
            {
                Chb_ControllerSettings_ShowMode_RH.Checked = true;
            }

            Int64 val5 = value;
            // The fan start delay is the high byte times ten. 0x0301 gives 30, and its low bit
            // 0x0001 ticks only the temperature box.
            Double temper5 = Convert.ToDouble((val5 & 0xFF00) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", temper5);


            value = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            Int64 val6 = value;
            // The show time is the low byte divided by 10, shown with one decimal: 25 gives 2.5.
            Double temper6 = Convert.ToDouble(val6 & 0x00FF) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", temper6);

            Int64 val7 = value;
            // The high byte is the edit return time with no scaling, so 0x0519 gives 5 here.
            Double temper7 = Convert.ToDouble((val7 & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", temper7);



            value = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
            // The low byte is a code, not a set of bits: 0, 1 and 2 select None, Presence and Fan.
            // Any other code leaves the quick-edit buttons as they were.
            if ((value & 0xFF) == 0)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }
            if ((value & 0xFF) == 1)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }
            if ((value & 0xFF) == 2)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            // This reads the variable at index 6 a second time, with no update in between, to take
            // the change-over period from its high byte.
            value = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            Int64 val8 = value;
            Double temper8 = Convert.ToDouble((val8 & 0xFF00) >> 8);
            Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", temper8);


            value = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            Int64 val9 = value;
            // Both push times are in tenths: the low byte is the long push and the high byte the
            // super long push. 0x1E0F gives 1.5 and 3.0.
            Double temper9 = Convert.ToDouble(val9 & 0x00FF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", temper9);

            Int64 val10 = value;
            Double temper10 = Convert.ToDouble((val10 & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", temper10);

        }


        /// <summary>
        /// Reads the signed relative humidity correction from register 141 in hundredths, the same
        /// way as the temperature sensor correction. 0xFFCE becomes -50 and is shown as -0.50.
        /// </summary>
        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            Int64 val = ((Int16)value);

            Double temper6 = Convert.ToDouble(val) / 100;

            TbRHCorr.Text = String.Format("{0:F2}", temper6);
        }


        /// <summary>
        /// Loads the backlight tab from registers 142 to 145, one at a time, through mStatus. The
        /// four low bits of 142 pick index 0 or 1 in four combo boxes. Registers 143 to 145 each
        /// hold two byte-sized values, split into low and high byte.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);
            {
                // attributes is not declared in this method, so this out argument writes to a
                // variable of the enclosing class. The inner braces only limit the scope of
                // ivalue.
                Int64 ivalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);
                // Each bit maps to SelectedIndex 1 when set and 0 when clear, so each of these
                // combo boxes needs at least two items.
                if ((ivalue & 0x0001) > 0)
                {
                    Cb_Backlight_Mode.SelectedIndex = 1;
                }
                else
                {
                    Cb_Backlight_Mode.SelectedIndex = 0;
                }
                if ((ivalue & 0x0002) > 0)
                {
                    Cb_Backlight_LCD.SelectedIndex = 1;
                }
                else
                {
                    Cb_Backlight_LCD.SelectedIndex = 0;
                }
                if ((ivalue & 0x0004) > 0)
                {
                    Cb_Backlight_Knob.SelectedIndex = 1;
                }
                else
                {
                    Cb_Backlight_Knob.SelectedIndex = 0;
                }
                if ((ivalue & 0x0008) > 0)
                {
                    Cb_Backlight_Afterglow.SelectedIndex = 1;
                }
                else
                {
                    Cb_Backlight_Afterglow.SelectedIndex = 0;
                }
            }

            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);

            Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            // In register 143 the low byte is the high intensity and the high byte the low
            // intensity, so 0x1464 shows 100 high and 20 low.
            Double temp = Convert.ToDouble((value & 0xFF));
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", temp);
            Double temp1 = Convert.ToDouble((value & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", temp1);

            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            Double temp2 = Convert.ToDouble((value & 0xFF));
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", temp2);
            Double temp3 = Convert.ToDouble((value & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", temp3);


            // Register 145 splits the same way, with the LCD afterglow in the low byte and the
            // knob afterglow in the high byte.
            CreateAndRegisterVariables(145);
            mDriver.UpdateItem(mStatusItem);

            value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Modbus, out attributes, ValueTransformation.Scaled);

            Double temp4 = Convert.ToDouble((value & 0xFF));
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", temp4);
            Double temp5 = Convert.ToDouble((value & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", temp5);


         

            // This method only sets allowwrite to true and never clears it; the backlight tab
            // clears it before the call, so setting the combo boxes here writes nothing.
            allowwrite = true;
        }

        #endregion

      



        #region control function 

        /// <summary>
        /// Runs the loader for the tab of tabControl1 that has just been selected; an index with no
        /// matching if changes nothing. Most branches clear allowwrite before loading and set it
        /// again afterwards, so control events raised while a loader fills the tab see it false.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)//presence mode
            {
                allowwrite = false;

                // presencemode runs first and returns with allowwrite still cleared. allowedmodes
                // and setmodes then both read register 45, each with its own register call and
                // update.
                presencemode();
                allowedmodes();
                setmodes();

                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 1)//edit modes
            {
                allowwrite = false;
                allowedoperationsmodes();

                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 2)//setpoints
            {
                temperature();
            }

            if (tabControl1.SelectedIndex == 3)//inputs
            {
                allowwrite = false;

                inputss();

                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 4)//outputs
            {
                allowwrite = false;

                outputs();

                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 5)//serial port settings
            {
                allowwrite = false;

                serialport();

                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6)//fan modes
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
            // Index 8 runs the same regulatorsett as index 7 and reloads every field of both
            // blocks.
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

            if (tabControl1.SelectedIndex == 10)//backlight
            {
                allowwrite = false;
                readBacklight();
            }
        }

        /// <summary>
        /// Reloads the presence-mode sub-tab being shown. Index 0 loads the allowed check boxes,
        /// and index 1 loads the set radio buttons and their enabled states, both with allowwrite
        /// cleared around the load.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)//PresenceMode Allowed
            {
                allowwrite = false;

                allowedmodes();

                allowwrite = true;
            }

            if (tabControl2.SelectedIndex == 1)//Presence Mode SET
            {
                allowwrite = false;

                setmodes();

                allowwrite = true;
            }

           
        }

        /// <summary>
        /// Both sub-tabs of tabControl3 run the same fanmode loader, so switching between them
        /// reloads the same data.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl3.SelectedIndex == 0)//Setpoints  
            {
                allowwrite = false;

                fanmode();

                allowwrite = true;
            }

            if (tabControl3.SelectedIndex == 1)//Limitations
            {
                allowwrite = false;

                fanmode();

                allowwrite = true;
            }
        }
        #endregion
    }
}
