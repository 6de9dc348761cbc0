/*
 * Reads 16-bit values from a device through mDriver, unpacks their bits and bytes into the
 * controls of a settings form, and writes the device clock back as BCD words. Each load follows
 * the same steps. CreateAndRegisterVariables100 or CreateAndRegisterVariables sets up the read,
 * mDriver.UpdateItem(mStatusItem) runs, and GetInt64 on m100Variables or mStatus gives the value
 * that is decoded. The tab-control handlers choose which load runs, and they clear the shared
 * allowwrite flag around most loads. TimeSynchronize turns off the polling timer while it writes
 * four clock registers with pauses between them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0110 : Form
    {
        /// <summary>
        /// Enables the presence-mode radio buttons and pictures for each mode whose bit is set in
        /// the value read with 45, then reads with 22 and checks the radio buttons for each bit set
        /// there. Bit 0 covers Day and Comfort, bit 1 Night and Precomfort, bit 2 Depression and
        /// Economy, bit 3 Auto and bit 4 Party. For example, 0x0009 enables the Day/Comfort and
        /// Auto groups and disables the rest.
        /// </summary>
        private void setmodes()
        {
            // The first argument, 45, is the same one allowedmodes uses, so both methods decode
            // the same mask. The value is taken only after UpdateItem has run.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            Int64 val;
            // Quality in valueAttributes is not checked here, unlike the first read in
            // regulatorsett, so whatever value comes back is decoded.
            val = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out valueAttributes, 0x02);

            // Each test masks a single bit, so the result is either zero or the bit itself, and
            // above zero means the bit is set.
            if ((val & 0x0001) > 0)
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

            if ((val & 0x0002) > 0)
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

            if ((val & 0x0004) > 0)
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

            if ((val & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            // Bit 4 enables three pictures along with the Party radio button. Bits above 4 are not
            // examined in either half of this method.
            if ((val & 0x0010) > 0)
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

            //--------------------
            // nastaveny moody
            CreateAndRegisterVariables100(22, 1);
            // The second read repeats the set-up and UpdateItem steps before m100Variables[0] is
            // taken again. Its bits follow the same mode order as the mask above but drive Checked
            // instead of Enabled.
            mDriver.UpdateItem(mStatusItem);
            val = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out valueAttributes, 0x02);

            // A set bit checks both radio buttons of its pair and a clear bit unchecks both. So
            // for 0x0004 Economy and Depression end checked and every other radio button assigned
            // in this method is unchecked.
            if ((val & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((val & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((val & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((val & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((val & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors the mask read with 45 into the Allowed check boxes, using the same bit pairs as
        /// setmodes. Every box is assigned on each call, so no state from a previous read remains.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            Int64 val;
            val = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out valueAttributes, 0x02);

            if ((val & 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((val & 0x0002) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((val & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((val & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((val & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Reads with 44 and maps bits 0 to 10 one to one onto the edit-permission check boxes, in
        /// the order the ifs appear. For example, 0x0181 checks TempCorrection, Time and
        /// PresenceMode and clears the rest. Bits 11 and up are ignored.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            Int64 val;
            val = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out valueAttributes, 0x02);

            if ((val & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((val & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((val & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((val & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((val & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((val & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((val & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((val & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }

            if ((val & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            if ((val & 0x0200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }

            if ((val & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Switches two pairs of group boxes by bit 0 of the value read with 25. A set bit enables
        /// groupBox10 and groupBox13 and disables 9 and 12; a clear bit does the opposite, so one
        /// box of each pair is enabled. regulatorsett reads bit 0 of the same first value as
        /// Residential versus Hotel.
        /// </summary>
        private void presencemode()
        {
            // allowwrite is saved and restored rather than forced to true. A caller that had
            // already cleared it, as the tab 0 handler does, still finds it cleared afterwards.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem); // status d_inputs
            RuntimeValueAttributes valueAttributes;
            Int64 val;
            val = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out valueAttributes, 0x02);

            if ((val & 0x0001) > 0)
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
        /// Fills the digital-input controls from three reads. Bits 8 to 11 of the value read with
        /// 25 set the regulation and normal-state texts for DI1 and DI2. Single values read with 37
        /// and then 30 set the latch texts and the clear buttons.
        /// </summary>
        private void inputss()
        {
            //nastavujeme regulation enable
            CreateAndRegisterVariables100(25, 1); // nacita stav registrov d_status
            mDriver.UpdateItem(mStatusItem); // status d_inputs
            RuntimeValueAttributes valueAttributes;
            Int64 val;
            val = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out valueAttributes, 0x02);

            // For example, 0x0500 sets bits 8 and 10. DI1 then shows Regulation enable and
            // Normally open, and DI2 shows Regulation disable and Normally close.
            if ((val & 0x0100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

            if ((val & 0x0200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }

            if ((val & 0x0400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }

            if ((val & 0x0800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

            // This read uses CreateAndRegisterVariables and takes its value from mStatus, not from
            // m100Variables.
            CreateAndRegisterVariables(37); // nacita stav registrov d_configuration
            mDriver.UpdateItem(mStatusItem); // status d_digital
            val = ((CommunicationVariable)mStatus).GetInt64(0, out valueAttributes, 0x02);
            // The == 0 and > 0 tests on the same bit are complementary, so one of the two texts is
            // written for each input.
            if ((val & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((val & 0x0001) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }

            if ((val & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((val & 0x0002) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

            // This read has to follow the one above. When a latch bit here is clear it overwrites
            // the Log text with Disabled, so the final text is Disabled whatever the earlier value
            // held.
            CreateAndRegisterVariables(30); // nacita stav registrov d_status
            mDriver.UpdateItem(mStatusItem); // status d_DigInpLatch_status
            val = ((CommunicationVariable)mStatus).GetInt64(0, out valueAttributes, 0x02);

            // The clear button for an input is enabled only while its bit in this value is set.
            if ((val & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }

            if ((val & 0x0002) == 0)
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
        /// Loads the controller-settings controls from two block reads: four values with first
        /// argument 25, then eight with 36. Flag bits pick radio buttons, and numeric fields are
        /// bytes or words scaled by 10 or 100 and shown with the matching number of decimals. Only
        /// the first value's quality is checked. On bad quality it shows a message and returns
        /// before any control is changed.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem); // status d_inputs

            RuntimeValueAttributes valueAttributes;
            Int64 val;
            double vald;

            val = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out valueAttributes, 0x02);
            // Bad is tested as a flag inside Quality, so the check holds whenever those bits are
            // present, whatever other quality bits are set.
            if ((valueAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Only the radio button for the current state is given Checked = true. Its partner is
            // never set to false in this method.
            if ((val & 0x0001) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if ((val & 0x0002) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }

            if ((val & 0x0004) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }

            if ((val & 0x0008) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }

            // Bits 4 and 5 encode the fan stage count: both clear gives 3 stages, bit 4 gives 2
            // and bit 5 gives 1. These ifs are not exclusive, so for 0x0030 both the 2-stage and
            // the 1-stage assignments run, the 1-stage one last.
            if ((val & 0x0030) == 0)
            {
                Rb_ControllerSettings_NumberFanStage_3.Checked = true;
            }
            if ((val & 0x0010) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            }
            if ((val & 0x0020) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            }

            if ((val & 0x0040) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }

            if ((val & 0x0080) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            // The second value is in tenths, so 215 is shown as 21.5.
            val = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out valueAttributes, 0x02);
            vald = Convert.ToDouble(val) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", vald);

            // The third value is shown as a whole number without scaling.
            val = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out valueAttributes, 0x02);
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", val);

            // The fourth value packs flags in its low byte, with bit 5 not read, and the slave
            // count in its high byte.
            val = ((CommunicationVariable)m100Variables[3]).GetInt64(0, out valueAttributes, 0x02);
            if ((val & 0x0001) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }

            // With the slave flag set, the slave-count box is disabled. With the flag clear, the
            // box stays editable.
            if ((val & 0x0002) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            if ((val & 0x0004) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }

            if ((val & 0x0008) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }

            if ((val & 0x0010) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }

            if ((val & 0x0040) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }

            if ((val & 0x0080) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }

            // The high byte is shifted down to give the count. For example, 0x0502 shows 5, and
            // bit 1 of the same value has already selected Slave_Enable.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((val & 0xFF00) >> 8);

            // Second block: eight values with first argument 36. From here on, m100Variables
            // indexes refer to this block.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem); // status d_inputs

            val = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out valueAttributes, 0x02);
            // Casting to Int16 keeps the low 16 bits as a signed value. A value of 0xFF9C (65436)
            // becomes -100 and is shown as -1.00 after dividing by 100.
            Int16 tempi16 = (Int16)val;

            vald = Convert.ToDouble(tempi16) / 100;

            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", vald);

            // Only the high byte is used, shown unscaled, so 0x1E00 gives 30.
            val = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out valueAttributes, 0x02);
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((val & 0xFF00) >> 8);

            // The low byte is a step in hundredths and the high byte a whole number, so 0x0F32
            // shows 0.50 and 15.
            val = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out valueAttributes, 0x02);
            vald = Convert.ToDouble(val & 0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", vald);
            vald = Convert.ToDouble((val & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", vald);

            val = ((CommunicationVariable)m100Variables[4]).GetInt64(0, out valueAttributes, 0x02);

            // The three show-mode boxes are cleared first because the ifs below only ever set
            // them.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;

            if ((val & 0x0001) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if ((val & 0x0002) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if ((val & 0x0004) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            // The high byte is multiplied by 10. For example, 0x0C05 gives 120 and also checks the
            // Temp and Time boxes from bits 0 and 2.
            vald = Convert.ToDouble((val & 0xFF00) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", vald);

            val = ((CommunicationVariable)m100Variables[5]).GetInt64(0, out valueAttributes, 0x02);
            // The low byte is in tenths and is formatted with one decimal, so 25 shows as 2.5. The
            // high byte is the edit return time, used unchanged.
            vald = Convert.ToDouble(val & 0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", vald);
            vald = Convert.ToDouble((val & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", vald);

            val = ((CommunicationVariable)m100Variables[6]).GetInt64(0, out valueAttributes, 0x02);

            // The low byte is compared against 0, 1 and 2. Any other value leaves all three
            // quick-edit radio buttons as they were.
            if ((val & 0xFF) == 0)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }

            if ((val & 0xFF) == 1)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }

            if ((val & 0xFF) == 2)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            // Both bytes are in tenths, so 0x1E0F shows 1.5 for the long push and 3.0 for the
            // super long push.
            val = ((CommunicationVariable)m100Variables[7]).GetInt64(0, out valueAttributes, 0x02);
            vald = Convert.ToDouble(val & 0xFF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", vald);

            vald = Convert.ToDouble((val & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", vald);


        }
        /// <summary>
        /// Reloads the controls of the newly selected tab from the device. Each load except tab 2
        /// runs with allowwrite set to false and sets it to true afterwards, also when
        /// regulatorsett returns early on a read error. Tab 0 loads three views in order, and tabs
        /// 7 and 8 both load through regulatorsett.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The ifs are independent, but SelectedIndex holds one value, so at most one branch
            // runs.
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
            // Tab 2 leaves allowwrite unchanged around its load.
            if (tabControl1.SelectedIndex == 2)
            {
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
        /// The inner presence-mode tabs reload only their own view: index 0 the allowed modes,
        /// index 1 the set modes.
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
        /// Both inner tabs load through fanmode, so switching between them reads the same data
        /// again.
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
        /// Writes the device clock as four BCD registers, 48 to 51. The time comes either from the
        /// PC clock or from the entry fields. The button and the polling timer are turned off for
        /// the whole sequence so no read runs between the writes. They are turned back on at the
        /// end, also when a conversion fails.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints at once, so the disabled button shows before the Thread.Sleep
            // pauses below hold up the calling thread.
            this.Refresh();
            try
            {

            // In PC mode the day number den comes from the enum name of DateTime.Now.DayOfWeek,
            // Monday 1 through Sunday 7.
            if (ChbSynchronizePCTime.Checked)
            {
                if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                    den = 1;
                else
                    if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                        den = 2;
                    else
                        if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                            den = 3;
                        else
                            if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                                den = 4;
                            else
                                if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                                    den = 5;
                                else
                                    if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                                        den = 6;
                                    else
                                        if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                                            den = 7;

                // Packs minutes and seconds as BCD digits: minute tens in bits 12-15, minute units
                // in 8-11, second tens in 4-7, second units in 0-3, one second ahead. For example, 12:34
                // gives 0x1235.
                DateTime next = DateTime.Now.AddSeconds(1);
                Int64 tempval = (next.Minute / 10 << 12) + (next.Minute % 10 << 8) + (next.Second / 10 << 4) + (next.Second % 10);
                // Each register write is preceded by the same SetMaskValue(1, 1, 0x02) call and
                // followed by a pause. This branch writes 48, 49, 51 and 50 in that order, with
                // 300 ms pauses.
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(65535, tempval, 48);
                Thread.Sleep(300);

                // The day of week goes in the high byte and the hour as two BCD digits in the low
                // byte. For example, Wednesday at hour 14 gives (3 << 8) + 0x14 = 0x0314.
                tempval = (den << 8) + ((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(65535, tempval, 49);
                Thread.Sleep(300);

                // The year is taken from the PC clock in PC mode. It is sent as a two-digit
                // BCD offset from 2000, so 2024 gives 0x24.
                tempval = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(65535, tempval, 51);
                Thread.Sleep(300);

                // The month is packed as BCD in the high byte and the day of month in the low
                // byte, so month 11, day 5 gives 0x1105.
                tempval = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + ((DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10);
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(65535, tempval, 50);
                Thread.Sleep(300);
            }
            else
            {
                // Same packing as the PC branch, built from the entered minute and seconds.
                // Convert.ToInt16 throws on empty or non-numeric text.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalizes the added second, so 10 minutes 59 seconds becomes 11
                // minutes 0 seconds and is sent as 0x1100.
                Int64 tempval = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(65535, tempval, 48);
                Thread.Sleep(300);

                // den is not reset first, so text matching none of the seven names leaves it at
                // its previous value.
                if (CbSynchronizeDay.Text == "Monday")
                    den = 1;
                else
                    if (CbSynchronizeDay.Text == "Tuesday")
                        den = 2;
                    else
                        if (CbSynchronizeDay.Text == "Wednesday")
                            den = 3;
                        else
                            if (CbSynchronizeDay.Text == "Thursday")
                                den = 4;
                            else
                                if (CbSynchronizeDay.Text == "Friday")
                                    den = 5;
                                else
                                    if (CbSynchronizeDay.Text == "Saturday")
                                        den = 6;
                                    else
                                        if (CbSynchronizeDay.Text == "Sunday")
                                            den = 7;

                // The manual branch writes 48, 49, 50 and 51 in that order, each followed by 500
                // ms. The hour is packed as in the PC branch.
                tempval = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(65535, tempval, 49);
                Thread.Sleep(500);

                tempval = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(65535, tempval, 50);
                Thread.Sleep(500);

                // Year text 2024 gives 0x24. The result is two BCD digits only for years 2000 to
                // 2099.
                tempval = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(1, 1, 0x02);
                SetMaskValue(65535, tempval, 51);
                Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // A FormatException stops the sequence where it occurs, and registers already
                // written stay as written.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767, and
                // that case gets the same message.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
    }
}
