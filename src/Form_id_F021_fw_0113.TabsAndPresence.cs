/*
 * Loads controller settings from the device into the form's controls when a tab is selected, sends
 * the PC clock or an entered time to the device, sorts pairs in the SCHEDULE array, and writes
 * mode choices back when boxes and buttons change. Each loader registers device registers, calls
 * mDriver.UpdateItem(mStatusItem), then reads values with GetInt64 and unpacks bit flags, bytes
 * and scaled numbers into the controls. CreateAndRegisterVariables100 registers a block of
 * registers and CreateAndRegisterVariables registers a single one. The shared allowwrite flag
 * links reading and writing: tab handlers clear it while a loader fills the controls and set it
 * again afterwards. Change handlers call SetMaskValue only while it is true. TimeSynchronize runs
 * its writes on the UI thread with Thread.Sleep pauses, and restores the button and ReadingTimer
 * in its finally block.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0113 : Form
    {
        //************************************************ Tabpage Controller settings ********************************************


        /// <summary>
        /// tabpage regulátor cteni hodnot.
        /// </summary>
        private void regulatorsett()
        {
            // The index into m100Variables is the offset from the first register given here, so
            // after this call indexes 0 to 3 are read as registers 25 to 28.
            CreateAndRegisterVariables100(25, 4);  //registr 25
            // The update must come before the GetInt64 reads below, which read the values it
            // brings in.
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            // Register 25 is a flag word, and each tested bit picks one radio button of a pair.
            // For example, 0x0043 has bits 0x0001, 0x0002 and 0x0040 set. It selects Residential,
            // Absolute and ValveExercise On, with both fan-stop options Disable and polarity NC.
            long SCHEDULE = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            // This is the only quality test in the method and it looks only at the first read. A
            // Bad flag shows a message and returns before any control is changed.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            //ctenirezimu cinnosti

            if ((SCHEDULE & 0x0001) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true; //Residential 1 Hotel 0
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; //Residential 1 Hotel 0
            }

            if ((SCHEDULE & 0x0002) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true; //relativni (0) absolutni (1) v x1E header ovlivnuje korekci
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true; //relativni (0) absolutni (1) v x1E header ovlivnuje korekci
            }

            if ((SCHEDULE & 0x0004) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;//povoleni odpojeni ventilatoru pri topeni Enable
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true; //zakazani odpojeni ventilatoru pri topeni Disable
            }

            if ((SCHEDULE & 0x0008) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true; //povoleni odpojeni ventilatoru pri chlazeni Enable
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;//zakazani odpojeni ventilatoru pri chlazeni Disable
            }

            // Bits 0x0010 and 0x0020 of register 25 are not tested, so they change nothing on this
            // tab.
            if ((SCHEDULE & 0x0040) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;//pravidelne rozpohybovani ventilu On
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;//pravidelne rozpohybovani ventilu Off
            }

            if ((SCHEDULE & 0x0080) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;//ControllerSettings_ValvePolarity normal open AO1
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;//ControllerSettings_ValvePolarity normal close AO1
            }

            // Register 26 is held in tenths, so a raw 35 becomes 3.5 and is shown as "3.5".
            SCHEDULE = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            double ret4 = Convert.ToDouble(SCHEDULE) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", ret4);

            // Register 27 is shown as a whole number with no scaling.
            SCHEDULE = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", SCHEDULE);

            // Register 28 packs flags in its low byte and the slave count in its high byte. Bit
            // 0x0010 is not tested.
            SCHEDULE = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            if ((SCHEDULE & 0x0001) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true; //AutoResetFan enable
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;//AutoResetFan disable
            }

            // When the slave bit is set, the slave-count box is disabled, and when it is clear the
            // box is enabled. The count is still written into the box either way.
            if ((SCHEDULE & 0x0002) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;//povoleni slave
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;//zakazani slave
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            if ((SCHEDULE & 0x0004) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;//povoleni alarmove funkce DigitalInputs2
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;//zakazani alarmove funkce DigitalInputs2
            }

            if ((SCHEDULE & 0x0008) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;//povoleni resetu teplotni korekce Enable
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;//zakazani resetu teplotni korekce Disable
            }

            if ((SCHEDULE & 0x0020) > 0)
            {
                Rb_ControllerSettings_ValvePolarityDO2_NO.Checked = true;//Regulation_ValveDO2Polarity_NO normal open DO2
            }
            else
            {
                Rb_ControllerSettings_ValvePolarityDO2_NC.Checked = true;//Regulation_ValveDO2Polarity_NC normal close DO2
            }

            if ((SCHEDULE & 0x0040) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;//ControllerSettings_LogPhyInputLevel level input Physical
            }
            else
            {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;//ControllerSettings_LogPhyInputLevel level inputs Logical
            }

            if ((SCHEDULE & 0x0080) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;//FancoilType_4pipe
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;//FancoilType_2pipe
            }

            // The mask keeps the high byte and the shift moves it down, so 0x0305 shows "3"
            // slaves, whatever flags are in the low byte.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((UInt16)(SCHEDULE & 0xFF00) >> 8);

            // strana 25 registr 36
            CreateAndRegisterVariables100(36, 8);
            // From here indexes 0 to 7 are read as registers 36 to 43, as the reg36 to reg43 names
            // and the "reg 40" note show.
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            // The cast keeps the low 16 bits as a signed value, so temperature corrections can be
            // negative. For example, 0xFF9C becomes -100 and is shown as "-1.00".
            Int16 reg36 = (Int16)(SCHEDULE);
            double rett36 = Convert.ToDouble(reg36) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", rett36);

            SCHEDULE = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            // Only the high byte of register 37 is used, so 0x0A00 shows "10" and the low byte is
            // ignored.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((UInt16)(SCHEDULE & 0xFF00) >> 8);

            SCHEDULE = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            UInt16 reg38 = (UInt16)(SCHEDULE);
            // Only the low byte of register 38 is used, in hundredths, so 0x0032 (50) is shown as
            // "0.50".
            double rettt38 = Convert.ToDouble(reg38 & 0x00FF) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", rettt38);

            SCHEDULE = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            // Register 39 feeds two boxes. The whole word, read as signed hundredths, goes to
            // TbFanMinimum, and its high byte alone goes to the time-schedule step. For example,
            // 0x0A14 gives "25.80" and "10".
            Int16 reg39 = (Int16)(SCHEDULE);
            double rettt39 = Convert.ToDouble(reg39) / 100;
            TbFanMinimum.Text = String.Format("{0:F2}", rettt39);

            UInt16 reg39a = (UInt16)(SCHEDULE);
            double rettt39a = Convert.ToDouble((UInt16)(reg39a & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", rettt39a);

            //reg 40
            SCHEDULE = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            // These five boxes are unticked first, so a cleared bit leaves them unchecked.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_RH.Checked = false;
            if ((SCHEDULE & 0x0001) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if ((SCHEDULE & 0x0002) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if ((SCHEDULE & 0x0004) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            if ((SCHEDULE & 0x0008) > 0)
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }

            if ((SCHEDULE & 0x0010) > 0)
            {
                Chb_ControllerSettings_ShowMode_RH.Checked = true;
            }

            // The high byte of register 40 is multiplied by ten, so a high byte of 3 shows a fan
            // start delay of "30".
            UInt16 reg40 = (UInt16)((SCHEDULE & 0xFF00) >> 8);
            double rettt40 = Convert.ToDouble(reg40) * 10;
            Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", rettt40);

            SCHEDULE = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            UInt16 reg41 = (UInt16)(SCHEDULE);
            // The low byte is divided by ten and formatted with F1, so 25 is shown as 2.5.
            double rettt41 = Convert.ToDouble(reg41 & 0x00FF) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", rettt41);

            // The high byte of register 41 is shown unscaled, so 0x1E19 gives a show time of "2.5"
            // and an edit return time of "30".
            UInt16 reg41a = (UInt16)(SCHEDULE);
            double rettt41a = Convert.ToDouble((UInt16)(reg41a & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", rettt41a);

            // Only low-byte values 0, 1 and 2 select a quick-edit radio button. Any other value
            // leaves the three buttons as they were.
            SCHEDULE = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            //ControllerSettings_QuickEditMode
            if ((SCHEDULE & 0x00FF) == 0)
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }

            if ((SCHEDULE & 0x00FF) == 1)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }

            if ((SCHEDULE & 0x00FF) == 2)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }

            // Index 6 is read again, which is the same register 42, and here only its high byte is
            // used for the change-over period.
            SCHEDULE = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            UInt16 reg42 = (UInt16)((SCHEDULE & 0xFF00) >> 8);
            double rettt42 = Convert.ToDouble(reg42);
            Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", rettt42);

            SCHEDULE = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            UInt16 reg43 = (UInt16)(SCHEDULE);
            // Both bytes of register 43 are in tenths, so 0x1E0F gives a long push of "1.5" and a
            // super-long push of "3.0".
            double rettt43 = Convert.ToDouble(reg43 & 0x00FF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", rettt43);

            // After the mask and shift the value is 0 to 255, so the Int16 cast never makes it
            // negative.
            Int16 reg43a = (Int16)((UInt16)(SCHEDULE & 0xFF00) >> 8);
            double rettt43a = Convert.ToDouble(reg43a) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", rettt43a);



            //stranka 26 registr 147
            CreateAndRegisterVariables100(147, 1);
            // Register 147 is registered as a one-value block, so its value is again read from
            // index 0.
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            // The boxes are assigned directly from the bits, so a cleared bit unticks its box
            // without needing a reset beforehand.
            Chb_ControllerSettings_Regulation_SplitAO1.Checked = (SCHEDULE & 0x0001) > 0;
            Chb_ControllerSettings_Regulation_SplitAO2.Checked = (SCHEDULE & 0x0002) > 0;
            Chb_ControllerSettings_Regulation_ExternalTemp.Checked = (SCHEDULE & 0x0004) > 0;            
        }

        /// <summary>
        /// Cteni hodnot RelativeHumidity
        /// </summary>
        private void RHsett()
        {
            //cteni strany 71 pro regulator FCC moguci pro nase

            //OperationMode_RelativeHumidity_Correction 141 
            CreateAndRegisterVariables100(141, 1);  //sensor calibration 21
            // Register 141 is the only value read here, and it goes to index 0.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The Int16 cast makes the correction signed, and it is held in hundredths. For
            // example, 0xFFCE becomes -50 and is shown as "-0.50".
            long SCHEDULE = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            double ret21 = Convert.ToDouble(SCHEDULE) / 100;
            TbRHCorr.Text = String.Format("{0:F2}", ret21);
        }

        /// <summary>
        /// readBacklight, readRelativehumidity
        /// </summary>
        private void readBacklight()
        {
            // The backlight registers are read one at a time through the single-value path. Each
            // value is taken from mStatus rather than from m100Variables.
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);

            // Register 142 holds four flags, and each one sets a combo box to index 1 when set and
            // to index 0 when clear.
            long SCHEDULE = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);


            if ((SCHEDULE & 0x0001) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }

            if ((SCHEDULE & 0x0002) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((SCHEDULE & 0x0004) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }

            if ((SCHEDULE & 0x0008) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            // Registers 143 to 145 each hold two byte-sized values. The low byte is taken with a
            // mask and the high byte with a mask and an 8-bit shift.
            CreateAndRegisterVariables(143);  
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            // For example, 0x1464 gives an LCD high intensity of "100" from the low byte and a low
            // intensity of "20" from the high byte.
            double ret1 = Convert.ToDouble(SCHEDULE & 0x00FF);
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", ret1);

            double ret2 = Convert.ToDouble((SCHEDULE & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", ret2);

            // Register 144 uses the same layout as 143, but for the knob intensities.
            CreateAndRegisterVariables(144);  
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            double ret3 = Convert.ToDouble(SCHEDULE & 0x00FF);
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", ret3);

            double ret4 = Convert.ToDouble((SCHEDULE & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", ret4);

            // In register 145 the low byte is the LCD afterglow and the high byte is the knob
            // afterglow.
            CreateAndRegisterVariables(145);  
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Default, out attributes, ValueTransformation.None);
            double ret5 = Convert.ToDouble(SCHEDULE & 0x00FF);
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", ret5);

            double ret6 = Convert.ToDouble((SCHEDULE & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", ret6);
            // This line is reached only when every read above succeeds, because an exception
            // leaves allowwrite as the caller set it.
            allowwrite = true;
        }

        /// <summary>
        /// Nacitani tabpage Temperature settings .
        /// Nacitani tabpage Input Settings .
        /// Nacitani tabpage Output settings .
        /// Nacitani tabpage Serial Port settings .
        /// Nacitani tabpage Fan mode settings.
        /// Nacitani tabpage RelativeHumidity.
        /// nacitani tabpage Backlight .
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //tabpage                                                                              strana
            if (tabControl1.SelectedIndex == 0) //Temperature Presence mode                             43    
            {
                // Setting Checked from code raises CheckedChanged. Clearing the flag first stops
                // the handlers below from writing back the values that were just read.
                allowwrite = false;
                // The three loaders run in this order with writes suppressed for all of them, and
                // allowwrite is set back to true only after the last one.
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }

            // Each index is tested with its own if, and only the branch for the selected tab page
            // runs.
            if (tabControl1.SelectedIndex == 1) //Operations modes - Operation modes                     30    
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 2) //Input settings - Temperature settings                  41  
            {
                temperature();
            }

            if (tabControl1.SelectedIndex == 3) //Input settings - Inputs                                61    
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 4) //Output settings - outputs setting                     80  
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 5) //Serial port settings                                  51  
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 6) //Fan mode                                              42    
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }

            // Indexes 7 and 8 both load through regulatorsett, so both pages show the same
            // registers 25 to 43 and 147.
            if (tabControl1.SelectedIndex == 7) //Controller settings                                   25    
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 8) //Regulation settings - regulator settings             25    
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

            // Only the humidity correction in register 141 is loaded for this page.
            if (tabControl1.SelectedIndex == 9) //Others settings  - RelativeHumidity                   71    
            {
                allowwrite = false;
                RHsett();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 10) //backlight settings                                  72    
            {
                // allowwrite is cleared while the backlight tab is loaded. readBacklight sets it to
                // true at its end.
                allowwrite = false;
                readBacklight();
            }
        }

        //tab Operations modes - Operation modes

        /// <summary>
        /// Nacitani tab page Operation modes - Presence mode
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The inner tab control reloads only the part for its own page, using the same
            // allowwrite guard as the outer tabs.
            if (tabControl2.SelectedIndex == 0) //Presence mode
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }

            if (tabControl2.SelectedIndex == 1) //Operations mode
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Nacitani tab page Operation modes - Fan mode
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both pages of this tab control call fanmode.
            if (tabControl3.SelectedIndex == 0) //fan mode
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }

            if (tabControl3.SelectedIndex == 1) //Quick Edit Mode
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
        }

        //*******************************************************************************************************************

        /// <summary>
        /// Nacitani page Time/Date.
        /// </summary>
        private void TimeSynchronize()
        {
            // The button and ReadingTimer are switched off for the whole sequence and are switched
            // back on in the finally block.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints the form at once, so the disabled button is visible before the
            // sleeps below block the UI thread.
            this.Refresh();
            try
            {

            if (ChbSynchronizePCTime.Checked)
            {
                // The enum name of DayOfWeek does not depend on culture, so the English names
                // match. The device numbering runs from Monday as 1 to Sunday as 7, unlike
                // DayOfWeek, where Sunday is 0.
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

                // Minutes and seconds are packed as BCD digits: minute tens, minute units, second
                // tens, second units, one second ahead. For example, 37:25
                // gives 0x3726.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                Int64 ty1 = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                // Each value write is preceded by the same SetMaskValue(1, 1, 2) call and followed
                // by a pause.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, ty1, 48);
                Thread.Sleep(300);
                // The day number goes in the high byte and the BCD hour in the low byte. For
                // example, Wednesday at 14 h gives (3 << 8) + 0x14 = 0x0314.
                Int64 ty2 = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, ty2, 49);
                Thread.Sleep(300);
                // The year is taken from the PC clock in the PC-time branch. It is
                // stored as two BCD digits of year minus 2000, so 2024 gives 0x24.
                Int64 ty3 = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, ty3, 51);
                Thread.Sleep(300);
                // The month and day of month are packed as four BCD digits, so 12 March gives
                // 0x0312.
                Int64 ty4 = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + ((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, ty4, 50);
                Thread.Sleep(300);
            }
            else
            {
                // This uses the same BCD layout and added second as the PC branch,
                // built from the text boxes. Any non-numeric box throws before the remaining
                // writes.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan carries overflowing seconds into minutes, so 37 minutes and 59 seconds
                // plus one second becomes 38:00 and packs as 0x3800.
                Int64 ty1 = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, ty1, 48);
                Thread.Sleep(300);
                // If the day text matches none of the seven names, den keeps whatever value it
                // held before.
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

                // The hour is rebuilt as two BCD digits below the day number, as in the PC branch.
                // For example, Friday and "9" give 0x0509.
                ty1 = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, ty1, 49);
                // In this branch the writes after the first pause for 500 ms each.
                Thread.Sleep(500);
                // The month and day boxes use the same four-digit BCD layout as ty4 above.
                ty1 = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, ty1, 50);
                Thread.Sleep(500);
                // The year box is stored as two BCD digits of year minus 2000, so "2031" gives
                // 0x31.
                ty1 = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, ty1, 51);
                Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // This message is shown for text that is not a number.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Convert.ToInt16 throws OverflowException for numbers outside the Int16 range,
                // such as "40000", and the same message is shown.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // These are re-enabled also when a conversion or write above throws.
                BtSynchronize.Enabled = true;
                // The timer is set to enabled here whatever its state was before the method
                // started.
                ReadingTimer.Enabled = true;
            }
        }

        //*************************************************** Sort Program ***************************************************

        /// <summary>
        /// Setrideni casovych programu.
        /// </summary>
        private void sortprogram()
        {
            // The field SCHEDULE array is sorted here, not a local. The extra i1++ makes the outer
            // loop run five passes (i1 = 1, 3, 5, 7, 9), which is enough for a bubble sort of six
            // items.
            for (int i1 = 1; i1 < 11; i1++)
            {
                // The extra i++ steps by two, so i takes the values 54, 56, 58, 60 and 62. It
                // compares neighbouring pairs across indexes 54 to 65, six pairs in all.
                for (int i = 54; i < 64; i++)
                {
                    // The comparison is strict, so pairs with equal first values keep their order.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // The whole pair moves together, with the first and second elements
                        // swapped at once. For example, (800, a) at 54 and (600, b) at 56 become
                        // (600, b) and (800, a).
                        Int64 s1 = SCHEDULE[i + 2];
                        Int64 s2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = s1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = s2;
                    }
                    i++;
                }
                i1++;
            }

            // The same five-pass pair sort is applied to indexes 66 to 77.
            for (int i1 = 1; i1 < 11; i1++)
            {
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 s1 = SCHEDULE[i + 2];
                        Int64 s2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = s1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = s2;
                    }
                    i++;
                }
                i1++;
            }

            // The same sort is applied to indexes 78 to 89.
            for (int i1 = 1; i1 < 11; i1++)
            {
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 s1 = SCHEDULE[i + 2];
                        Int64 s2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = s1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = s2;
                    }
                    i++;
                }
                i1++;
            }

            // The same sort is applied to indexes 90 to 101.
            for (int i1 = 1; i1 < 11; i1++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 s1 = SCHEDULE[i + 2];
                        Int64 s2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = s1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = s2;
                    }
                    i++;
                }
                i1++;
            }

            // The same sort is applied to indexes 102 to 113.
            for (int i1 = 1; i1 < 11; i1++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 s1 = SCHEDULE[i + 2];
                        Int64 s2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = s1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = s2;
                    }
                    i++;
                }
                i1++;
            }

            // The same sort is applied to indexes 114 to 125.
            for (int i1 = 1; i1 < 11; i1++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 s1 = SCHEDULE[i + 2];
                        Int64 s2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = s1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = s2;
                    }
                    i++;
                }
                i1++;
            }

            // This seventh and last block covers indexes 126 to 137, so the array must have at
            // least 138 elements.
            for (int i1 = 1; i1 < 11; i1++)
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 s1 = SCHEDULE[i + 2];
                        Int64 s2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = s1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = s2;
                    }
                    i++;
                }
                i1++;
            }
        }

        //tab Operations modes -presence mode*******************************************************************************
        ///<summary>
        ///presence mode checkbox allowed
        ///</summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // Writes go out only when the user changes the box. While a loader fills the controls,
            // allowwrite is false and nothing is written.
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
                {
                    // Each allowed-mode handler passes its bit as the first argument, and as the
                    // second either the same bit (ticked) or 0x0000 (unticked), with 45 as the
                    // third.
                    SetMaskValue(0x0001, 0x0001, 45);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Precomfort uses bit 0x0002 of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, 45);

                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Economy uses bit 0x0004 of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 45);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Day uses the same bit 0x0001 and register 45 as Comfort.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true)
                {
                    SetMaskValue(0x0001, 0x0001, 45);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 45);
                }
            }
        }

        /// <summary>
        /// Night uses the same bit 0x0002 as Precomfort.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, 45);

                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 45);
                }
            }

        }

        /// <summary>
        /// Depression uses the same bit 0x0004 as Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 45);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 45);
                }
            }

        }

        /// <summary>
        /// Auto uses bit 0x0008 of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue(0x0008, 0x0008, 45);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 45);
                }
            }
        }


        /// <summary>
        /// Party uses bit 0x0010 of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true)
                {
                    SetMaskValue(0x0010, 0x0010, 45);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 45);
                }
            }
        }

        ////setmode checbox Modes_PresenceDayNight, Modes_PresenceDepressionAuto,Modes_PresenceSwitchModes
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {

            // A radio button being deselected also raises CheckedChanged. Testing Checked means
            // only the newly selected button writes register 22.
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                {
                    // The value is 0x8000 plus the mode's bit from register 45, so Comfort writes
                    // 0x8001.
                    SetMaskValue(0xFFFF, 0x8001, 22); //comfort

                }
            }
        }

        /// <summary>
        /// Precomfort writes 0x8002.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22); //precomfort

                }
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22); //economy
                }
            }
        }

        /// <summary>
        /// Day writes the same value, 0x8001, as Comfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22); //day

                }
            }
        }

        /// <summary>
        /// Night writes the same value, 0x8002, as Precomfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22); //night

                }
            }
        }

        /// <summary>
        /// Depression writes 0x8004.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22); //depression

                }
            }
        }

        /// <summary>
        /// Auto writes 0x8008, matching bit 0x0008 of register 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22); //auto

                }
            }
        }

        /// <summary>
        /// Party writes 0x8010, matching bit 0x0010 of register 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22); //party
                }
            }
        }


        /// allow devices chbox Modes_TemperatureCorrection 44
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            // This handler uses the same allowwrite guard and bit pattern as the handlers above,
            // but on bit 0x0001 of register 44.
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked == true)
                {
                    SetMaskValue(0x0001, 0x0001, 44);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 44);
                }
            }
        }
    }
}
