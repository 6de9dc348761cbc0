/*
 * Fills the form's settings tabs from device registers and writes the clock back to the device.
 * Each read helper first registers one or more registers with CreateAndRegisterVariables100, or a
 * single one with CreateAndRegisterVariables. It then asks mDriver to update mStatusItem and reads
 * the result as a 64-bit integer. The bit flags or bytes of that value become combo box text,
 * check boxes, radio buttons and enabled states. The tab-change handlers choose which helpers run
 * and clear the shared allowwrite flag around most of them. Register 25 is decoded by three
 * helpers and register 45 by two, so their bit meanings must stay in step. TimeSynchronize works
 * the other way, writing BCD-encoded time fields with SetMaskValue while ReadingTimer is off.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Data;
    using System.Diagnostics.Contracts;
    using System.IO.Ports;
    using System.Resources;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    public partial class FormFCR010_fw_0104 : Form
    {
        /// <summary>
        /// Shows the serial settings on the serial port tab. Parity and stop bits come from
        /// register 4. The baud rate is copied from another control rather than decoded from that
        /// register.
        /// </summary>
        private void serialport()
        {
            // Registers one item at address 4, then requests an update. The value read below comes
            // from m100Variables[0], so the register and update must happen first, or the read
            // would see whatever was registered before.
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(this.mStatusItem);

            // The baud rate shown is whatever CbBaudrate holds. Nothing in the register value
            // below affects it.
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;

            RuntimeValueAttributes attributes;

            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value,
                                                                            out attributes,
                                                                            ValueTransformation.Physical);

            // Later tests overwrite earlier ones. With bits 0 and 4 both set, the result is
            // "Mark". If both parity bits are clear, the result is "None", whatever the stop-bit
            // flag in bit 1.
            if ((value & 1L) > 0L)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }

            if ((value & 0x10L) > 0L)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }

            // Mask 0x11 tests bits 0 and 4 together. For example, a value of 0x02 passes this test
            // and gives "None", while 0x01 fails it and keeps "Even".
            if ((value & 0x11L) == 0L)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            // Bit 1 selects the stop bits. The two complementary tests below mean exactly one of
            // "Two" or "One" is always written.
            if ((value & 2L) > 0L)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }

            if ((value & 2L) == 0L)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Updates the presence-mode selection page in two passes. Register 45 decides which mode
        /// radio buttons and their pictures are enabled. Register 22 then decides which of them are
        /// checked. Register 45 is decoded the same way by allowedmodes, so an allowed mode there
        /// matches an enabled button here.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(/*addr*/ 45, /*length/count*/ 1);
            mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes attributes;

            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);

            // Bit 0 of register 45 enables the Day and Comfort radio buttons together with their
            // pictures. Clearing the bit disables the same set, so the two branches must list
            // identical controls.
            if ((value & 1L) > 0L)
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
            // Bit 1 covers Night and Precomfort, bit 2 Depression and Economy, bit 3 Auto and bit
            // 4 Party. The if/else pairs below follow the same enable/disable pattern.
            if ((value & 2L) > 0L)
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
            if ((value & 4L) > 0L)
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
            if ((value & 8L) > 0L)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((value & 0x10L) > 0L)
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

            // Re-registers at address 22, so m100Variables[0] now holds a different register than
            // in the first pass. The index stays 0 only because the count is again 1.
            CreateAndRegisterVariables100(/*addr*/ 22, /*length/count*/ 1);
            mDriver.UpdateItem(this.mStatusItem);

            value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);
            // Register 22 uses the same bit layout as register 45, but for the current mode: bit 0
            // is Comfort/Day, bit 1 Precomfort/Night, bit 2 Economy/Depression, bit 3 Auto and bit
            // 4 Party. A value of 0x08, for example, checks only Auto.
            if ((value & 1L) > 0L)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((value & 2L) > 0L)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((value & 4L) > 0L)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((value & 8L) > 0L)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((value & 0x10L) > 0L)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Shows on the allowed-modes page which presence modes register 45 permits. Each bit ticks
        /// a pair of check boxes, or a single one for Auto and Party.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(/*addr*/ 45, /*length/count*/ 1);
            mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes attributes;

            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);
            // Bit 0 ticks both Comfort and Day. A value of 0x15, for example, ticks Comfort, Day,
            // Depression, Economy and Party, and clears the rest.
            if ((value & 1L) > 0L)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((value & 2L) > 0L)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((value & 4L) > 0L)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((value & 8L) > 0L)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((value & 0x10L) > 0L)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Decodes register 44 into the check boxes listing which settings may be edited. Each of
        /// bits 0 to 10 maps to exactly one check box, and bits above 10 are ignored.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(/*addr*/ 44, /*length/count*/ 1);
            mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes attributes;

            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);

            // Bit order: 0 temperature correction, 1 day, 2 night, 3 depression, 4 to 6 the
            // cooling day/night/depression temperatures, 7 time, 8 presence mode, 9 fan mode, 10
            // time program. For example, 0x0181 ticks temperature correction, time and presence
            // mode.
            if ((value & 1L) > 0L)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((value & 2L) > 0L)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((value & 4L) > 0L)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((value & 8L) > 0L)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((value & 0x10L) > 0L)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((value & 0x20L) > 0L)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((value & 0x40L) > 0L)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((value & 0x80L) > 0L)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }

            if ((value & 0x100L) > 0L)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            if ((value & 0x200L) > 0L)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }

            if ((value & 0x400L) > 0L)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Switches between the two pairs of group boxes according to bit 0 of register 25. That is
        /// the same bit regulatorsett shows as Residential when set and Hotel when clear.
        /// </summary>
        private void presencemode()
        {
            // Keeps the caller's allowwrite value and restores it at the end. Nested use inside a
            // caller that has already cleared the flag therefore does not turn writes back on
            // early.
            var previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(/*addr*/ 25, /*length/count*/ 1);
            mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes attributes;

            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);

            // Bit set: groupBox10 and groupBox13 become usable and groupBox9 and groupBox12 are
            // disabled. Bit clear: the reverse. The two branches keep exactly one box of each pair
            // enabled.
            if ((value & 1L) > 0L)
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
        /// Fills the digital input tab from three sources: bits 8 to 11 of register 25, the latch
        /// state at 37 and the latch enable flags at 30. The order matters, because the last read
        /// can overwrite text set by the one before it.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            this.mDriver.UpdateItem(this.mStatusItem);  //update request

            RuntimeValueAttributes attributes;

            // Only bits 8 to 11 are used here. Bits 8 and 9 give each input's regulation enable,
            // and bits 10 and 11 give each input's normal state.
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);//settings2

            // just display info
            if ((value & 0x100L) > 0L)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

            // just display info
            if ((value & 0x200L) > 0L)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }

            // just display info
            if ((value & 0x400L) > 0L)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }

            // just display info
            if ((value & 0x800L) > 0L)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

            // just display info
            CreateAndRegisterVariables(37);
            // This read uses the single-item path, so the value is taken from mStatus rather than
            // m100Variables.
            mDriver.UpdateItem(mStatusItem);

            // Bit 0 is the latch state of DI1 and bit 1 that of DI2. Each pair of complementary
            // tests writes "Log(0)" or "Log(1)" for every input.
            value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);

            if ((value & 1L) == 0L)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }

            if ((value & 1L) > 0L)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }

            if ((value & 2L) == 0L)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }

            if ((value & 2L) > 0L)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

            // for Enable/Disable buttons
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);

            // Register 30 is read after register 37 on purpose. A clear enable bit replaces the
            // "Log(x)" text with "Disabled" and disables the clear button. A set bit enables the
            // button and keeps the latch text from register 37.
            value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);

            if ((value & 1L) == 0L)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;

            }

            if ((value & 2L) == 0L)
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
        /// Fills the controller settings page from four registers starting at 25, then from eight
        /// starting at 36. Flags set radio buttons and check boxes; byte fields are scaled into
        /// text. A read with bad quality on the first register stops the method before any control
        /// changes.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(this.mStatusItem);  //update request

            RuntimeValueAttributes attributes;

            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);//settings2
            // Only the quality of the first read is checked. Later reads overwrite attributes, but
            // their quality is not tested.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Only the button for the current state is set true in each pair. In WinForms, radio
            // buttons that share a container and use AutoCheck clear their partner when one is
            // checked.
            if ((value & 1L) > 0L)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if ((value & 2L) > 0L)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }

            if ((value & 4L) > 0L)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }

            if ((value & 8L) > 0L)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }

            // Bits 4 and 5 encode the number of fan stages. 0x00 gives 3 stages, 0x10 gives 2 and
            // 0x20 gives 1. If both bits are set (0x30), the last test wins and 1 stage is
            // selected.
            if ((value & 0x30L) == 0L)
            {
                Rb_ControllerSettings_NumberFanStage_3.Checked = true;
            }

            if ((value & 0x10L) > 0L)
            {
                Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            }

            if ((value & 0x20L) > 0L)
            {
                Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            }

            if ((value & 0x40L) > 0L)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }

            if ((value & 0x80L) > 0L)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            // The second register holds the proportional band in tenths, so a raw value of 215 is
            // shown as 21.5.
            value = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);
            double var1f = Convert.ToDouble(value) / 10.0;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", var1f);

            value = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);
            // The third register is shown as a whole number, with no scaling.
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", value);

            // The fourth register, at address 28, mixes flags in its low byte with the number of
            // slaves in its high byte. Bit 5 of this register is not decoded.
            value = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);
            if ((value & 1L) > 0L)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }

            // When slave mode is on, the slave count box is disabled but still filled from the
            // high byte below.
            if ((value & 0x02L) > 0L)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            if ((value & 0x04L) > 0L)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }

            if ((value & 0x08L) > 0L)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }

            if ((value & 0x10L) > 0L)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }

            if ((value & 0x40L) > 0L)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }

            if ((value & 0x80L) > 0L)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }

            // The slave count is the high byte. For example, 0x0A82 gives 10 slaves, with bits 1
            // and 7 also set in the low byte.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((value & 0xFF00L) >> 8);

            // Re-registers eight items from address 36, so indices 0 to 7 now refer to registers
            // 36 to 43 rather than the earlier block.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(this.mStatusItem);  //update request

            value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);
            // The cast to Int16 keeps the low 16 bits as a signed value, so the correction can be
            // negative. For example, 0xFFCE becomes -50, shown as -0.50.
            Int64 temp = (Int16)value;
            double tempSensorCorr = Convert.ToDouble(temp) / 100.0;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", tempSensorCorr);



            value = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);

            // Only the high byte of register 37 is used as the presence-off delay, for example
            // 0x1E00 gives 30. Its low byte is not shown on this page.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((value & 0xFF00L) >> 8);

            value = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);


            // Register 38 packs two fields. The low byte is the temperature step in hundredths,
            // and the high byte is the time schedule step. For example, 0x0F32 gives 0.50 and 15.
            double tempStep = Convert.ToDouble(value & 0x00FFL) / 100.0;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", tempStep);

            double timeSchedStep = Convert.ToDouble((value & 0xFF00L) >> 8);

            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", timeSchedStep);


            // Index 4 is register 40. Its low bits choose what the display shows, and its high
            // byte holds the fan start delay.
            value = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);



            // All three boxes are cleared first, so only bits set in the current value end up
            // ticked.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;


            if ((value & 0x01L) > 0L)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if ((value & 0x02L) > 0L)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if ((value & 0x04L) > 0L)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            // The high byte counts units of ten, so 0x0600 is shown as 60.
            double fanStartDelay = Convert.ToDouble((value & 0xFF00L) >> 8) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", fanStartDelay);

            value = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);


            // The low byte is in tenths and is formatted with one decimal, so 25 shows as 2.5.
            double showTime = Convert.ToDouble(value & 0x00FFL) / 10.0; ;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", showTime);



            // The high byte of register 41 is shown unscaled, so 0x1E19 gives an edit return time
            // of 30 and a show time of 2.5.
            double editReturnTime = Convert.ToDouble((value & 0xFF00L) >> 8) / 1.0; ;
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", editReturnTime);

            // Register 42's low byte selects the quick edit mode: 0 none, 1 presence, 2 fan. Any
            // other value checks none of these buttons, so the previous selection stays.
            value = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);

            if ((value & 0xFFL) == 0L)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }

            if ((value & 0xFFL) == 1L)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }

            if ((value & 0xFFL) == 2L)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            value = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Physical);


            // Register 43 holds both push times in tenths, the long push in the low byte and the
            // super long push in the high byte. For example, 0x320F gives 1.5 and 5.0.
            double longPush = Convert.ToDouble(value & 0x00FFL) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", longPush);


            double superLongPush = Convert.ToDouble((value & 0xFF00L) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", superLongPush);
        }

        /// <summary>
        /// Refreshes the contents of the newly selected tab from the device. Setting Checked or
        /// Text from code raises the controls' change events, so allowwrite is false for the
        /// duration of each refresh. The tab at index 2 calls temperature() without changing the
        /// flag. Indexes 7 and 8 both run regulatorsett.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                // Order on the first tab: the group boxes from register 25 are set first, then the
                // allowed-mode check boxes and the mode radio buttons, which both read register
                // 45.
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
        /// Refreshes the presence-mode sub-tabs: index 0 shows the allowed modes and index 1 the
        /// mode selection. Each refresh runs with allowwrite cleared.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)   //tabPage9 (settings enabled presences modes)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1)   //tabPage11 (settings of mode presences)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Both fan-mode sub-tabs run the same fanmode refresh with allowwrite cleared.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl3.SelectedIndex == 0)   //tabControl3 Fan Mode
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (tabControl3.SelectedIndex == 1)   //tabControl3 Fan Mode
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Writes the clock to registers 48 to 51 as BCD words, taken from the PC clock or from the
        /// dialog fields. Before each word, bit 0 of register 2 is set by a masked write. Each pair
        /// of writes is followed by a fixed pause: 300 ms in the PC branch and 500 ms in the dialog
        /// branch. The button and ReadingTimer stay disabled throughout.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints at once so the disabled button shows before the UI thread blocks in
            // the Sleep calls below.
            this.Refresh();
            try
            {
            //registers: 
            //48: ss,mm
            //49: d.h
            //50: mm,dd
            //51: 00,yyyy
            if (ChbSynchronizePCTime.Checked == true)//pokud se má synchronizovat čas z pracovní stanice
            {
                // Maps the weekday to 1 for Monday through 7 for Sunday. DayOfWeek.ToString()
                // returns the enum name, which does not depend on the current culture.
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

                //48: ss,mm
                DateTime next = DateTime.Now.AddSeconds(1);
                // Each decimal digit takes its own nibble. Minute tens go in bits 12 to 15, minute
                // units in bits 8 to 11, second tens in bits 4 to 7 and second units in bits 0 to
                // 3.
                Int64 minuteSecondWord = ((next.Minute / 10) << 12) + (((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10));
                // Minutes go in the high byte and seconds in the low byte, as BCD, taken one
                // second ahead. For example, 37:52 gives 0x3753.
                SetMaskValue(0x0001L, 0x0001L, 2); // reading of the time is stopped
                SetMaskValue(0xFFFFL, minuteSecondWord, 48);  // setting minute and seconds
                System.Threading.Thread.Sleep(300);

                //49: d.h
                Int64 weekdayHourWord = (den << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10);
                SetMaskValue(0x0001L, 0x0001L, 2);
                SetMaskValue(0xFFFFL, weekdayHourWord, 49);
                System.Threading.Thread.Sleep(300);

                //51: 00,yyyy
                Int64 yearWord = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x0001L, 0x0001L, 2);
                SetMaskValue(0xFFFFL, yearWord, 51);
                System.Threading.Thread.Sleep(300);

                //50: mm,dd
                Int64 monthDayWord = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + DateTime.Now.Day % 10);
                SetMaskValue(0x0001L, 0x0001L, 2);
                SetMaskValue(0xFFFFL, monthDayWord, 50);
                System.Threading.Thread.Sleep(300);
            }
            else//pokud se má synchronizovat čas z dialogového okna
            {
                //48: ss,mm
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // The dialog values are normalised by TimeSpan, so the added second can carry. For
                // example, 12:59 becomes 13:00 and is written as 0x1300. 59:59 rolls into an hour,
                // and only 00:00 is written.
                Int64 minuteSecondWord = ((entered.Minutes / 10) << 12) + (((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10));
                SetMaskValue(0x0001L, 0x0001L, 2); // reading of the time is stopped
                SetMaskValue(0xFFFFL, minuteSecondWord, 48);  // setting minute and seconds
                System.Threading.Thread.Sleep(300);

                //49: d.h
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

                // Hour text is parsed twice, once for each BCD digit. A value of 9 gives tens 0
                // and units 9.
                Int64 weekdayHourWord = (den << 8) + ((((Convert.ToInt16(TbSynchronizeHour.Text)) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeHour.Text)) % 10));
                SetMaskValue(0x0001L, 0x0001L, 2);
                SetMaskValue(0xFFFFL, weekdayHourWord, 49);
                System.Threading.Thread.Sleep(500);

                //50: mm,dd
                Int64 monthDayWord = (((Convert.ToInt16(TbSynchronizeMonth.Text)) / 10) << 12) + (((Convert.ToInt16(TbSynchronizeMonth.Text)) % 10) << 8) + ((((Convert.ToInt16(TbSynchronizeDaynumber.Text)) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text)) % 10));
                SetMaskValue(0x0001L, 0x0001L, 2);
                SetMaskValue(0xFFFFL, monthDayWord, 50);
                System.Threading.Thread.Sleep(500);

                //51: 00,yyyy
                Int64 yearWord = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001L, 0x0001L, 2);
                SetMaskValue(0xFFFFL, yearWord, 51);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Convert.ToInt16 throws FormatException for non-numeric text. Registers written
                // before the failing field keep their new values, because each write happens as
                // soon as its word is computed.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Convert.ToInt16 throws OverflowException for values outside the Int16 range.
                // This is reported with the same message as a format error.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
            // These are re-enabled when the sequence ends, whether or not it completed.
            BtSynchronize.Enabled = true;
            // ReadingTimer is turned back on even after an exception, so periodic reads resume
            // whatever the outcome.
            ReadingTimer.Enabled = true;
            }
        }

    }
}
