/*
 * Reads device settings and status into the form's tabs, and writes the device clock. Each reader
 * calls CreateAndRegisterVariables100 (or CreateAndRegisterVariables) with a block number and word
 * count, then mDriver.UpdateItem(mStatusItem). It then reads words from m100Variables (or mStatus)
 * and decodes their bits or bytes into the Checked, Enabled and Text states of controls. The tab
 * selection handlers choose which readers run, and most of them hold allowwrite false while the
 * readers run. TimeSynchronize packs BCD words from the PC clock or from text boxes and sends them
 * to targets 48 to 51. Before each word it writes bit 0x1 at target 2, and after each word it
 * pauses.
 */
#region Using directives

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Windows.Forms;
using Display_V2;

#endregion

namespace Caldelio
{
    public partial class Form_id_F012_fw_0110 : Form
    {
        #region 4_Jalvirix form functions
        #region Functions where GUI is fed by the runtime values
        /// <summary>
        /// Does two reads with the same bit layout: 0x1 Comfort/Day, 0x2 Night/Precomfort, 0x4
        /// Depression/Economy, 0x8 Auto, 0x10 Party. Block 45 decides which mode controls are
        /// enabled, and block 22 decides which are checked. For example, a block 45 value of 0x05
        /// enables the Comfort/Day and Depression/Economy groups and disables the rest.
        /// </summary>
        private void setmodes()
        {
            // The register-then-update pair comes before the read because m100Variables[0] is only
            // read after UpdateItem. Every reader in this file repeats this register, update, read
            // order.
            CreateAndRegisterVariables100(45, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes radfds;
            // Only bits 0x1 to 0x10 of this word are used; higher bits have no effect on the
            // controls.
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out radfds);
            if ((value & 0x1) > 0)
            {
                this.Rb_PresenceMode_SET_Day.Enabled = true;
                this.pictureBox29.Enabled = true;
                this.pictureBox28.Enabled = true;
                this.pictureBox30.Enabled = true;
                this.Rb_PresenceMode_SET_Comfort.Enabled = true;
                this.pictureBox4.Enabled = true;
                this.pictureBox1.Enabled = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Day.Enabled = false;
                this.pictureBox29.Enabled = false;
                this.pictureBox28.Enabled = false;
                this.pictureBox30.Enabled = false;
                this.Rb_PresenceMode_SET_Comfort.Enabled = false;
                this.pictureBox4.Enabled = false;
                this.pictureBox1.Enabled = false;
            }
            if ((value & 0x2) > 0)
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
            if ((value & 0x4) > 0)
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
            if ((value & 0x8) > 0)
            {
                this.Rb_PresenceMode_SET_Auto.Enabled = true;
                this.pictureBox8.Enabled = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Auto.Enabled = false;
                this.pictureBox8.Enabled = false;
            }
            if ((value & 0x10) > 0)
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

            // The same m100Variables[0] slot is read again after block 22 is registered, so value
            // now holds the selected-mode word, not the enable mask from block 45.
            CreateAndRegisterVariables100(22, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out radfds);
            // Comfort and Day share bit 0x1, so both are checked or cleared together; the later
            // pairs are coupled the same way.
            if ((value & 0x1) > 0)
            {
                this.Rb_PresenceMode_SET_Comfort.Checked = true;
                this.Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Comfort.Checked = false;
                this.Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((value & 0x2) > 0)
            {
                this.Rb_PresenceMode_SET_Precomfort.Checked = true;
                this.Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Precomfort.Checked = false;
                this.Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((value & 0x4) > 0)
            {
                this.Rb_PresenceMode_SET_Economy.Checked = true;
                this.Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Economy.Checked = false;
                this.Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((value & 0x8) > 0)
            {
                this.Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((value & 0x10) > 0)
            {
                this.Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                this.Rb_PresenceMode_SET_Party.Checked = false;
            }

        }
        /// <summary>
        /// Reads the same block 45 word that setmodes uses for enabling, but shows it as the
        /// "allowed" check boxes, with the same bit-to-pair layout.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes radfds;
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out radfds);
            if ((value & 0x1) > 0)
            {
                this.Chb_PresenceMode_Allowed_Comfort.Checked = true;
                this.Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Comfort.Checked = false;
                this.Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((value & 0x2) > 0)
            {
                this.Chb_PresenceMode_Allowed_Night.Checked = true;
                this.Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Night.Checked = false;
                this.Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((value & 0x4) > 0)
            {
                this.Chb_PresenceMode_Allowed_Depression.Checked = true;
                this.Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Depression.Checked = false;
                this.Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((value & 0x8) > 0)
            {
                this.Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((value & 0x10) > 0)
            {
                this.Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                this.Chb_PresenceMode_Allowed_Party.Checked = false;
            }

        }
        /// <summary>
        /// Block 44 holds eleven flags, bits 0x1 to 0x400, one check box each. For example, 0x181
        /// checks TempCorrection (0x1), Time (0x80) and PresenceMode (0x100) and clears the other
        /// eight.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes radfds;
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out radfds);
            if ((value & 0x1) > 0)
            {
                this.Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                this.Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((value & 0x2) > 0)
            {
                this.Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_DayTemp.Checked = false;
            }
            if ((value & 0x4) > 0)
            {
                this.Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_NightTemp.Checked = false;
            }
            if ((value & 0x8) > 0)
            {
                this.Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((value & 0x10) > 0)
            {
                this.Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((value & 0x20) > 0)
            {
                this.Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((value & 0x40) > 0)
            {
                this.Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                this.Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((value & 0x80) > 0)
            {
                this.Chb_EditModes_Time.Checked = true;
            }
            else
            {
                this.Chb_EditModes_Time.Checked = false;
            }
            if ((value & 0x100) > 0)
            {
                this.Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                this.Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((value & 0x200) > 0)
            {
                this.Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                this.Chb_EditModes_FanMode.Checked = false;
            }
            if ((value & 0x400) > 0)
            {
                this.Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                this.Chb_EditModes_TimeProgram.Checked = false;
            }

        }
        /// <summary>
        /// Only bit 0x1 of block 25 is used. When it is set, groupBox10 and groupBox13 are enabled
        /// and groupBox9 and groupBox12 are disabled; when it is clear, the reverse happens.
        /// Exactly one box of each pair is usable.
        /// </summary>
        private void presencemode()
        {
            // allowwrite is held false while controls are filled from the device and restored at
            // the end.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes radfds;
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out radfds);
            if ((value & 0x1) > 0)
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

            // This restores the earlier value rather than setting true, so when the index 0 branch
            // of tabControl1 calls this method, the flag stays false until that branch sets it
            // true.
            allowwrite = previousAllowWrite;
        }
        /// <summary>
        /// Fills the Inputs tab from three reads: bits 8 to 11 of block 25 for the DI configuration
        /// texts, block 37 for the current input levels, and block 30 for the latch state.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes radfds;
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out radfds);
            // This is the same block 25 word that presencemode reads for bit 0x1; here only bits
            // 0x100 to 0x800 are used. For example, 0x0500 gives DI1 "Regulation enable" and
            // "Normally open", and DI2 "Regulation disable" and "Normally close".
            if ((value & 0x100) > 0)
            {
                this.Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                this.Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((value & 0x200) > 0)
            {
                this.Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                this.Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((value & 0x400) > 0)
            {
                this.Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                this.Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((value & 0x800) > 0)
            {
                this.Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                this.Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }
            /////status - di
            CreateAndRegisterVariables(37);//Status - Digital inputs
            this.mDriver.UpdateItem(this.mStatusItem);
            // The single-variable registration is read through mStatus, not m100Variables.
            value = ((CommunicationVariable)mStatus).GetInt64(0, out radfds);
            // The input levels are written into the LatchState combo boxes' Text, which the latch
            // read below may overwrite.
            if ((value & 0x1) == 0)
            {
                //	Log(0) = Digital input has value log.0. (DI1 logical level).
                this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            };
            if ((value & 0x1) > 0)
            {
                //	Log(1) = Digital input has value log.1. (DI1 logical level).
                this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            };
            if ((value & 0x2) == 0)
            {
                //	Log(0) = Digital input has value log.0. (DI2 logical level).
                this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            };
            if ((value & 0x2) > 0)
            {
                //	Log(1) = Digital input has value log.1. (DI2 logical level).
                this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            };
            ///latch state - di
            CreateAndRegisterVariables(30);//Status - Digital inputs Latch state
            this.mDriver.UpdateItem(this.mStatusItem);
            value = ((CommunicationVariable)mStatus).GetInt64(0, out radfds);
            // The latch read runs after the level read, so a clear latch bit replaces the
            // "Log(..)" text with "Disabled". For example, DI1 at level 1 with latch bit 0 ends up
            // showing "Disabled", with its Clear button turned off.
            if ((value & 0x1) == 0)
            {
                //	Log(0) = Digital input in disabled status. (DI1 logical level).
                this.Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                this.Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                this.Bt_Digital_LatchDI1Clear.Enabled = true;
            };
            if ((value & 0x2) == 0)
            {
                //	Log(0) = Digital input in disabled status. (DI2 logical level).
                this.Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                this.Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                this.Bt_Digital_LatchDI2Clear.Enabled = true;
            };
        }
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes radfds;
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out radfds);
            // Only the first word's quality is checked. On Bad, a message box is shown and the
            // method returns before any control changes, so the tab keeps its previous values. The
            // later reads overwrite radfds without checking it.
            if ((radfds.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            if ((value & 0x1) > 0)
            {
                this.Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((value & 0x2) > 0)
            {
                this.Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }
            if ((value & 0x4) > 0)
            {
                this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }
            if ((value & 0x8) > 0)
            {
                this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }
            // The fan stage count comes from bits 0x10 and 0x20: both clear gives 3 stages, 0x10
            // gives 2, and 0x20 gives 1. If both bits are set, both of the later assignments run,
            // and the 1-stage one runs last.
            if ((value & 0x30) == 0)
            {
                this.Rb_ControllerSettings_NumberFanStage_3.Checked = true;
            }
            if ((value & 0x10) > 0)
            {
                this.Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            }
            if ((value & 0x20) > 0)
            {
                this.Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            }
            if ((value & 0x40) > 0)
            {
                this.Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            if ((value & 0x80) > 0)
            {
                this.Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }
            /////P-band
            value = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out radfds);
            // The P-band is stored in tenths, so a raw 215 is shown as 21.5.
            double num = Convert.ToDouble(value) / 10;
            this.Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", num);
            ///////I constant
            value = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out radfds);
            this.Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", value);

            value = ((CommunicationVariable)m100Variables[3]).GetInt64(0, out radfds);
            if ((value & 0x1) > 0)
            {
                this.Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }
            // Enabling slave mode disables the slave-count box, and disabling slave mode enables
            // it.
            if ((value & 0x2) > 0)
            {
                this.Rb_ControllerSettings_Slave_Enable.Checked = true;
                this.Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                this.Rb_ControllerSettings_Slave_Disable.Checked = true;
                this.Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
            if ((value & 0x4) > 0)
            {
                this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }
            if ((value & 0x8) > 0)
            {
                this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }
            if ((value & 0x10) > 0)
            {
                this.Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                this.Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            if ((value & 0x40) > 0)
            {
                this.Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else
            {
                this.Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }
            if ((value & 0x80) > 0)
            {
                this.Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                this.Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }
            // The high byte of word 3 is the slave count. For example, 0x0580 shows 5, and the
            // same word's 0x80 bit also selects the 4-pipe option.
            this.Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((value & 0xFF00) >> 8);

            // This replaces the four-word block, so from here on indexes 0 to 7 refer to words of
            // block 36.
            CreateAndRegisterVariables100(36, 8);
            this.mDriver.UpdateItem(this.mStatusItem);
            value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out radfds);
            // The cast to Int16 keeps the sign of the 16-bit correction. For example, 0xFFCE
            // becomes -50 and is shown as "-0.50".
            long window = (Int16)value;
            double vysl = Convert.ToDouble(window) / 100;
            this.Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", vysl);
            value = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out radfds);
            // Only the high byte is shown as the presence-off delay. For example, 0x0A00 gives 10;
            // the low byte is ignored.
            this.Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((value & 0xFF00) >> 8);
            value = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out radfds);
            window = (value);
            // In word 2, the low byte is the temperature step in hundredths and the high byte is
            // the schedule step. For example, 0x0F32 shows 0.50 and 15.
            vysl = Convert.ToDouble(window & 0xFF) / 100;
            this.Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", vysl);
            window = (value);
            vysl = Convert.ToDouble((window & 0xFF00) >> 8);
            this.Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", vysl);
            // Word 4 holds display flags in bits 0x1 to 0x4 and the fan start delay in its high
            // byte.
            value = ((CommunicationVariable)m100Variables[4]).GetInt64(0, out radfds);
            // All three boxes are cleared first, so after the checks below only the boxes whose
            // bits are set end up checked.
            this.Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            this.Chb_ControllerSettings_ShowMode_Time.Checked = false;
            if ((value & 0x1) > 0)
            {
                this.Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((value & 0x2) > 0)
            {
                this.Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((value & 0x4) > 0)
            {
                this.Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            window = (value);
            // The high byte is multiplied by 10, so 0x0300 shows a fan start delay of 30.
            vysl = Convert.ToDouble((window & 0xFF00) >> 8) * 10;
            this.Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", vysl);
            value = ((CommunicationVariable)m100Variables[5]).GetInt64(0, out radfds);
            window = (value);
            // The low byte is in tenths and formatted with one decimal, so 25 shows as 2.5.
            vysl = Convert.ToDouble(window & 0xFF) / 10;
            this.Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", vysl);
            window = (value);
            // The high byte of word 5 is shown unscaled. For example, 0x3C19 shows a show time of
            // 2.5 and an edit return time of 60.
            vysl = Convert.ToDouble((window & 0xFF00) >> 8);
            this.Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", vysl);
            value = ((CommunicationVariable)m100Variables[6]).GetInt64(0, out radfds);
            // A low byte of 0, 1 or 2 selects None, Presence or Fan. Any other value leaves the
            // quick-edit radio buttons as they were.
            if ((value & 0xFF) == 0)
            {
                this.Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }
            if ((value & 0xFF) == 1)
            {
                this.Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }
            if ((value & 0xFF) == 2)
            {
                this.Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }
            value = ((CommunicationVariable)m100Variables[7]).GetInt64(0, out radfds);
            window = (value);
            // Both bytes of word 7 are in tenths. For example, 0x1E0A shows a long push of 1.0 and
            // a super long push of 3.0.
            vysl = Convert.ToDouble(window & 0xFF) / 10;
            this.Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", vysl);
            window = (value);
            vysl = Convert.ToDouble((window & 0xFF00) >> 8) / 10;
            this.Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", vysl);
        }
        /// <summary>
        /// The selected index decides which readers run. Most branches set allowwrite false before
        /// the reads and true afterwards, whatever its earlier value. Index 2 calls temperature
        /// without touching allowwrite. Indexes 7 and 8 both call regulatorsett. Any other index
        /// does nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each of the three readers registers its own block before reading, so none of them
            // depends on a value read by another.
            if (this.tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }
            if (this.tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }

            if (this.tabControl1.SelectedIndex == 2)
            {
                temperature();
            }
            if (this.tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            if (this.tabControl1.SelectedIndex == 4)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (this.tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }
            if (this.tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (this.tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            if (this.tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
        }
        /// <summary>
        /// Sub tab 0 refreshes the allowed-mode check boxes, and sub tab 1 refreshes the set-mode
        /// controls.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (this.tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }
        /// <summary>
        /// Both sub tabs refresh through fanmode.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl3.SelectedIndex == 0)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (this.tabControl3.SelectedIndex == 1)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
        }
        /// <summary>
        /// Sends four packed words: minute/second to 48, day-of-week/hour to 49, month/day to 50,
        /// and two-digit year to 51. The values come either from the PC clock or from the entry
        /// boxes. Each word is preceded by a write of bit 0x1 at target 2 and followed by a pause.
        /// </summary>
        private void TimeSynchronize()
        {

            // The button and timer are turned off and the form is repainted before the thread
            // blocks in the Sleep calls. The finally block turns both back on, even after an
            // exception.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // Maps the day name to den: Monday is 1 through Sunday is 7. den is a field that
                // each matching branch assigns.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                { den = 1; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                { den = 2; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                { den = 3; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                { den = 4; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                { den = 5; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                { den = 6; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                { den = 7; }
                // Minute and second are packed as BCD digits, one second ahead. For 12:34 this
                // gives 0x1235: minute tens in bits 12-15, minute ones in
                // 8-11, second tens in 4-7, second ones in 0-3.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long vsetko = (((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10));

                // This same pair is used for every word: SetMaskValue(0x1, 0x1, 2) first, then the
                // full 16-bit word at its target.
                SetMaskValue(0x1, 0x1, 2);
                SetMaskValue(0xffff, vsetko, 48);
                System.Threading.Thread.Sleep(300);
                // The day goes in bits 8 and up, and the hour goes in the low byte as BCD. For
                // example, Wednesday at 14 o'clock gives 0x0314. The hour is read from
                // DateTime.Now again, not from ahead.
                vsetko = (den << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10);

                SetMaskValue(0x1, 0x1, 2);
                SetMaskValue(0xffff, vsetko, 49);
                System.Threading.Thread.Sleep(300);

                // The year is read from the PC clock when PC time is chosen. Only the
                // last two digits are sent, as BCD: 2024 gives 0x24.
                vsetko = ((((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10));

                SetMaskValue(0x1, 0x1, 2);
                SetMaskValue(0xffff, vsetko, 51);
                System.Threading.Thread.Sleep(300);

                // Month and day are packed as four BCD digits. For example, 11 March gives 0x0311.
                // In this branch the year word (51) is sent before this one (50).
                vsetko = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(0x1, 0x1, 2);
                SetMaskValue(0xffff, vsetko, 50);
                System.Threading.Thread.Sleep(300);

            }
            else
            {
                // Same BCD packing and added second as the PC branch, taken from the text boxes.
                // Convert.ToInt16 throws on empty or non-numeric text.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalizes the added second. For example, 34 minutes 59 seconds becomes
                // 35:00, giving 0x3500. An entry of 59:59 rolls over into an hour, so Minutes and
                // Seconds are 0 and the word is 0x0000.
                long vsetko = (((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10));

                SetMaskValue(0x1, 0x1, 2);
                SetMaskValue(0xffff, vsetko, 48);
                System.Threading.Thread.Sleep(300);

                // If the combo text matches none of the names, den keeps whatever value it held
                // before.
                if (CbSynchronizeDay.Text == "Monday")
                { den = 1; }
                else if (CbSynchronizeDay.Text == "Tuesday")
                { den = 2; }
                else if (CbSynchronizeDay.Text == "Wednesday")
                { den = 3; }
                else if (CbSynchronizeDay.Text == "Thursday")
                { den = 4; }
                else if (CbSynchronizeDay.Text == "Friday")
                { den = 5; }
                else if (CbSynchronizeDay.Text == "Saturday")
                { den = 6; }
                else if (CbSynchronizeDay.Text == "Sunday")
                { den = 7; }

                // The day goes above the BCD hour, so Friday with hour "9" gives 0x0509.
                vsetko = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));

                SetMaskValue(0x1, 0x1, 2);
                SetMaskValue(0xffff, vsetko, 49);
                // This branch pauses 500 ms after each of the last three words, and sends them in
                // the order 49, 50, 51.
                System.Threading.Thread.Sleep(500);


                // The month and day text are packed as BCD, so "12" and "5" give 0x1205.
                vsetko = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);

                SetMaskValue(0x1, 0x1, 2);
                SetMaskValue(0xffff, vsetko, 50);
                System.Threading.Thread.Sleep(500);
                vsetko = ((((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10));

                SetMaskValue(0x1, 0x1, 2);
                SetMaskValue(0xffff, vsetko, 51);
                System.Threading.Thread.Sleep(500);

            }
            }
            catch (FormatException)
            {
                // FormatException covers non-numeric or empty text, and OverflowException covers
                // numbers outside the Int16 range. Both show the same message. The remaining words
                // are not sent, but any words already written stay written.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
        #endregion
        #endregion
    }
}
