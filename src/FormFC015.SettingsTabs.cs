/*
 * Fills the settings tabs of FormFC015 from values read from the device, and writes the clock to
 * it. Each reader calls CreateAndRegisterVariables100 (or CreateAndRegisterVariables) with a
 * number and a count, refreshes mStatusItem through mDriver.UpdateItem, and only then reads
 * m100Variables (or mStatus); every block keeps that order. Most values are bit masks spread over
 * checkboxes, radio buttons and Enabled states, or 16-bit words that pack two bytes or a scaled,
 * signed number. The tab-change handlers run the reader for the shown page and keep the shared
 * allowwrite flag false while controls are filled. TimeSynchronize packs time fields as BCD digits
 * and writes them with SetMaskValue.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    partial class FormFC015
    {
        /// <summary>
        /// Makes two reads. The word under 45 decides which presence-mode radio buttons and
        /// pictures are enabled, and the word under 22 decides which buttons are checked. Each bit
        /// drives a pair of buttons, e.g. bit 0 both Day and Comfort, so both naming schemes share
        /// the same five bits.
        /// </summary>
        private void setmodes()
        {
            #region Set modes
            // The second argument matches how many m100Variables entries are read afterwards; here
            // only index 0 is used.
            CreateAndRegisterVariables100(45, 1);
            // The refresh sits between registration and the read in every block of this file; keep
            // that order when adding reads.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // Bits 0 to 4 are tested one at a time. For example, temp = 5 (binary 101) enables the
            // Day/Comfort and Depression/Economy groups and disables Night/Precomfort, Auto and
            // Party.
            long temp = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            if (((temp & 1) > 0))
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

            if (((temp & 2) > 0))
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

            if (((temp & 4) > 0))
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

            if (((temp & 8) > 0))
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            // Bit 4 is the last bit tested, so higher bits in this word have no effect on the
            // page.
            if (((temp & 16) > 0))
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



            // Same slot, re-registered under 22. This value drives Checked rather than Enabled,
            // using the same bit order as the first word, so a mode can show as checked while its
            // button is disabled.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            temp = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            if (((temp & 1) > 0))
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if (((temp & 2) > 0))
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if (((temp & 4) > 0))
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            // Auto and Party have a single button each, so bits 3 and 4 act on them alone.
            if (((temp & 8) > 0))
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if (((temp & 16) > 0))
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }

            #endregion
        }
        /// <summary>
        /// Reads the same word under 45 as the first half of setmodes and copies its five bits onto
        /// checkboxes: bit 0 checks Comfort and Day, bit 1 Night and Precomfort, bit 2 Depression
        /// and Economy, bit 3 Auto and bit 4 Party. Checkboxes are independent, so both boxes of a
        /// pair end up checked together.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            #region Allowed modes
            RuntimeValueAttributes attributes;
            // Example: temp = 24 (binary 11000) checks only Auto and Party and clears the three
            // pairs.
            long temp = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            if (((temp & 1) > 0))
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if (((temp & 2) > 0))
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if (((temp & 4) > 0))
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if (((temp & 8) > 0))
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if (((temp & 16) > 0))
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
            #endregion
        }
        /// <summary>
        /// Spreads eleven bits (values 1 to 1024) of the word under 44 over the edit-mode
        /// checkboxes, one bit per box, from TempCorrection at bit 0 to TimeProgram at bit 10.
        /// Every box is set in both branches, so a check left from an earlier read is always
        /// cleared.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            #region Allowed operations modes
            RuntimeValueAttributes attributes;
            // Example: temp = 0x0106 (262) checks DayTemp (2), NightTemp (4) and PresenceMode
            // (256) and clears the other eight boxes.
            long temp = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            if (((temp & 1) > 0))
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if (((temp & 2) > 0))
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if (((temp & 4) > 0))
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if (((temp & 8) > 0))
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if (((temp & 16) > 0))
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if (((temp & 32) > 0))
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if (((temp & 64) > 0))
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if (((temp & 128) > 0))
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if (((temp & 256) > 0))
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if (((temp & 512) > 0))
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if (((temp & 1024) > 0))
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
            #endregion
        }
        /// <summary>
        /// Uses bit 0 of the word under 25 to enable one group box of each pair and disable the
        /// other: when it is set, groupBox10 and groupBox13 are enabled; when it is clear,
        /// groupBox9 and groupBox12 are. allowwrite is saved, cleared, and then restored to its
        /// earlier value rather than set to true, so a caller that has already cleared it keeps it
        /// cleared.
        /// </summary>
        private void presencemode()
        {
            bool prevallowwrite = allowwrite;
            allowwrite = false;
            #region Presence mode
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // Only bit 0 matters here. inputss reads bits 8 to 11 of the same word, and
            // regulatorsett reads bits 0, 1, 6 and 7.
            long temp = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            if (((temp & 1) > 0))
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
            #endregion
            allowwrite = prevallowwrite;
        }

        /// <summary>
        /// Fills the digital-input page from three reads. Bits 8 to 11 of the word under 25 set the
        /// regulation and normal-state texts for DI1 and DI2. Next, mStatus after
        /// CreateAndRegisterVariables(37) gives each input's latch level in bits 0 and 1. Finally,
        /// mStatus after CreateAndRegisterVariables(30) says in the same bits whether each latch is
        /// enabled.
        /// </summary>
        private void inputss()
        {
            #region Inputs
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long temp = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // Example: temp = 0x0500 (1280) has bits 8 and 10 set. DI1 shows "Regulation enable"
            // and "Normally open", and DI2 shows "Regulation disable" and "Normally close".
            if (((temp & 256) > 0))
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if (((temp & 512) > 0))
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if (((temp & 1024) > 0))
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if (((temp & 2048) > 0))
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }


            // This block and the next use the one-argument CreateAndRegisterVariables and read
            // mStatus rather than m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // The == 0 and > 0 tests on the same bit exclude each other, so exactly one of the two
            // texts is written for each input.
            if (((temp & 1) == 0))
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if (((temp & 1) > 0))
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if (((temp & 2) == 0))
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if (((temp & 2) > 0))
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }
            // This read must follow the latch-level read. When an enable bit is clear, "Disabled"
            // overwrites the Log(0)/Log(1) text just set, and the matching clear button is turned
            // off.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // Example: a level word of 2 and an enable word of 1 leave DI1 showing Log(0) with its
            // clear button on, and DI2 showing Disabled with its clear button off.
            if (((temp & 1) == 0))
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if (((temp & 2) == 0))
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }

            #endregion
        }
        /// <summary>
        /// Fills the controller, temperature, VAV and CO2 settings from three block reads: four
        /// words under 25, eight under 36 and three under 137. Flag bits choose one radio button of
        /// each pair. The other words are split into bytes, or read as signed 16-bit values, then
        /// scaled into text boxes. The first word's quality is tested before anything is shown;
        /// when it is bad, a message box appears and the method returns with every control
        /// unchanged.
        /// </summary>
        private void regulatorsett()
        {
            #region Controller settings
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long temp = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // Quality is tested as a flag set, so any quality value that contains all the Bad bits
            // counts as a read error.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            // Only one radio button of each pair is set. In WinForms, checking a radio button
            // clears the others in the same container, which clears its partner when both sit in
            // one container.
            if (((temp & 1) > 0))
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if (((temp & 2) > 0))
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
            if (((temp & 64) > 0))
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            if (((temp & 128) > 0))
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }
            // Word 1 holds the proportional band in tenths, so raw 25 is shown as 2.5.
            temp = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            double pBand = Convert.ToDouble(temp) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", pBand);
            // Word 2 is shown as a whole number with no scaling.
            temp = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", temp);
            // Word 3 packs flags in its low byte (bits 0 to 4, 6 and 7) and the slave count in its
            // high byte.
            temp = m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            if (((temp & 1) > 0))
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }
            // Slave enabled disables the slave-count box, and slave disabled enables it. The count
            // is written into the box below in either case.
            if (((temp & 2) > 0))
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
            if (((temp & 4) > 0))
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }
            if (((temp & 8) > 0))
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }
            if (((temp & 16) > 0))
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            if (((temp & 64) > 0))
            {
                Rb_ControllerSettings_Convector_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_Convector_Disable.Checked = true;
            }
            if (((temp & 128) > 0))
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }
            // The high byte is shifted down. For example, 0x0382 gives a slave count of 3, and its
            // low byte 0x82 selects 4-pipe (bit 7) and Slave enabled (bit 1).
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((temp & 0xFF00) >> 8); 
            #endregion
            #region Temperature settings

            // Indexes into m100Variables are positions within this block of eight, so changing the
            // start or the count shifts every field below.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
            temp = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // Casting to Int16 keeps the low 16 bits and reads them as signed. A raw 0xFFF6
            // (65526) becomes -10 and, since the value is in hundredths, shows as -0.10.
            Int64 tempSensorCorrRaw = (Int16)temp;
            double tempSensorCorr = Convert.ToDouble(tempSensorCorrRaw) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", tempSensorCorr);
            temp = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // The low byte is the temperature step in hundredths, and the high byte is the
            // schedule step as a whole number. For example, word 0x0F32 shows 0.50 and 15.
            long tempStepRaw = temp & 0xFF;
            double tempStep = Convert.ToDouble(tempStepRaw) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", tempStep);
            double timeSchedStep = Convert.ToDouble((temp & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", timeSchedStep);
            temp = m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // Signed like the sensor correction but not scaled: raw 0xFFCE shows as -50.
            Int64 co2CorrectionRaw = (Int16)temp;
            double co2Correction = Convert.ToDouble(co2CorrectionRaw);
            TbCO2sensorcorr.Text = string.Format("{0:F0}", co2Correction);
            temp = m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // All four display flags are cleared first, so only the bits set in word 4 end up
            // checked; bits above bit 3 are ignored.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            if (((temp & 1) > 0))
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if (((temp & 2) > 0))
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if (((temp & 4) > 0))
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            if (((temp & 8) > 0))
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }
            temp = m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // The low byte is in tenths and the high byte is whole. For example, word 0x1E0F shows
            // a show time of 1.5 and an edit return time of 30.
            long showTimeRaw = temp & 0xFF;
            double showTime = Convert.ToDouble(showTimeRaw) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", showTime);
            double editReturnTime = Convert.ToDouble((temp & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", editReturnTime);
            temp = m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // Only low-byte values 0, 1 and 2 change the combo text; any other value leaves its
            // previous text. The high byte is the switch time delay, shown unscaled.
            if (((temp & 0xFF) == 0))
            {
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if (((temp & 0xFF) == 1))
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }
            if (((temp & 0xFF) == 2))
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
            }
            double timeDelay = Convert.ToDouble((temp & 0xFF00) >> 8);
            TbTimedelayswitch.Text = string.Format("{0:F0}", timeDelay);
            temp = m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // Both bytes are in tenths here. For example, word 0x3214 gives a long push of 2.0 and
            // a super-long push of 5.0.
            long longPushRaw = temp & 0xFF;
            double longPush = Convert.ToDouble(longPushRaw) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", longPush);
            double superLongPush = Convert.ToDouble((temp & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", superLongPush);
            #endregion
            #region VAV and CO2
            // Three signed words under 137: the VAV minimum in hundredths, then the air-quality
            // band and setpoint unscaled. For example, a raw 1500 shows a VAV minimum of 15.00.
            CreateAndRegisterVariables100(137, 3);
            mDriver.UpdateItem(mStatusItem);
            temp = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            Int64 vavMinimumRaw = (Int16)temp;
            double vavMinimum = Convert.ToDouble(vavMinimumRaw) / 100;
            TbVAVminimum.Text = string.Format("{0:F2}", vavMinimum);
            temp = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            Int64 aqPbandRaw = (Int16)temp;
            double aqPband = Convert.ToDouble(aqPbandRaw);
            TbAQPband.Text = string.Format("{0:F0}", aqPband);
            temp = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            Int64 aqSetpointRaw = (Int16)temp;
            double aqSetpoint = Convert.ToDouble(aqSetpointRaw);
            TbAQsetpoint.Text = string.Format("{0:F0}", aqSetpoint);

            #endregion
        }

        /// <summary>
        /// Refreshes the page selected on tabControl1 by its index. Indexes 2 and 3 both run
        /// regulatorsett, and index 4 calls temperature without touching allowwrite. Every other
        /// branch clears allowwrite before its reader and sets it to true afterwards, so it ends
        /// true even if regulatorsett returns early.
        /// </summary>
        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                // The first page runs presencemode, then allowedmodes, then setmodes, which reads
                // the word under 45 again after allowedmodes.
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

        }
        /// <summary>
        /// Inner tabs of the mode page: index 0 refreshes the allowed-mode checkboxes and index 1
        /// the set-mode radio buttons. Other indexes do nothing.
        /// </summary>
        void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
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
        /// Both pages of tabControl3 run the same fanmode refresh.
        /// </summary>
        void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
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
        /// Writes the device clock as four 16-bit BCD words, taken from either the PC clock or the
        /// text boxes. The words go to 48 (minutes and seconds), 49 (weekday and hour), 50 (month
        /// and day) and 51 (year offset from 2000). Each write is preceded by SetMaskValue(1, 1, 2)
        /// and followed by a pause. BtSynchronize and ReadingTimer are off for the whole run and
        /// are turned back on in the finally block.
        /// </summary>
        private void TimeSynchronize()
        {
            #region Time synchronize
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints the form at once, so the disabled button is drawn before the thread
            // blocks in the Sleep calls.
            this.Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // The weekday is matched by its enum name and mapped from Monday = 1 to Sunday =
                // 7. DayOfWeek.ToString() returns those English names whatever the culture.
                if ((DateTime.Now.DayOfWeek).ToString() == "Monday")
                {
                    den = 1;
                }
                else if ((DateTime.Now.DayOfWeek).ToString() == "Tuesday")
                {
                    den = 2;
                }
                else if ((DateTime.Now.DayOfWeek).ToString() == "Wednesday")
                {
                    den = 3;
                }
                else if ((DateTime.Now.DayOfWeek).ToString() == "Thursday")
                {
                    den = 4;
                }
                else if ((DateTime.Now.DayOfWeek).ToString() == "Friday")
                {
                    den = 5;
                }
                else if ((DateTime.Now.DayOfWeek).ToString() == "Saturday")
                {
                    den = 6;
                }
                else if ((DateTime.Now.DayOfWeek).ToString() == "Sunday")
                {
                    den = 7;
                }

                // The minute and second are taken one second ahead of now, and each decimal digit
                // gets its own nibble. For example, minute 37 and second 5 give
                // (3<<12)+(7<<8)+(0<<4)+5 = 0x3705.
                DateTime next = DateTime.Now.AddSeconds(1);
                long temp = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, temp, 48);
                System.Threading.Thread.Sleep(300);
                // The weekday goes in the high byte and the hour as two BCD digits in the low
                // byte, so Wednesday (3) at hour 14 gives 0x0314. DateTime.Now is read again for
                // each field, so every field comes from a fresh clock reading taken after the
                // pauses.
                temp = (den << 8) + ((DateTime.Now.Hour / 10) << 4) + ((DateTime.Now.Hour) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, temp, 49);
                System.Threading.Thread.Sleep(300);
                // Only the year's offset from 2000 is sent, as two BCD digits in the low byte.
                // This path writes 51 before 50.
                temp = (((DateTime.Now.Year-2000) / 10) << 4) + (((DateTime.Now.Year - 2000) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, temp, 51);
                System.Threading.Thread.Sleep(300);
                // The month goes in the high byte and the day in the low byte, each as BCD, so
                // month 11 and day 9 give 0x1109.
                temp = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + ((DateTime.Now.Day) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, temp, 50);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // One second is added to the entered seconds, and TimeSpan carries the overflow.
                // Minute 12, second 59 becomes 13:00; minute 59, second 59 becomes one hour, and
                // only Minutes and Seconds (0 and 0) are used. Text that isn't a number throws
                // here, before anything has been written.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long temp = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, temp, 48);
                System.Threading.Thread.Sleep(300);
                // A day text matching none of the seven names leaves den at the value it already
                // held.
                if (CbSynchronizeDay.Text.ToString() == "Monday")
                {
                    den = 1;
                }
                else if (CbSynchronizeDay.Text.ToString() == "Tuesday")
                {
                    den = 2;
                }
                else if (CbSynchronizeDay.Text.ToString() == "Wednesday")
                {
                    den = 3;
                }
                else if (CbSynchronizeDay.Text.ToString() == "Thursday")
                {
                    den = 4;
                }
                else if (CbSynchronizeDay.Text.ToString() == "Friday")
                {
                    den = 5;
                }
                else if (CbSynchronizeDay.Text.ToString() == "Saturday")
                {
                    den = 6;
                }
                else if (CbSynchronizeDay.Text.ToString() == "Sunday")
                {
                    den = 7;
                }
                temp = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeHour.Text)) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, temp, 49);
                // The manual path pauses 500 ms between writes, where the PC path pauses 300 ms.
                System.Threading.Thread.Sleep(500);
                // Packed the same way as the PC path. If parsing fails here, the minute/second and
                // weekday/hour words have already been written.
                temp = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text)) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, temp, 50);
                System.Threading.Thread.Sleep(500);
                // The year text minus 2000 gives the two-digit value; this path writes 51 last.
                temp = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, temp, 51);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // FormatException (text that isn't a number) and OverflowException (numbers
                // outside Int16) show the same message, and no further words are written after the
                // failing field.
                System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally
            {
            // Runs on every exit, so the button and the reading timer come back even when parsing
            // fails.
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }
            #endregion

        }
    }
}
