/*
 * Reads packed device registers through the driver and spreads their bits and bytes over the
 * controls of the settings tabs, and writes the device clock from the PC or from typed values.
 * Each reader asks for a block with CreateAndRegisterVariables100 (or a single value with
 * CreateAndRegisterVariables), calls mDriver.UpdateItem, then reads m100Variables or mStatus and
 * tests masks. The tab-change handlers choose a reader by the selected index and hold the shared
 * allowwrite flag false around it, so control events raised while filling do not write back.
 * TimeSynchronize packs the time as BCD words and sends them one register at a time with pauses,
 * keeping the day number in the shared field den.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormFC010_fw_0019 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the serial-port tab from one value in the block starting at 4: bit 0x01 and bit
        /// 0x10 choose the parity text, and bit 0x02 chooses the stop bits. For example, 0x03 shows
        /// Even and Two, and 0x00 shows None and One.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            // The baud rate is copied from CbBaudrate on this form, not decoded from the register
            // value.
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;

            RuntimeValueAttributes RVA;
            // The value is read only after UpdateItem, the same order every reader in this file
            // keeps.
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            // Parity bits: 0x01 means Even and 0x10 means Mark. None is shown when both are
            // clear, whatever the stop-bit flag 0x02 holds, and that check runs last.
            if ((data & 0x01) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }

            // When both 0x01 and 0x10 are set, Mark is kept, because this check runs after the
            // Even check and overwrites its text.
            if ((data & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }

            if ((data & 0x11) == 0x00)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            // The two stop-bit checks test the same bit in opposite senses, so exactly one of them
            // sets the text for any value.
            if ((data & 0x02) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }

            if ((data & 0x02) == 0x00)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
            
        }

        /// <summary>
        /// Fills the mode-setting tab in two passes. The value from block 45 enables or disables
        /// each mode's radio buttons and pictures, and the value from block 22 then sets which
        /// radios are checked. Both values share one bit layout: 0x01 Comfort/Day, 0x02
        /// Precomfort/Night, 0x04 Economy/Depression, 0x08 Auto, 0x10 Party.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes RVA;
            // For example, 0x0B enables the Comfort/Day, Precomfort/Night and Auto groups and
            // disables the Economy/Depression and Party groups.
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            if ((data & 0x01) > 0)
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

            if ((data & 0x02) > 0)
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

            if ((data & 0x04) > 0)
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

            if ((data & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((data & 0x10) > 0)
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

            // index 0 is read again after this second registration, so this read must stay after
            // CreateAndRegisterVariables100(22, 1) and UpdateItem to pick up the new value.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);

            data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            // Every bit sets its radios either way. For example, 0x09 checks Comfort, Day and Auto
            // and unchecks the rest, whether or not those radios were enabled by the first pass.
            if ((data & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((data & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((data & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((data & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((data & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Shows the allowed presence modes as check boxes from the same block 45 value and the
        /// same bit grouping that setmodes uses for enabling. For example, 0x14 checks Depression,
        /// Economy and Party and clears Comfort, Day, Night, Precomfort and Auto.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            if ((data & 0x01) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((data & 0x02) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((data & 0x04) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((data & 0x08) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((data & 0x10) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Maps the value from block 44 onto the edit-permission check boxes, one bit each from
        /// 0x01 up to 0x400. Every box is set to either true or false, so nothing from an earlier
        /// read is left over.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes RVA;
            // For example, 0x105 checks TempCorrection, NightTemp and PresenceMode and clears the
            // other eight boxes.
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            if ((data & 0x01) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((data & 0x02) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((data & 0x04) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((data & 0x08) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((data & 0x10) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((data & 0x20) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((data & 0x40) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((data & 0x80) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((data & 0x100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((data & 0x200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            // This is the highest bit tested; bits from 0x800 upward have no effect on the tab.
            if ((data & 0x400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Bit 0x01 of register 25 chooses between the residential and hotel group boxes. The
        /// matching pair is enabled and the other pair is disabled. allowwrite is held false so
        /// that control events raised during the update do not write back, and is restored to
        /// the state it had on entry.
        /// </summary>
        private void presencemode()
        {
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes RVA;
            // The same block 25 is decoded by inputss (bits 0x100 to 0x800) and by regulatorsett,
            // where bit 0x01 picks the Residential or Hotel radio that matches the group boxes
            // enabled here.
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            if ((data & 0x01) > 0)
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
        /// Fills the inputs tab from three values: regulation and normal-state texts from the upper
        /// bits of block 25, latch states from the value read for 37, and latch enable from the
        /// value read for 30. The 30 pass runs last and can overwrite the latch text written by the
        /// 37 pass.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            // For example, 0x0500 shows DI1 as Regulation enable and Normally open, and DI2 as
            // Regulation disable and Normally close.
            if ((data & 0x100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((data & 0x200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((data & 0x400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((data & 0x800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

            // This read uses CreateAndRegisterVariables and mStatus instead of the m100Variables
            // block, so the value comes from mStatus rather than m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);

            data = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            // Each pair of checks tests one bit in opposite senses, so each latch text is always
            // set to either Log(0) or Log(1).
            if ((data & 0x01) == (0x00))
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((data & 0x01) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((data & 0x02) == (0x00))
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((data & 0x02) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

            // This must stay after the 37 pass. A clear bit here replaces the Log text with
            // Disabled and greys out that input's clear button. For example, 0x02 from 37 and 0x01
            // here shows DI1 as Log(0) with its button enabled, and DI2 as Disabled with its
            // button disabled.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);

            data = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            if ((data & 0x01) == (0x00))
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }

            if ((data & 0x02) == (0x00))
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
        /// Fills the controller-settings tab from two blocks: four values from 25 and eight from
        /// 36. Each value is split into flag bits, low and high bytes, and scaled numbers for
        /// radios, check boxes and text boxes. Decimal text comes from String.Format without a
        /// culture, so the separator follows the current culture.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // Only the quality of the first value is tested. When it is Bad, a message is shown
            // and the method returns before any control is changed.
            if ((RVA.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Bits of the first value: 0x01 Residential/Hotel, 0x02 absolute/relative correction,
            // 0x04 and 0x08 stop fan when heating or cooling, 0x30 fan stages, 0x40 valve
            // exercise, 0x80 valve polarity.
            if ((data & 0x01) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if ((data & 0x02) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }

            if ((data & 0x04) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }

            if ((data & 0x08) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }

            // Both bits clear gives 3 stages, 0x10 gives 2, and 0x20 gives 1. With 0x30 both later
            // checks run, and 1 is checked last.
            if ((data & 0x30) == (0x00))
            {
                Rb_ControllerSettings_NumberFanStage_3.Checked = true;
            }
            if ((data & 0x10) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            }
            if ((data & 0x20) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            }

            if ((data & 0x40) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }

            if ((data & 0x80) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            // The second value is held in tenths, so 25 is shown as 2.5.
            data = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            double pBand = Convert.ToDouble(data) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", pBand);

            data = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // The third value is shown as a whole number with no scaling.
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", data);

            // Bits of the fourth value: 0x01 auto-reset fan, 0x02 slave, 0x04 DI2 alarm, 0x08
            // reset correction, 0x10 On/Off or PI, 0x40 physical or logical input level, 0x80
            // 4-pipe or 2-pipe. Bit 0x20 is not tested, and the high byte holds the slave count.
            data = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            if ((data & 0x01) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }

            // When slave mode is enabled, the slave-count box is disabled. It is enabled only when
            // this device is not a slave.
            if ((data & 0x02) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            if ((data & 0x04) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }

            if ((data & 0x08) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }

            if ((data & 0x10) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }

            if ((data & 0x40) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }

            if ((data & 0x80) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }

            // The high byte is the slave count. For example, 0x0380 gives 3 slaves with the 4-pipe
            // radio checked.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((data & 0xFF00) >> 8);

            // From here, indexes 0 to 7 refer to the block starting at 36. Index 3 of this block
            // is not read below.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // The cast to Int16 keeps the sign of a 16-bit value. For example, 0xFF9C becomes -100
            // and is shown as -1.00, where the raw value would give 655.32.
            Int64 i16TemperatureCorrection = (Int16)data;
            double tempSensorCorrection = Convert.ToDouble(i16TemperatureCorrection) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", tempSensorCorrection);

            data = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // Only the high byte is shown as the presence-off delay; the low byte is not used
            // here.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((data & 0xFF00) >> 8);

            data = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // The low byte is in hundredths and the high byte is whole steps. For example, 0x0F32
            // gives a temperature step of 0.50 and a schedule step of 15.
            double TemperatureStep = Convert.ToDouble(data & 0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", TemperatureStep);
            double TimeSchedStep = Convert.ToDouble((data & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", TimeSchedStep);

            data = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            // All three show-mode boxes are cleared first, so only the bits set in this value stay
            // checked.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            if ((data & 0x01) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if ((data & 0x02) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if ((data & 0x04) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            // The high byte counts units of 10. For example, 0x0305 checks Temp and Time and shows
            // a fan start delay of 30.
            double FanStartDelay = Convert.ToDouble((data & 0xFF00) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", FanStartDelay);

            data = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // The low byte is in tenths, so 25 (meaning 2.5) is displayed as 2.5.
            double ShowTime = Convert.ToDouble(data & 0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", ShowTime);
            // The high byte is shown unscaled. For example, 0x0A19 gives a show time of 2.5 and an
            // edit return time of 10.
            double EditReturnTime = Convert.ToDouble((data & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", EditReturnTime);

            data = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);

            // Only low-byte values 0, 1 and 2 select a radio. Any other value leaves the
            // quick-edit radios as they were.
            if ((data & 0xFF) == 0x00)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }
            if ((data & 0xFF) == 0x01)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }
            if ((data & 0xFF) == 0x02)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            data = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
            // Both bytes are in tenths. For example, 0x1E0A gives a long push of 1.0 and a super
            // long push of 3.0.
            double LongPushTime = Convert.ToDouble(data & 0xFF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", LongPushTime);

            double SuperLongPushTime = Convert.ToDouble((data & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", SuperLongPushTime);
        }

        /// <summary>
        /// Loads the tab that was just selected. The checks are separate ifs on one index, so at
        /// most one branch runs, and most branches set allowwrite back to true when they finish.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // presencemode runs first so the group boxes are enabled before the mode buttons
                // are filled. It leaves allowwrite as it found it, so the later calls in this
                // block run with writes blocked.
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

            // allowwrite is not changed around this call in this handler.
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

            // Indexes 7 and 8 load the same controller-settings data.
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
        /// Reloads one of the presence-mode subtabs. Index 0 shows the allowed modes and index 1
        /// shows the set modes, with writes held off while the controls are filled.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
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
        /// Both subtab indexes make the same fanmode call with writes held off.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, System.EventArgs e)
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
        /// Writes the device clock to registers 48 to 51, either from the PC clock or from the text
        /// boxes. DateTime.Now is read again for every field, so a minute or day rollover in the
        /// middle of the sync can mix values from two moments. The button and the reading timer
        /// stay disabled until the last write, and are enabled again also when a conversion
        /// fails.
        /// </summary>
        private void TimeSynchronize()
        {
            // Refresh repaints the form right away, so the disabled button shows before the pauses
            // below block the calling thread.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();

            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // The day number runs from Monday as 1 to Sunday as 7. It is chosen by comparing
                // the enum name as a string rather than the enum's own numbers, where Sunday is 0.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                {
                    den = 1;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                {
                    den = 2;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                {
                    den = 3;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                {
                    den = 4;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                {
                    den = 5;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                {
                    den = 6;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                {
                    den = 7;
                }

                // Packs minutes and seconds as BCD into one 16-bit word: minute tens in bits
                // 12-15, minute units in bits 8-11, second tens in bits 4-7, second units in bits
                // 0-3. The time is taken once, one second ahead, so 14:37:25 gives 0x3726 and
                // 14:37:59 gives 0x3800.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                Int64 data = ((ahead.Minute) / 10 << 12) + ((ahead.Minute) % 10 << 8)
                    + ((ahead.Second) / 10 << 4) + ((ahead.Second) % 10);

                // Each register write is preceded by the same SetMaskValue(0x01, 0x01, 0x02) call.
                // The 0xFFFF mask then writes the whole 16-bit word.
                SetMaskValue(0x01, 0x01, 0x02);
                SetMaskValue(0xFFFF, data, 48);
                // A pause follows each write: 300 ms in this branch and 500 ms in the typed-value
                // branch.
                System.Threading.Thread.Sleep(300);

                // The day number goes in the high byte and the hour as BCD in the low byte. For
                // example, Wednesday at 14 h gives 0x0314.
                data = (den << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10);

                SetMaskValue(0x01, 0x01, 0x02);
                SetMaskValue(0xFFFF, data, 49);
                System.Threading.Thread.Sleep(300);

                // The year is sent as a two-digit BCD byte counted from 2000. For example, 2024
                // becomes 24, which is sent as 0x24. In PC-time mode the year is read from
                // DateTime.Now. A year before 2000 gives a negative offset
                // and produces a value that is not BCD.
                data = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;

                // In this branch the year (51) is written before the date (50). The typed-value
                // branch writes them in the opposite order.
                SetMaskValue(0x01, 0x01, 0x02);
                SetMaskValue(0xFFFF, data, 51);
                System.Threading.Thread.Sleep(300);

                // Month tens and units go in the high byte and day tens and units in the low byte.
                // For example, March 5 gives 0x0305.
                data = ((DateTime.Now.Month) / 10 << 12) + ((DateTime.Now.Month) % 10 << 8) +
                    ((DateTime.Now.Day / 10 << 4) + (DateTime.Now.Day % 10));

                SetMaskValue(0x01, 0x01, 0x02);
                SetMaskValue(0xFFFF, data, 50);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // Uses the same BCD layout as the PC-time branch, with the typed time also taken
                // one second ahead and carried, so 34:59 gives 0x3500.
                // Convert.ToInt16 throws FormatException on empty or non-numeric text
                // and OverflowException outside the Int16 range. No range check is applied; a
                // minute of 75 carries into the hour, which is not written here, and packs as 0x15.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 data = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8)
                    + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);

                SetMaskValue(0x01, 0x01, 0x02);
                SetMaskValue(0xFFFF, data, 48);
                System.Threading.Thread.Sleep(300);

                // den is a field, so day text that matches none of these names leaves the day
                // number from the previous sync or from wherever den was last set.
                if (CbSynchronizeDay.Text == "Monday")
                {
                    den = 1;
                }
                else if (CbSynchronizeDay.Text == "Tuesday")
                {
                    den = 2;
                }
                else if (CbSynchronizeDay.Text == "Wednesday")
                {
                    den = 3;
                }
                else if (CbSynchronizeDay.Text == "Thursday")
                {
                    den = 4;
                }
                else if (CbSynchronizeDay.Text == "Friday")
                {
                    den = 5;
                }
                else if (CbSynchronizeDay.Text == "Saturday")
                {
                    den = 6;
                }
                else if (CbSynchronizeDay.Text == "Sunday")
                {
                    den = 7;
                }      
           
                // The hour text is converted twice and packed like the PC branch. For example,
                // Friday with hour text 9 gives 0x0509.
                data = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));

                SetMaskValue(0x01, 0x01, 0x02);
                SetMaskValue(0xFFFF, data, 49);
                System.Threading.Thread.Sleep(500);

                // This uses the same month/day layout as register 50 in the PC branch. For
                // example, month 12 and day 31 give 0x1231.
                data = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) +
                    ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));

                SetMaskValue(0x01, 0x01, 0x02);
                SetMaskValue(0xFFFF, data, 50);
                System.Threading.Thread.Sleep(500);

                // This uses the same two-digit year formula as the PC branch, applied to the typed
                // year.
                data = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;

                SetMaskValue(0x01, 0x01, 0x02);
                SetMaskValue(0xFFFF, data, 51);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Registers already written before the failing conversion keep their new values.
                // For example, bad hour text fails after register 48 has been sent, so only the
                // minutes and seconds change.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
            // The finally block runs on success and on either caught exception, so the button and
            // the reading timer are always turned back on.
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }
        }
    }   
}
