/*
 * Fills the controls of each settings tab with values read from the device whenever that tab is
 * selected. Each loader prepares communication variables with CreateAndRegisterVariables100 (read
 * back from m100Variables by index) or CreateAndRegisterVariables (read back from mStatus), then
 * calls mDriver.UpdateItem on mStatusItem and reads each word with GetInt64. Single bits become
 * check boxes, radio buttons or enabled states, low and high bytes become separate numbers, and
 * some words are scaled by 10 or 100. The three tab-change handlers choose a loader by the
 * selected index and mostly keep allowwrite cleared while it runs; presencemode and readBacklight
 * handle that flag themselves.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FormFCR013_fw_0104 : Form
    {
        /// <summary>
        /// Loads the serial port tab from the word at 4: bits 0 and 4 choose the parity text and
        /// bit 1 chooses the stop-bit text. For example, a raw 0x03 gives "Even" and "Two".
        /// </summary>
        private void serialport()
        {
            // Every read in this file follows this order: prepare the variables, update
            // mStatusItem through mDriver, then read index 0 onward.
            this.CreateAndRegisterVariables100(4, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The baud rate is copied from the CbBaudrate control, not taken from the word read
            // below.
            this.Cb_SerialPortSettings_Baudrate.Text = this.CbBaudrate.Text;
            RuntimeValueAttributes attributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // Bits 0 and 4 are tested one after the other, so if both are set, "Mark" overwrites
            // "Even": a raw 0x11 ends as "Mark".
            if ((num & 1L) > 0L)
            {
                this.Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((num & 0x10L) > 0L)
            {
                this.Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            // "None" is chosen when both parity bits 0 and 4 are clear; the stop-bit flag in
            // bit 1 does not affect it.
            if ((num & 0x11L) == 0L)
            {
                this.Cb_SerialPortSettings_Parity.Text = "None";
            }
            // Bit 1 alone decides the stop bits, and the two tests cover both of its states, so
            // one of "Two" or "One" is always written.
            if ((num & 2L) > 0L)
            {
                this.Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((num & 2L) == 0L)
            {
                this.Cb_SerialPortSettings_StopBits.Text = "One";
            }
        }
        /// <summary>
        /// Fills the set-modes sub-tab in two steps: the word at 0x2d decides which mode buttons
        /// and their pictures can be used, and the word at 0x16 decides which buttons are checked.
        /// Both words use the same bit layout: bit 0 is Day/Comfort, bit 1 Night/Precomfort, bit 2
        /// Depression/Economy, bit 3 Auto and bit 4 Party.
        /// </summary>
        private void setmodes()
        {
            // 0x2d is the same word allowedmodes reads, so the buttons enabled here match the
            // boxes ticked on the allowed-modes sub-tab.
            this.CreateAndRegisterVariables100(0x2d, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // Each bit turns a whole group of controls on or off together. For example, a raw 0x09
            // enables the Day/Comfort group and Auto and disables the Night/Precomfort,
            // Depression/Economy and Party groups.
            if ((num & 1L) > 0L)
            {
                this.Rb_PresenceMode_SET_Day.Enabled = true;
                this.pictureBox10.Enabled = true;
                this.pictureBox28.Enabled = true;
                this.pictureBox30.Enabled = true;
                this.Rb_PresenceMode_SET_Comfort.Enabled = true;
                this.pictureBox4.Enabled = true;
                this.pictureBox1.Enabled = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Day.Enabled = false;
                this.pictureBox10.Enabled = false;
                this.pictureBox28.Enabled = false;
                this.pictureBox30.Enabled = false;
                this.Rb_PresenceMode_SET_Comfort.Enabled = false;
                this.pictureBox4.Enabled = false;
                this.pictureBox1.Enabled = false;
            }
            if ((num & 2L) > 0L)
            {
                this.Rb_PresenceMode_SET_Night.Enabled = true;
                this.pictureBox27.Enabled = true;
                this.pictureBox26.Enabled = true;
                this.pictureBox20.Enabled = true;
                this.Rb_PresenceMode_SET_Precomfort.Enabled = true;
                this.pictureBox3.Enabled = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Night.Enabled = false;
                this.pictureBox27.Enabled = false;
                this.pictureBox26.Enabled = false;
                this.pictureBox20.Enabled = false;
                this.Rb_PresenceMode_SET_Precomfort.Enabled = false;
                this.pictureBox3.Enabled = false;
            }
            if ((num & 4L) > 0L)
            {
                this.Rb_PresenceMode_SET_Depression.Enabled = true;
                this.pictureBox9.Enabled = true;
                this.Rb_PresenceMode_SET_Economy.Enabled = true;
                this.pictureBox2.Enabled = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Depression.Enabled = false;
                this.pictureBox9.Enabled = false;
                this.Rb_PresenceMode_SET_Economy.Enabled = false;
                this.pictureBox2.Enabled = false;
            }
            if ((num & 8L) > 0L)
            {
                this.Rb_PresenceMode_SET_Auto.Enabled = true;
                this.pictureBox8.Enabled = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Auto.Enabled = false;
                this.pictureBox8.Enabled = false;
            }
            if ((num & 0x10L) > 0L)
            {
                this.Rb_PresenceMode_SET_Party.Enabled = true;
                this.pictureBox7.Enabled = true;
                this.pictureBox6.Enabled = true;
                this.pictureBox5.Enabled = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Party.Enabled = false;
                this.pictureBox7.Enabled = false;
                this.pictureBox6.Enabled = false;
                this.pictureBox5.Enabled = false;
            }
            // The second prepare call is followed by a fresh update, and index 0 is read again;
            // from here num holds the word at 0x16 instead of the enable mask.
            this.CreateAndRegisterVariables100(0x16, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // Each bit sets the Checked state of both buttons in its pair at once, and a cleared
            // bit unchecks both. A raw 0x02 checks Precomfort and Night and unchecks all the
            // others.
            if ((num & 1L) > 0L)
            {
                this.Rb_PresenceMode_SET_Comfort.Checked = true;
                this.Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Comfort.Checked = false;
                this.Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((num & 2L) > 0L)
            {
                this.Rb_PresenceMode_SET_Precomfort.Checked = true;
                this.Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Precomfort.Checked = false;
                this.Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((num & 4L) > 0L)
            {
                this.Rb_PresenceMode_SET_Economy.Checked = true;
                this.Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Economy.Checked = false;
                this.Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((num & 8L) > 0L)
            {
                this.Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((num & 0x10L) > 0L)
            {
                this.Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Ticks the allowed-mode check boxes from the word at 0x2d. Each bit drives one or two
        /// boxes and a cleared bit unticks them, so the boxes always mirror bits 0 to 4; higher
        /// bits are ignored.
        /// </summary>
        private void allowedmodes()
        {
            this.CreateAndRegisterVariables100(0x2d, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // Example: a raw 0x18 ticks Auto and Party and unticks Comfort, Day, Night,
            // Precomfort, Depression and Economy.
            if ((num & 1L) > 0L)
            {
                this.Chb_PresenceMode_Allowed_Comfort.Checked = true;
                this.Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Comfort.Checked = false;
                this.Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((num & 2L) > 0L)
            {
                this.Chb_PresenceMode_Allowed_Night.Checked = true;
                this.Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Night.Checked = false;
                this.Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((num & 4L) > 0L)
            {
                this.Chb_PresenceMode_Allowed_Depression.Checked = true;
                this.Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Depression.Checked = false;
                this.Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((num & 8L) > 0L)
            {
                this.Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((num & 0x10L) > 0L)
            {
                this.Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }
        /// <summary>
        /// Maps bits 0 to 10 of the word at 0x2c to one edit-mode check box each. A set bit ticks
        /// its box and a clear bit unticks it, so each box shows its bit's current state; bits from
        /// 11 up are not read.
        /// </summary>
        private void allowedoperationsmodes()
        {
            this.CreateAndRegisterVariables100(0x2c, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // Example: a raw 0x181 (bits 0, 7 and 8) ticks TempCorrection, Time and PresenceMode
            // and unticks the other eight boxes.
            if ((num & 1L) > 0L)
            {
                this.Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                this.Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((num & 2L) > 0L)
            {
                this.Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_DayTemp.Checked = false;
            }
            if ((num & 4L) > 0L)
            {
                this.Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_NightTemp.Checked = false;
            }
            if ((num & 8L) > 0L)
            {
                this.Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((num & 0x10L) > 0L)
            {
                this.Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((num & 0x20L) > 0L)
            {
                this.Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((num & 0x40L) > 0L)
            {
                this.Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((num & 0x80L) > 0L)
            {
                this.Chb_EditModes_Time.Checked = true;
            }
            else
            {
                this.Chb_EditModes_Time.Checked = false;
            }
            if ((num & 0x100L) > 0L)
            {
                this.Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                this.Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((num & 0x200L) > 0L)
            {
                this.Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                this.Chb_EditModes_FanMode.Checked = false;
            }
            if ((num & 0x400L) > 0L)
            {
                this.Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                this.Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Uses bit 0 of the word at 0x19 to choose which of two group-box pairs can be used.
        /// regulatorsett reads the same bit as Residential versus Hotel.
        /// </summary>
        private void presencemode()
        {
            // Writes are blocked while the controls are refreshed so the change handlers do not
            // send the values just read back to the device; allowwrite is put back to the
            // caller's value at the end, so a caller's clear holds for what it loads next.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            this.CreateAndRegisterVariables100(0x19, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // One box of each pair is always enabled and the other disabled. With bit 0 set,
            // groupBox10 and groupBox13 are enabled; with it clear, groupBox9 and groupBox12 are
            // enabled.
            if ((num & 1L) > 0L)
            {
                this.groupBox10.Enabled = true;
                this.groupBox9.Enabled = false;
                this.groupBox13.Enabled = true;
                this.groupBox12.Enabled = false;
            }
            else
            {
                this.groupBox9.Enabled = true;
                this.groupBox10.Enabled = false;
                this.groupBox12.Enabled = true;
                this.groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }
        
        /// <summary>
        /// Loads the inputs tab in three reads. Bits 8 to 11 of the word at 0x19 give the
        /// regulation and normal-state texts for both digital inputs. The word at 0x25 gives their
        /// latch states, and the word at 30 decides whether each latch is shown as disabled and
        /// whether its clear button works.
        /// </summary>
        private void inputss()
        {
            // Only the upper bits of this word are used here; bit 0 of the same word is what
            // presencemode and regulatorsett read.
            this.CreateAndRegisterVariables100(0x19, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // Example: a raw 0x0500 (bits 8 and 10) gives DI1 "Regulation enable" and "Normally
            // open", and DI2 "Regulation disable" and "Normally close".
            if ((num & 0x100L) > 0L)
            {
                this.Cb_Inputs_DI1_regulation.Text = "Regulation enable";//Input state digital 1
            }
            else
            {
                this.Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((num & 0x200L) > 0L)
            {
                this.Cb_Inputs_DI2_regulation.Text = "Regulation enable";// Input state digital 2
            }
            else
            {
                this.Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((num & 0x400L) > 0L)
            {
                this.Cb_Inputs_DI1_NormalState.Text = "Normally open";// DI1 normal state
            }
            else
            {
                this.Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((num & 0x800L) > 0L)
            {
                this.Cb_Inputs_DI2_NormalState.Text = "Normally open";//DI2 normal state
            }
            else
            {
                this.Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }
           
            // DI1 and DI2 latch states
            this.CreateAndRegisterVariables(0x25);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // This read goes through mStatus, prepared by CreateAndRegisterVariables, not through
            // m100Variables. Bits 0 and 1 give the DI1 and DI2 latch texts, and each bit's two
            // tests cover both of its states.
            if ((num & 1L) == 0L)
            {
                this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((num & 1L) > 0L)
            {
                this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((num & 2L) == 0L)
            {
                this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((num & 2L) > 0L)
            {
                this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }
            // This read must come after the latch read: a clear enable bit overwrites the latch
            // text with "Disabled", and running it first would let the latch text replace
            // "Disabled". Example: latch 0x01 with enable 0x02 gives DI1 "Disabled" with its clear
            // button off, and DI2 "Log(0)" with its clear button on.
            this.CreateAndRegisterVariables(30); // Disabled or enabled all values
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // A set enable bit leaves the latch text as read and only turns the clear button on.
            if ((num & 1L) == 0L)
            {
                this.Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                this.Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                this.Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if ((num & 2L) == 0L)
            {
                this.Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                this.Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                this.Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }
        /// <summary>
        /// Loads the regulator tab from four words starting at 0x19 and eight words starting at
        /// 0x24. Flag bits pick one radio button of each pair, single bytes become counts or times,
        /// and signed 16-bit values are scaled to two decimals.
        /// </summary>
        private void regulatorsett()
        {
            // The count of 4 matches the four indexes 0 to 3 read below, before the second prepare
            // call at 0x24.
            this.CreateAndRegisterVariables100(0x19, 4);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // Only the quality of index 0 is checked. If it has the Bad flag, a message box is
            // shown and the method returns before any control is changed, so the tab keeps
            // whatever it showed before.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Bits 0 to 3, 6 and 7 of index 0 each choose one radio button of a pair; bits 4 and 5
            // are not read here.
            if ((num & 1L) > 0L)
            {
                this.Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((num & 2L) > 0L)
            {
                this.Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
            if ((num & 4L) > 0L)
            {
                this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }
            if ((num & 8L) > 0L)
            {
                this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }
            if ((num & 0x40L) > 0L)
            {
                this.Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            if ((num & 0x80L) > 0L)
            {
                this.Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }
            // The proportional band is stored in tenths: a raw 235 shows as "23.5".
            num = ((CommunicationVariable)this.m100Variables[1]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            double num2 = Convert.ToDouble(num) / 10.0;
            this.Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", num2);
            // The integral constant is shown as a whole number with no scaling.
            num = ((CommunicationVariable)this.m100Variables[2]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            this.Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", num);
            // Index 3 packs flags in its low byte (bits 0 to 3, 6 and 7) and the slave count in
            // its high byte.
            num = ((CommunicationVariable)this.m100Variables[3]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            if ((num & 1L) > 0L)
            {
                this.Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }
            // When slave mode is enabled, the slave-count box is disabled, and it is enabled
            // otherwise; its text is still filled in below either way.
            if ((num & 2L) > 0L)
            {
                this.Rb_ControllerSettings_Slave_Enable.Checked = true;
                this.Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                this.Rb_ControllerSettings_Slave_Disable.Checked = true;
                this.Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
            if ((num & 4L) > 0L)
            {
                this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }
            if ((num & 8L) > 0L)
            {
                this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }
            if ((num & 0x40L) > 0L)
            {
                this.Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                this.Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }
            if ((num & 0x80L) > 0L)
            {
                this.Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                this.Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }
            // The high byte holds the slave count. Example: a raw 0x0583 sets auto reset fan,
            // slave enable and 4-pipe, and shows 5 slaves.
            this.Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((num & 0xFF00L) >> 8);


            //Another settings ///
            this.CreateAndRegisterVariables100(0x24, 8);
            // The second block reads eight words from 0x24 into indexes 0 to 7. Several words pack
            // two settings, one in the low byte and one in the high byte.
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            // Casting to short treats the 16-bit value as signed before scaling by 100: a raw
            // 0xFFCE becomes -50 and shows as "-0.50".
            long num3 = (short)num;
            num2 = Convert.ToDouble(num3) / 100.0;
            this.Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", num2);
            // Only the high byte is used as the presence-off delay; the low byte of this word is
            // ignored here.
            num = ((CommunicationVariable)this.m100Variables[1]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            this.Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((num & 0xFF00L) >> 8);
            num = ((CommunicationVariable)this.m100Variables[2]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            long num4 = num;
            // The low byte of index 2 is in hundredths: a raw 0x0F32 has low byte 50 and shows a
            // step of "0.50". num4 keeps the whole word for the high-byte read below.
            num2 = Convert.ToDouble(num4 & 0xFFL) / 100.0;
            this.Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", num2);
            num = ((CommunicationVariable)this.m100Variables[3]).GetInt64(0, out attributes, ValueTransformation.ReadValue); // Minimum speed fan
            // The fan minimum is also read as a signed 16-bit value in hundredths.
            long num5 = (short)num;
            num2 = Convert.ToDouble(num5) / 100.0;
            this.TbFanMinimum.Text = string.Format("{0:F2}", num2);
            // The time schedule step sits in the high byte of the temperature step's register
            // 0x26, where its box writes it, so a raw 0x0F00 gives 15.
            num2 = Convert.ToDouble((num4 & 0xFF00L) >> 8);
            this.Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", num2);

            num = ((CommunicationVariable)this.m100Variables[4]).GetInt64(0, out attributes, ValueTransformation.ReadValue);// Show mode
            // All five show-mode boxes are cleared first, so only the bits set in this word end up
            // ticked.
            this.Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_Time.Checked = false;
            this.Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            this.Chb_ControllerSettings_ShowMode_RH.Checked = false;
            if ((num & 1L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((num & 2L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((num & 4L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            if ((num & 8L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }
            if ((num & 0x10L) > 0L)
            {
                this.Chb_ControllerSettings_ShowMode_RH.Checked = true;
            }

            num3 = num;
            // The high byte of the show-mode word is multiplied by 10 for the fan start delay: a
            // raw 0x0301 ticks Temp and shows a delay of 30.
            double num7 = Convert.ToDouble((num3 & 0xFF00L) >> 8) * 10.0;
            this.Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", num7);  // Fan start delay
            num = ((CommunicationVariable)this.m100Variables[5]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            num4 = num;
            // The show time is stored in tenths, so a raw 25 shows as 2.5.
            num2 = Convert.ToDouble(num4 & 0xFFL) / 10.0;
            this.Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", num2); //  Show time

            num3 = num;
            // The high byte of index 5 is shown unscaled as the edit return time.
            num2 = Convert.ToDouble((num3 & 0xFF00L) >> 8);
            this.Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", num2); // Edit return time
            num = ((CommunicationVariable)this.m100Variables[6]).GetInt64(0, out attributes, ValueTransformation.ReadValue); // Quick edit mode
            // The low byte picks one of three radio buttons for 0, 1 and 2; any other value leaves
            // all three as they were.
            if ((num & 0xFFL) == 0L)
            {
                this.Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }
            if ((num & 0xFFL) == 1L)
            {
                this.Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }
            if ((num & 0xFFL) == 2L)
            {
                this.Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }
            // Index 6 is read a second time for its high byte, the change-over period, shown
            // unscaled.
            num = ((CommunicationVariable)this.m100Variables[6]).GetInt64(0, out attributes, ValueTransformation.ReadValue); // Change over period
            num3 = num;
            num2 = Convert.ToDouble((num3 & 0xFF00L) >> 8);
            this.Tb_ControllerSettings_ChangeOverPeriod.Text = string.Format("{0:F0}", num2);
            num = ((CommunicationVariable)this.m100Variables[7]).GetInt64(0, out attributes, ValueTransformation.ReadValue); // Long push time
            num4 = num;
            // Both push times are in tenths, one in each byte: a raw 0x1E0A gives a long push of
            // "1.0" and a super-long push of "3.0".
            num2 = Convert.ToDouble(num4 & 0xFFL) / 10.0;
            this.Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", num2);
            num3 = num;
            num2 = Convert.ToDouble((num3 & 0xFF00L) >> 8) / 10.0;
            this.Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", num2);
        }


        /// <summary>
        /// Reads the humidity correction from 0x8d as a signed 16-bit value in hundredths.
        /// </summary>
        private void RHsett()
        {
            this.CreateAndRegisterVariables100(0x8d, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            // The short cast makes values at or above 0x8000 negative: a raw 0xFF9C becomes -100
            // and shows as "-1.00".
            long num = (short)((CommunicationVariable)this.m100Variables[0]).GetInt64(0, out attributes, ValueTransformation.ReadValue);
            double rhCorrection = Convert.ToDouble(num) / 100.0;
            this.TbRHCorr.Text = string.Format("{0:F2}", rhCorrection);
        }
        /// <summary>
        /// Loads the backlight tab. The word at 0x8e gives four on/off combo choices, and 0x8f,
        /// 0x90 and 0x91 each pack two byte-sized values. Its reads store quality in the attributes
        /// field, not in a local, and it sets allowwrite back itself at the end.
        /// </summary>
        private void readBacklight()
        {
            this.CreateAndRegisterVariables(0x8e);
            this.mDriver.UpdateItem(this.mStatusItem);
            long num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            // Each flag bit selects item 1 when set and item 0 when clear, so each of the four
            // combo boxes must hold at least two items.
            if ((num & 1L) > 0L)
            {
                this.Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((num & 2L) > 0L)
            {
                this.Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((num & 4L) > 0L)
            {
                this.Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((num & 8L) > 0L)
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 0;
            }
            this.CreateAndRegisterVariables(0x8f);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            // The low byte of 0x8f fills the LCD high-intensity box and the high byte fills the
            // low-intensity box: a raw 0x1464 shows 100 and 20.
            double lcdIntensity = Convert.ToDouble(num & 0xFFL);
            this.Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", lcdIntensity);
            lcdIntensity = Convert.ToDouble((num & 0xFF00L) >> 8);
            this.Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", lcdIntensity);
            this.CreateAndRegisterVariables(0x90);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            // 0x90 uses the same layout for the knob: the low byte is the high intensity and the
            // high byte is the low intensity.
            double knobIntensity = Convert.ToDouble(num & 0xFFL);
            this.Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", knobIntensity);
            knobIntensity = Convert.ToDouble((num & 0xFF00L) >> 8);
            this.Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", knobIntensity);
            this.CreateAndRegisterVariables(0x91);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            // The low byte of 0x91 is the LCD afterglow and the high byte is the knob afterglow,
            // both shown unscaled.
            double afterglow = Convert.ToDouble(num & 0xFFL);
            this.Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", afterglow);
            afterglow = Convert.ToDouble((num & 0xFF00L) >> 8);
            this.Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", afterglow);
            // This method sets allowwrite to true on exit even though it does not clear it on
            // entry; the caller for this tab clears the flag before the call.
            allowwrite = true;
        }

        /// <summary>
        /// Reloads the selected tab from the device. The tests are separate ifs, but SelectedIndex
        /// holds one value, so at most one branch runs; an index of -1 or above 10 runs none.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) // Mode settings
            {
                // presencemode puts back the flag value it found, which is false here, so
                // allowedmodes and setmodes also run with allowwrite cleared before it is set at
                // the end.
                allowwrite = false;
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1) // Operations mode
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2) // Prog
            {
                // This branch calls temperature without clearing or setting allowwrite.
                temperature();
            }
            if (tabControl1.SelectedIndex == 3) // inputs settings
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 4) // outputs settings
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 5) // serial port settings
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6) // fan settings
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7) // Regulator settings
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            // Index 8 runs the same loader as index 7.
            if (tabControl1.SelectedIndex == 8) // Regulator settings
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 9) // RH settings
            {
                allowwrite = false;
                RHsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 10)
            {
                // allowwrite is only cleared here; readBacklight sets it true again when it
                // finishes.
                allowwrite = false;
                readBacklight();
            }

        }

        /// <summary>
        /// Reloads the mode sub-tabs. Allowed modes and set modes both read the word at 0x2d, each
        /// with allowwrite cleared around the call.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0) // Allowed Modes
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1) // Set modes
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Both fan sub-tabs run fanmode with allowwrite cleared, so selecting either one reloads
        /// the same data.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl3.SelectedIndex == 0) // Profile mode settings
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;

            }
            if (tabControl3.SelectedIndex == 1) // Manual mode settings
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;

            }
        }

    }
}
