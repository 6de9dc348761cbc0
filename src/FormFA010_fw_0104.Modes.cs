/*
 * Loads the controller-settings registers into the form, reloads a tab's controls when the user
 * switches tabs, writes the device clock, sorts schedule entries, and sends single checkbox and
 * radio-button changes back as masked register writes. Reading follows one order each time:
 * CreateAndRegisterVariables100 picks a block of registers, mDriver.UpdateItem refreshes it, and
 * the values are then taken from m100Variables. The allowwrite field is shared by the two
 * directions. Loaders run with it false, so the CheckedChanged handlers, which only write while it
 * is true, do not send back values that were just read. Register numbers are given relative to
 * FA_MB_OFFSET, except register 2, which the clock writes use without the offset.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormFA010_fw_0104 : Form
    {

        /// <summary>
        /// Fills the controller-settings tab from two register blocks: four registers from 25 and
        /// eight from 36. Most registers pack several fields. Single bits pick between a pair of
        /// radio buttons, and whole bytes hold numbers that are scaled by 10 or 100 before display.
        /// </summary>
        private void regulatorsett()
        {
            //1 Controller Settings
            CreateAndRegisterVariables100(25 + FA_MB_OFFSET, 4);
            // The values read below come from this update. Reading m100Variables before it would
            // return whatever the variables held before the refresh.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            Int64 uzit = m100Variables[0].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);
            // Only the first value of the first block is quality-checked. On bad quality the
            // method shows a message and returns before any control changes, so neither block is
            // displayed.
            if ((valueAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // In register 25, each bit from 0x0001 to 0x0008 and the bits 0x0040 and 0x0080 choose
            // which of two radio buttons is set. For example, a value of 0x0005 selects
            // Residential, Relative, heating fan stop enabled and cooling fan stop disabled.
            if ((uzit & 0x0001) > 0) Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            if ((uzit & 0x0002) > 0) Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            else Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            if ((uzit & 0x0004) > 0) Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            else Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            if ((uzit & 0x0008) > 0) Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            else Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            // Fan stages use two bits. If both are clear, 3 is set. If only 0x0010 is set, 2 is
            // set. If only 0x0020 is set, 1 is set. If both are set, both lines run and the
            // 1-stage button is set last.
            if (((uzit & 0x0010) == 0) && ((uzit & 0x0020) == 0)) Rb_ControllerSettings_NumberFanStage_3.Checked = true;
            if ((uzit & 0x0010) > 0) Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            if ((uzit & 0x0020) > 0) Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            if ((uzit & 0x0040) > 0) Rb_ControllerSettings_ValveExercise_On.Checked = true;
            else Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            if ((uzit & 0x0080) > 0) Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            else Rb_ControllerSettings_ValvePolarity_NC.Checked = true;

            uzit = m100Variables[1].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);
            
            // The P-band is stored in tenths, so a raw 25 is shown as "2.5".
            double procesni_promenna = (double) uzit;

            procesni_promenna /= 10;
            Tb_ControllerSettings_PBand.Text = "" + string.Format("{0:F1}", procesni_promenna);
            uzit = m100Variables[2].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);

            // The integral constant is shown as the raw integer with no scaling.
            Tb_ControllerSettings_Iconst.Text = "" + string.Format("{0:F0}", uzit);
            uzit = m100Variables[3].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);
            // In the fourth register of this block, the bits 0x0001, 0x0002, 0x0004, 0x0008,
            // 0x0010, 0x0040 and 0x0080 are flags. Bit 0x0020 is not read here. The high byte
            // holds the slave count.
            if ((uzit & 0x0001) > 0) Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            else Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            // When slave mode is on, the slave-count box is disabled. When it is off, the box is
            // enabled.
            if ((uzit & 0x0002) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
            if ((uzit & 0x0004) > 0) Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            else Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            if ((uzit & 0x0008) > 0) Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            else Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            if ((uzit & 0x0010) > 0) Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            else Rb_ControllerSettings_RegulationType_PI.Checked = true;
            if ((uzit & 0x0040) > 0) Rb_SettingsStates_InputLevel_Physical.Checked = true;
            else Rb_SettingsStates_InputLevel_Logical.Checked = true;
            if ((uzit & 0x0080) > 0) Rb_ControllerType_FancoilType_4pipe.Checked = true;
            else Rb_ControllerType_FancoilType_2pipe.Checked = true;
            // The high byte is shifted down to give the slave count. For example, 0x0302 shows
            // slave mode enabled and "3".
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((uzit & 0xFF00) >> 8);
            //2 Controller Settings
            CreateAndRegisterVariables100(36 + FA_MB_OFFSET, 8);
            // Second block: eight registers starting at 36. The quality of these values is not
            // checked again after this update.
            mDriver.UpdateItem(mStatusItem);
            uzit = m100Variables[0].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);

            // Casting through Int16 sign-extends the 16-bit raw value. For example, 0xFFCE (65486)
            // becomes -50 and is shown as "-0.50", not as 654.86.
            Int64 uzit_temp = (Int64)(Int16)uzit;
            procesni_promenna = (double)uzit_temp;

            
            procesni_promenna /= 100;
            Tb_ControllerSettings_TempSensorCorr.Text = "" + string.Format("{0:F2}", procesni_promenna);

            uzit = m100Variables[1].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);
            // Only the high byte is the presence-off delay. The low byte of this register is not
            // used here.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((uzit & 0xFF00) >> 8);

            uzit = m100Variables[2].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);

            // One register carries two fields. For example, 0x0A32 gives a low byte of 50, shown
            // as a temperature step of "0.50", and a high byte of 10, shown as a schedule step of
            // "10".
            procesni_promenna = Convert.ToDouble(uzit & 0x00FF);
            procesni_promenna /= 100;
            Tb_ControllerSettings_TemperatureStep.Text = "" + string.Format("{0:F2}", procesni_promenna);

            procesni_promenna = Convert.ToDouble((uzit & 0xFF00) >> 8);
           
            Tb_ControllerSettings_TimeSchedStep.Text = "" + string.Format("{0:F0}", procesni_promenna);

            // The humidity correction is signed like the temperature correction and shown in
            // hundredths. For example, 0xFFF6 is shown as "-0.10".
            uzit_temp = (Int64)(Int16)m100Variables[3].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);

           
            procesni_promenna = (double)uzit_temp;
            procesni_promenna /= 100.0;
            
            

            Tb_ControllerSettings_SetRhCorrection.Text = "" + string.Format("{0:F2}", procesni_promenna);
            uzit = m100Variables[4].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);
          // The four checkboxes are cleared first, so a clear bit leaves its box unchecked, since
          // the lines below can only set them.
          Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_Rh.Checked = false;



            if ((uzit & 0x0001) > 0) Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            if ((uzit & 0x0002) > 0) Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            if ((uzit & 0x0004) > 0) Chb_ControllerSettings_ShowMode_Time.Checked = true;
            // Bit 0x0008 is skipped. Bits 0x0001, 0x0002, 0x0004 and 0x0010 drive the four
            // display-mode boxes.
            if ((uzit & 0x0010) > 0) Chb_ControllerSettings_ShowMode_Rh.Checked = true;
       

            // The fan start delay is the high byte times 10. For example, a high byte of 3 is
            // shown as "30".
            procesni_promenna = Convert.ToDouble((uzit & 0xFF00) >> 8);
            
            procesni_promenna *= 10;
            Tb_ControllerSettings_FanStartDelay.Text = "" + string.Format("{0:F0}", procesni_promenna);



            uzit = m100Variables[5].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);
      
            // The low byte holds the show time in tenths and is displayed with one decimal. The
            // high byte is the edit return time, unscaled.
            procesni_promenna = Convert.ToDouble(uzit & 0x00FF);
           
            procesni_promenna /= 10;
            Tb_ControllerSettings_ShowTime.Text = "" + string.Format("{0:F1}", procesni_promenna);


            procesni_promenna = Convert.ToDouble((uzit & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = "" + string.Format("{0:F0}", procesni_promenna);


            uzit = m100Variables[6].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);
            // Only low-byte values 0, 1 and 2 select a quick-edit radio button. Any other value
            // leaves the buttons as they were before.
            if ((uzit & 0x00FF) == 0x0000) Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            if ((uzit & 0x00FF) == 0x0001) Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            if ((uzit & 0x00FF) == 0x0002) Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;


            uzit = m100Variables[7].GetInt64(ValueSelection.Value, out valueAttributes,
            ValueTransformation.Raw);
            // Both push times are in tenths. For example, 0x1E0F gives a long push of "1.5" from
            // the low byte and a super-long push of "3.0" from the high byte.
            procesni_promenna = Convert.ToDouble(uzit & 0x00FF);
           
            procesni_promenna /= 10;

            Tb_ControllerSettings_LongPushTime.Text = "" + string.Format("{0:F1}", procesni_promenna);
            
            procesni_promenna = Convert.ToDouble((uzit & 0xFF00) >> 8);
            procesni_promenna /= 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = "" + string.Format("{0:F1}", procesni_promenna);



        } 

        /// <summary>
        /// Reloads the controls of the tab that was just selected. Indices 0, 1 and 3 to 8 clear
        /// allowwrite around their loaders, so loading does not trigger writes from the change
        /// handlers. Indices above 8 do nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                // Tab 0 runs three loaders in turn, all while writes are blocked.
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
                // This is the only loader here that runs without allowwrite being cleared around
                // it.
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
                // Indices 7 and 8 both load the same controller-settings data.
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
        /// Reloads the sub-tab of the modes area that was just selected: index 0 loads the allowed
        /// modes and index 1 loads the set mode. Writes are blocked while either loads.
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
        /// Both sub-tabs of this control reload the fan mode, with writes blocked while it loads.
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
        /// Writes the device clock as BCD into four registers. Register 48 holds minutes and
        /// seconds, 49 holds the weekday and hour, 50 holds the month and day, and 51 holds the
        /// year. The values come from the PC clock or from the manual fields. Polling stops during
        /// the writes and resumes in finally.
        /// </summary>
        private void TimeSynchronize()
        {

            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Repaints the form so the disabled button shows before the Thread.Sleep pauses below
            // block the UI thread.
            this.Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
               

                // Maps the weekday to 1 for Monday through 7 for Sunday. It is stored in the den
                // field and goes into the high byte of register 49.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

                // Minutes go in the high byte and seconds in the low byte, one BCD digit per
                // nibble. The time is taken one second ahead, so 12:34 is written as 0x1235.
                DateTime next = DateTime.Now.AddSeconds(1);
                Int64 value = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
                // Each clock register write is preceded by writing bit 0x0001 of register 2 with
                // that same value. After each pair of writes the thread pauses for 300 ms.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, value, 48 + FA_MB_OFFSET);
                Thread.Sleep(300);
               

                // The weekday goes in the high byte and the BCD hour in the low byte. For example,
                // Wednesday at 14 h gives (3 << 8) + 0x14 = 0x0314. The hour is read from a fresh
                // DateTime.Now, not from next.
                value = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, value, 49 + FA_MB_OFFSET);
                Thread.Sleep(300);



                // The year is taken from the clock, stored as two BCD digits after 2000, so 2024
                // is written as 0x24.
                value = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, value, 51 + FA_MB_OFFSET);
                Thread.Sleep(300);


                // The BCD month goes in the high byte and the BCD day in the low byte. For
                // example, 12 March gives 0x0312. This branch writes register 51 before register
                // 50.
                value = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, value, 50 + FA_MB_OFFSET);
                Thread.Sleep(300);
            }
            else
            {
                // This branch takes the manual fields and uses the same encoding and the same
                // second ahead as the PC-time branch. Values above 99 would overflow their nibbles.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalises the added second. For example, minute 10 and second 59
                // become 11:00 and are written as 0x1100. Minute 59 and second 59 give Minutes 0,
                // because the carry goes into Hours, which is not used.
                Int64 value =
                ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4)+(entered.Seconds % 10);

                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, value, 48 + FA_MB_OFFSET);
                Thread.Sleep(300);

                // If the combo box text matches none of the seven names, den keeps whatever value
                // it held before.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                if (CbSynchronizeDay.Text == "Thursday") den = 4;
                if (CbSynchronizeDay.Text == "Friday") den = 5;
                if (CbSynchronizeDay.Text == "Saturday") den = 6;
                if (CbSynchronizeDay.Text == "Sunday") den = 7;

                // The weekday goes in the high byte and the BCD hour from the text box in the low
                // byte, with the same layout as the PC-time branch. From here on the branch pauses
                // 500 ms after each write pair.
                value =
                (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10);

                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, value, 49 + FA_MB_OFFSET);
                Thread.Sleep(500);

                // The month goes in the high byte and the day number in the low byte, both as BCD.
                // For example, "7" and "25" give 0x0725.
                value =
                ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);

                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, value, 50 + FA_MB_OFFSET);
                Thread.Sleep(500);

                // The year is taken as an offset from 2000 in two BCD digits. For example, "2031"
                // gives 0x31.
                value =
                (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);

                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, value, 51 + FA_MB_OFFSET);
                Thread.Sleep(500);


            }

            }
            catch (FormatException)
            {
                // This is reached when a text box is not a number or is outside the Int16 range.
                // Any registers written before the failing field stay written.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
            // Runs on every exit, including the caught errors, so the button and the polling timer
            // are always re-enabled.
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }


        }

        /// <summary>
        /// Sorts each of seven blocks of SCHEDULE by time. The blocks start at 54, 66, 78, 90, 102,
        /// 114 and 126, and each holds six (time, state) pairs in adjacent slots. The sort is a
        /// bubble sort that moves each state together with its time.
        /// </summary>
        private void sortprogram()
        {
            // q is never changed, so every block starts at the fixed index written in its loop.
            int q = 0;

            // The extra h++ makes h run 1, 3, 5, 7, 9. That gives five passes, which is enough for
            // bubble sort to fully order six entries.
            for (int h = 1; h < 11; h++)
            {
                // The extra j++ steps j by two: 54, 56, 58, 60, 62. This compares the times of
                // neighbouring pairs up to the last pair at indices 64 and 65.
                for (int j = 54 + q; j < 64 + q; j++)
                {
                    // The strict > leaves equal times in their original order. For example, times
                    // 600 and 300 at 54 and 56 are exchanged, and their states at 55 and 57 are
                    // exchanged with them.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 buffertime = SCHEDULE[j + 2];
                        Int64 bufferstate = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = buffertime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = bufferstate;
                    }
                    j++;
                }
                h++;
            }

            for (int h = 1; h < 11; h++)
            {
                // Same pass over the second block, indices 66 to 77.
                for (int k = 66 + q; k < 76 + q; k++)
                {
                    if (SCHEDULE[k] > SCHEDULE[k + 2])
                    {
                        Int64 buffertime = SCHEDULE[k + 2];
                        Int64 bufferstate = SCHEDULE[k + 3];
                        SCHEDULE[k + 2] = SCHEDULE[k];
                        SCHEDULE[k] = buffertime;
                        SCHEDULE[k + 3] = SCHEDULE[k + 1];
                        SCHEDULE[k + 1] = bufferstate;
                    }
                    k++;
                }
                h++;
            }

            for (int h = 1; h < 11; h++)
            {
                // Same pass over the third block, indices 78 to 89.
                for (int l = 78 + q; l < 88 + q; l++)
                {
                    if (SCHEDULE[l] > SCHEDULE[l + 2])
                    {
                        Int64 buffertime = SCHEDULE[l + 2];
                        Int64 bufferstate = SCHEDULE[l + 3];
                        SCHEDULE[l + 2] = SCHEDULE[l];
                        SCHEDULE[l] = buffertime;
                        SCHEDULE[l + 3] = SCHEDULE[l + 1];
                        SCHEDULE[l + 1] = bufferstate;
                    }
                    l++;
                }
                h++;
            }

            for (int h = 1; h < 11; h++)
            {
                // Same pass over the fourth block, indices 90 to 101.
                for (int t = 90 + q; t < 100 + q; t++)
                {
                    if (SCHEDULE[t] > SCHEDULE[t + 2])
                    {
                        Int64 buffertime = SCHEDULE[t + 2];
                        Int64 bufferstate = SCHEDULE[t + 3];
                        SCHEDULE[t + 2] = SCHEDULE[t];
                        SCHEDULE[t] = buffertime;
                        SCHEDULE[t + 3] = SCHEDULE[t + 1];
                        SCHEDULE[t + 1] = bufferstate;
                    }
                    t++;
                }
                h++;
            }
            for (int h = 1; h < 11; h++)
            {
                // Same pass over the fifth block, indices 102 to 113.
                for (int sd = 102 + q; sd < 112 + q; sd++)
                {
                    if (SCHEDULE[sd] > SCHEDULE[sd + 2])
                    {
                        Int64 buffertime = SCHEDULE[sd + 2];
                        Int64 bufferstate = SCHEDULE[sd + 3];
                        SCHEDULE[sd + 2] = SCHEDULE[sd];
                        SCHEDULE[sd] = buffertime;
                        SCHEDULE[sd + 3] = SCHEDULE[sd + 1];
                        SCHEDULE[sd + 1] = bufferstate;
                    }
                    sd++;
                }
                h++;
            }
            for (int h = 1; h < 11; h++)
            {
                // Same pass over the sixth block, indices 114 to 125.
                for (int m = 114 + q; m < 124 + q; m++)
                {
                    if (SCHEDULE[m] > SCHEDULE[m + 2])
                    {
                        Int64 buffertime = SCHEDULE[m + 2];
                        Int64 bufferstate = SCHEDULE[m + 3];
                        SCHEDULE[m + 2] = SCHEDULE[m];
                        SCHEDULE[m] = buffertime;
                        SCHEDULE[m + 3] = SCHEDULE[m + 1];
                        SCHEDULE[m + 1] = bufferstate;
                    }
                    m++;
                }
                h++;
            }
            for (int h = 1; h < 11; h++)
            {
                // Same pass over the last block, indices 126 to 137.
                for (int c = 126 + q; c < 136 + q; c++)
                {
                    if (SCHEDULE[c] > SCHEDULE[c + 2])
                    {
                        Int64 buffertime = SCHEDULE[c + 2];
                        Int64 bufferstate = SCHEDULE[c + 3];
                        SCHEDULE[c + 2] = SCHEDULE[c];
                        SCHEDULE[c] = buffertime;
                        SCHEDULE[c + 3] = SCHEDULE[c + 1];
                        SCHEDULE[c + 1] = bufferstate;
                    }
                    c++;
                }
                h++;
            }
        }

        /// <summary>
        /// The allowed-mode checkboxes each own one bit of register 45. When checked, the bit is
        /// passed as both mask and value. When cleared, the value passed is zero. Nothing is
        /// written while allowwrite is false during a load.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked) SetMaskValue(0x0001, 0x0001, (Int16)(45 + FA_MB_OFFSET));
                else SetMaskValue(0x0001, 0x0000, (Int16)(45 + FA_MB_OFFSET));
            }
        }
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked) SetMaskValue(0x0002, 0x0002, (Int16)(45 + FA_MB_OFFSET));
                else SetMaskValue(0x0002, 0x0000, (Int16)(45 + FA_MB_OFFSET));
            }
        }
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked) SetMaskValue(0x0004, 0x0004, (Int16)(45 + FA_MB_OFFSET));
                else SetMaskValue(0x0004, 0x0000, (Int16)(45 + FA_MB_OFFSET));
            }
        }
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Day uses the same bit, 0x0001, as Comfort. Likewise Night shares 0x0002 with
                // Precomfort and Depression shares 0x0004 with Economy.
                if (Chb_PresenceMode_Allowed_Day.Checked) SetMaskValue(0x0001, 0x0001, (Int16)(45 + FA_MB_OFFSET));
                else SetMaskValue(0x0001, 0x0000, (Int16)(45 + FA_MB_OFFSET));
            }
        }
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked) SetMaskValue(0x0002, 0x0002, (Int16)(45 + FA_MB_OFFSET));
                else SetMaskValue(0x0002, 0x0000, (Int16)(45 + FA_MB_OFFSET));
            }
        }
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked) SetMaskValue(0x0004, 0x0004, (Int16)(45 + FA_MB_OFFSET));
                else SetMaskValue(0x0004, 0x0000, (Int16)(45 + FA_MB_OFFSET));
            }
        }
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Auto and Party use bits 0x0008 and 0x0010 of register 45.
                if (Chb_PresenceMode_Allowed_Auto.Checked) SetMaskValue(0x0008, 0x0008, (Int16)(45 + FA_MB_OFFSET));
                else SetMaskValue(0x0008, 0x0000, (Int16)(45 + FA_MB_OFFSET));
            }
        }
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked) SetMaskValue(0x0010, 0x0010, (Int16)(45 + FA_MB_OFFSET));
                else SetMaskValue(0x0010, 0x0000, (Int16)(45 + FA_MB_OFFSET));
            }
        }
        /// <summary>
        /// The set-mode radio buttons write a whole value to register 22. The value is 0x8000
        /// combined with the same bit that the allowed-mode register uses for that mode.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // CheckedChanged also fires on the button that loses its check. The Checked test
                // makes only the newly selected button write.
                if (Rb_PresenceMode_SET_Comfort.Checked) SetMaskValue(0xFFFF, 0x8001, (Int16)(22 + FA_MB_OFFSET));
            }
        }
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked) SetMaskValue(0xFFFF, 0x8002, (Int16)(22 + FA_MB_OFFSET));
            }
        }
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked) SetMaskValue(0xFFFFF, 0x8004, (Int16)(22 + FA_MB_OFFSET));
            }
        }
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked) SetMaskValue(0xFFFF, 0x8001, (Int16)(22 + FA_MB_OFFSET));
            }
        }
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked) SetMaskValue(0xFFFF, 0x8002, (Int16)(22 + FA_MB_OFFSET));
            }
        }
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked) SetMaskValue(0xFFFF, 0x8004, (Int16)(22 + FA_MB_OFFSET));
            }
        }
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked) SetMaskValue(0xFFFF, 0x8008, (Int16)(22 + FA_MB_OFFSET));
            }
        }
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked) SetMaskValue(0xFFFF, 0x8010, (Int16)(22 + FA_MB_OFFSET));
            }
        }

        /// <summary>
        /// The edit-mode checkboxes each own one bit of register 44. Bits 0x0001 through 0x0080
        /// come first, in the order of the handlers. Bit 0x0200 is not used by any handler here.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked) SetMaskValue(0x0001, 0x0001, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0001, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked) SetMaskValue(0x0002, 0x0002, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0002, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked) SetMaskValue(0x0004, 0x0004, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0004, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked) SetMaskValue(0x0008, 0x0008, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0008, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked) SetMaskValue(0x0010, 0x0010, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0010, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked) SetMaskValue(0x0020, 0x0020, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0020, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked) SetMaskValue(0x0040, 0x0040, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0040, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked) SetMaskValue(0x0080, 0x0080, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0080, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The time-program flag is bit 0x0400, and the contrast flag is 0x0800.
                if (Chb_EditModes_TimeProgram.Checked) SetMaskValue(0x0400, 0x0400, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0400, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_Contrast_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Contrast.Checked) SetMaskValue(0x0800, 0x0800, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0800, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The presence-mode edit flag uses bit 0x0100, which lies between the time bit
                // 0x0080 and the time-program bit 0x0400.
                if (Chb_EditModes_PresenceMode.Checked) SetMaskValue(0x0100, 0x0100, (Int16)(44 + FA_MB_OFFSET));
                else SetMaskValue(0x0100, 0x0000, (Int16)(44 + FA_MB_OFFSET));
            }
        }
    }
}
