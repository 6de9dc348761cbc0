/*
 * Fills the controls of a settings form from values read through a communication driver and
 * refreshes them when a tab page is selected. Each refresh method follows the same order: register
 * a block with CreateAndRegisterVariables100 (or one variable with CreateAndRegisterVariables),
 * call mDriver.UpdateItem on mStatusItem, then read m100Variables or mStatus as scaled Int64
 * values with ValueSelection.Current. The values are decoded with bit masks such as 0x01 or 0x400
 * and with byte masks 0xFF and 0xFF00, the high byte shifted right by 8. The tab-change handlers
 * choose the refresh method for the selected page, and most of them clear allowwrite around the
 * call and set it to true afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormFC010_fw_1101 : Form
    {
        /// <summary>
        /// Reads two values. The first holds the manual-override flags in its low byte and the fan
        /// stage in its high byte. The second holds the heat value in its low byte and the cool
        /// value in its high byte. Example: a first value of 0x0205 checks Fan and Cool, leaves
        /// Heat and SWCO unchecked and shows Stage 2.
        /// </summary>
        private void outputs()
        {
            // The indices read afterwards stay below the second argument, here 0 and 1.
            this.CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Each override flag has an if and an else, so every check box is set on each refresh
            // and none keeps a stale state.
            if ((TmpInt & (Int64)1) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;
            }
            if ((TmpInt & (Int64)2) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }
            if ((TmpInt & (Int64)4) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }
            //SW
            if ((TmpInt & (Int64)32) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }

            // Only the high byte is compared, so the low flag bits do not affect the stage. A high
            // byte other than 0 to 3 matches none of the four tests and leaves the previous text
            // in place.
            if ((TmpInt & (Int64)0xFF00) == 0)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Off";
            }
            if ((TmpInt & (Int64)0xFF00) == 0x100)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
            }
            if ((TmpInt & (Int64)0xFF00) == 0x200)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 2";
            }
            if ((TmpInt & (Int64)0xFF00) == 0x300)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 3";
            }
            TmpInt = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The low byte is the heat value. For a second value of 0x1E14 this shows 20, and the
            // next line shows 30 as the cool value after masking 0xFF00 and shifting right by 8.
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString((TmpInt & 0xFF));
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((TmpInt & 0xFF00) >> 8);
        }

        /// <summary>
        /// Shows the serial settings. Parity and stop bits are decoded from one value. The baud
        /// rate comes from another control instead.
        /// </summary>
        private void serialport()
        {
            this.CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            // The baud rate text is copied from the CbBaudrate control, not decoded from the value
            // read here.
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
            RuntimeValueAttributes attributes;
            Int64 TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            if ((TmpInt & (Int64)1) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }

            // When both 0x01 and 0x10 are set, this later test wins and Mark is shown.
            if ((TmpInt & (Int64)0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            // This test runs after the Even and Mark checks, so "None" is shown when bits 0x01
            // and 0x10 are both clear; the stop-bit flag 0x02 does not affect it.
            if ((TmpInt & (Int64)0x11) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
            // This test and the one after it are complementary, so exactly one stop-bit text is
            // set. Example: 0x03 shows Even and Two, and 0x10 shows Mark and One.
            if ((TmpInt & (Int64)2) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            
            if ((TmpInt & (Int64)2) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Uses two reads. The value registered with (45, 1) decides which presence-mode radio
        /// buttons and picture boxes are enabled. The value registered with (22, 1) then decides
        /// which buttons are checked. Bits 0x01, 0x02 and 0x04 each drive one button from Comfort,
        /// Precomfort and Economy and one from Day, Night and Depression. Bits 0x08 and 0x10 drive
        /// Auto and Party.
        /// </summary>
        private void setmodes()
        {
            this.CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Bit 0x01 enables Day and Comfort together with pictureBox29, pictureBox28,
            // pictureBox30, pictureBox4 and pictureBox1. Both branches list the same controls, so
            // they stay in step.
            if ((TmpInt & (Int64)1) > 0)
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
            if ((TmpInt & (Int64)2) > 0)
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
            if ((TmpInt & (Int64)4) > 0)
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
            if ((TmpInt & (Int64)8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((TmpInt & (Int64)16) > 0)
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

            // The second block is read through m100Variables[0] again. All decoding of the first
            // value therefore happens before this registration.
            this.CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Checked is set on both paths, so a cleared bit unchecks its buttons even when no
            // other button in the group becomes checked. Example: 0x09 checks Comfort, Day and
            // Auto and unchecks all the others.
            if ((TmpInt & (Int64)1) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((TmpInt & (Int64)2) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((TmpInt & (Int64)4) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((TmpInt & (Int64)8) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((TmpInt & (Int64)16) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }
        /// <summary>
        /// Reads the same registration as the first read of setmodes, (45, 1), but shows it as
        /// check boxes. The bit pairing is the same: each bit that enables a pair of buttons there
        /// checks the matching pair of allowed-mode boxes here. Example: 0x14 checks Depression,
        /// Economy and Party and clears the others.
        /// </summary>
        private void allowedmodes()
        {
            this.CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            if ((TmpInt & (Int64)1) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((TmpInt & (Int64)2) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((TmpInt & (Int64)4) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((TmpInt & (Int64)8) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((TmpInt & (Int64)16) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Decodes the value from (44, 1) as eleven independent flags, bits 0x001 to 0x400, one
        /// check box each. The order is temperature correction, three heating temperatures, three
        /// cooling temperatures, time, presence mode, fan mode and time program. Bits above 0x400
        /// are not read. Example: 0x181 checks TempCorrection, Time and PresenceMode and clears the
        /// rest.
        /// </summary>
        private void allowedoperationsmodes()
        {
            this.CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            if ((TmpInt & (Int64)1) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((TmpInt & (Int64)2) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((TmpInt & (Int64)4) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((TmpInt & (Int64)8) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((TmpInt & (Int64)16) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((TmpInt & (Int64)32) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((TmpInt & (Int64)64) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((TmpInt & (Int64)128) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((TmpInt & (Int64)256) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((TmpInt & (Int64)512) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if ((TmpInt & (Int64)1024) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }
        /// <summary>
        /// Bit 0x01 of register 25 switches which pair of group boxes is enabled. The two pairs are
        /// always opposite to each other. allowwrite is cleared while the controls change and
        /// restored at the end to the state it had on entry.
        /// </summary>
        private void presencemode()
        {
            // Saving the flag, rather than setting it to true at the end, keeps allowwrite cleared
            // for a caller that had already cleared it before calling.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Only bit 0x01 matters here. A value of 0x0301 enables groupBox10 and groupBox13, and
            // 0x0300 enables groupBox9 and groupBox12. The high-byte flags that inputss decodes
            // from the same registration are ignored.
            if ((TmpInt & (Int64)1) > 0)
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
        /// Fills the digital-input page from three reads. The high byte of the value registered
        /// with (25, 1) gives the regulation and normal-state settings of DI1 and DI2. After that,
        /// CreateAndRegisterVariables(37) and CreateAndRegisterVariables(30) are each read through
        /// mStatus for the latch state and the latch-enabled flags. The (30) read runs last, so its
        /// Disabled text replaces the Log(0) or Log(1) text of an input whose enable bit is clear.
        /// Swapping the two blocks would change what is shown.
        /// </summary>
        private void inputss()
        {
            //DI sett
            this.CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Bits 0x100 and 0x200 are regulation enable for DI1 and DI2, and bits 0x400 and 0x800
            // are their normally-open state. Example: 0x0500 shows DI1 as Regulation enable and
            // Normally open, and DI2 as Regulation disable and Normally close.
            if ((TmpInt & (Int64)0x100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((TmpInt & (Int64)0x200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((TmpInt & (Int64)0x400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((TmpInt & (Int64)0x800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

            // This read and the next use CreateAndRegisterVariables with one argument and read
            // mStatus instead of m100Variables.
            this.CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            TmpInt = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The == 0 and > 0 tests are complementary, so each latch text is set exactly once in
            // this block.
            if ((TmpInt & (Int64)0x01) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((TmpInt & (Int64)0x01) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((TmpInt & (Int64)0x02) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((TmpInt & (Int64)0x02) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
            TmpInt = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Example: a latch state of 0x03 and an enable value of 0x01 show DI1 as Log(1) with
            // its clear button enabled. DI2 shows Disabled with its clear button disabled.
            if ((TmpInt & (Int64)0x01) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if ((TmpInt & (Int64)0x02) == 0)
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
        /// Reads two blocks. The four values from (25, 4) hold mode flags, the proportional band,
        /// the integral constant and a second flag word whose high byte is the slave count. The
        /// eight values from (36, 8) hold temperature correction, timings, display flags, the
        /// quick-edit mode and push times. In each radio pair only the button to select is set;
        /// WinForms radio buttons in one container uncheck their siblings when one is checked.
        /// </summary>
        private void regulatorsett()
        {
            // Presence Mode, Temperature Corr, Fan Staging, Valve polarity
            this.CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The quality test runs once, on the first value. A Bad flag shows a message box and
            // returns before any control is changed.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // This is the same bit that presencemode uses to choose its group boxes.
            if ((TmpInt & (Int64)0x01) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((TmpInt & (Int64)0x02) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
            if ((TmpInt & (Int64)0x04) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }
            if ((TmpInt & (Int64)0x08) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }
            // The fan stage uses two separate bits with no else. When both bits are clear, neither
            // button is changed. When both are set, stage 1 is checked last.
            if ((TmpInt & (Int64)0x10) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            }
            if ((TmpInt & (Int64)0x20) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            }
            if ((TmpInt & (Int64)0x40) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            if ((TmpInt & (Int64)0x80) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            TmpInt = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The value is stored in tenths, so 25 shows as 2.5.
            Double pBand = (Convert.ToDouble(TmpInt)) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", pBand );
            
            TmpInt = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The integral constant is shown as a whole number with no scaling.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}" , TmpInt);

            TmpInt = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            if ((TmpInt & (Int64)0x01) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }

            // The slave-count box is disabled when bit 0x02 is set and enabled when it is clear.
            if ((TmpInt & (Int64)0x02) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            if ((TmpInt & (Int64)0x04) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }

            if ((TmpInt & (Int64)0x08) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }
            if ((TmpInt & (Int64)0x10) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            if ((TmpInt & (Int64)0x20) > 0)
            {
                Rb_ControllerSettings_Limitation_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_Limitation_Disable.Checked = true;
            }

            // Rb_SettingsStates_InputLevel_Physical, Rb_SettingsStates_InputLevel_Logical
            if ((TmpInt & (Int64)0x40) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }
            // Fancoil type 
            if ((TmpInt & (Int64)0x80) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }

            // The high byte of this flag word is the slave count. Example: 0x0582 shows 5, with
            // Slave enabled and the 4-pipe type selected.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((TmpInt & (Int64)0xFF00) >> 8);

            this.CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
            TmpInt = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);

            // Casting to short keeps the low 16 bits as a signed value. So 0xFFCE becomes -50 and
            // shows as -0.50, where the unsigned reading would give 654.86.
            Int64 tempSensorCorrRaw = (short)TmpInt;
            Double tempSensorCorr = Convert.ToDouble(tempSensorCorrRaw) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", tempSensorCorr);

                            
            TmpInt = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Only the high byte of this value is shown.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((TmpInt & (Int64)0xFF00) >> 8);


            TmpInt = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);

            // Example: 0x0F32 gives a temperature step of 0.50 from the low byte 50 and a schedule
            // step of 15 from the high byte.
            Double tempStep = Convert.ToDouble(TmpInt & (Int64)0xFF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text =string.Format("{0:F2}" , tempStep);


            Double timeSchedStep = Convert.ToDouble((TmpInt & (Int64)0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}" , timeSchedStep);

            TmpInt = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The three show-mode boxes are cleared first, so each bit below needs only a branch
            // that sets it.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            if ((TmpInt & (Int64)1) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((TmpInt & (Int64)2) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((TmpInt & (Int64)4) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            // The high byte counts in tens, so 6 shows a fan start delay of 60.
            Double fanStartDelay = (Convert.ToDouble((TmpInt & (Int64)0xFF00) >> 8) ) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}" , fanStartDelay);

            TmpInt = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The byte is in tenths and is formatted with F1, so 15 shows as 1.5.
            Double showTime = Convert.ToDouble(TmpInt & (Int64)0xFF) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}" , showTime);
            // The edit return time is the high byte, shown unscaled.
            Double editReturnTime = Convert.ToDouble((TmpInt & (Int64)0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}" , editReturnTime);

            TmpInt = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Low-byte values 0, 1 and 2 select None, Presence and Fan. Any other value matches no
            // test and leaves the buttons as they were.
            if ((TmpInt & (Int64)0x00FF) == 0)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }
            if ((TmpInt & (Int64)0x00FF) == 1)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }
            if ((TmpInt & (Int64)0x00FF) == 2)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            TmpInt = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Both bytes are in tenths. Example: 0x1E0A shows 1.0 for a long push and 3.0 for a
            // super long push.
            Double longPush = Convert.ToDouble(TmpInt & (Int64)0xFF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}" , longPush);
            Double superLongPush = Convert.ToDouble((TmpInt & (Int64)0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}" , superLongPush);
        }

        /// <summary>
        /// Refreshes the page that was just selected. Each branch other than index 2 clears
        /// allowwrite before its refresh and sets it to true afterwards, so allowwrite ends true
        /// whatever it was before. Indices 7 and 8 both run regulatorsett.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                // presencemode leaves allowwrite as it found it, so the following calls run
                // with it cleared until it is set again at the end.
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
                // This branch calls temperature without changing allowwrite.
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
        /// Index 0 refreshes the allowed-mode check boxes and index 1 the set-mode radio buttons.
        /// Each runs with allowwrite cleared during the call and set to true afterwards.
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
        /// Both pages of this tab control refresh through fanmode, with allowwrite cleared during
        /// the call and set to true afterwards.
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
