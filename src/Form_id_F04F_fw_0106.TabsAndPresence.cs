/*
 * Reads controller settings words from the device into the form's tab pages, and writes bits or
 * whole words back when the user changes a control. Tab-change handlers clear allowwrite, call a
 * loader such as regulatorsett that sets radio buttons, check boxes and text boxes from the words,
 * and then set allowwrite again. Every CheckedChanged handler here tests allowwrite, so only the
 * user's own changes reach the device. Writes go through SetMaskValue with a bit mask, a value and
 * a register number. TimeSynchronize packs a clock into four words with one digit per nibble, and
 * sortprogram orders seven blocks of the SCHEDULE array in place.
 */
namespace Caldelio
{
    #region Using Directives
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ESG.RcWare.SCADA.Runtime;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;


    #endregion 

    public partial class Form_id_F04F_fw_0106 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Fills the controller settings pages in four batches. Each batch is a
        /// CreateAndRegisterVariables100 call with the arguments (25,4), (36,8), (137,3) or
        /// (146,1), then mDriver.UpdateItem, then reads of m100Variables entries below that second
        /// argument. Every word is read raw with its bytes swapped. Bit flags pick one radio button
        /// of a pair, and single bytes or signed words are scaled by 10 or 100 into text.
        /// </summary>
        private void regulatorsett()
        {
            // Reads below use indexes 0 to 3, within the count 4 given here. Later batches reuse
            // indexes from 0 upward, so each read must stay after its own batch call and before
            // the next one.
            CreateAndRegisterVariables100(25, 4);

            // UpdateItem on mStatusItem is called after each batch call and before that batch's
            // reads.
            mDriver.UpdateItem(mStatusItem);

            // _attributes is refilled by each GetInt64 call, but only the value from the first
            // read of the method is tested.
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes _attributes; //Region V100 byte reading

            // The word is taken raw with ValueTransformation.SwapBytes and widened to Int64. All
            // bit tests and byte masks that follow apply to the swapped value.
            Int64 numeek = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);
            // If the first word has the Bad quality flag, a message is shown and the method
            // returns before any control changes. This is a normal return, so the caller still
            // sets allowwrite back afterwards.
            if ((_attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
           
            // Bit 0 (0x0001) of this first word picks Residential over Hotel, and bit 1 (0x0002)
            // picks Absolute over Relative temperature correction.
            if ((numeek & 0x0001) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if ((numeek & 0x0002) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }

            // Bits 2 to 5 of this word are not read. Bit 6 (0x0040) sets valve exercise and bit 7
            // (0x0080) sets valve polarity.
            if ((numeek & 0x0040) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }

            if ((numeek & (0x0080)) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            // Word 1 holds the proportional band in tenths: raw 25 becomes 2.5 and shows as "2.5".
            numeek = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);
            double pband = Convert.ToDouble(numeek) / 10;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", pband);

            numeek = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);

            // Word 2 is shown unscaled with no decimals.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", numeek);

            // Word 3 holds flags in its low byte (bits 0 to 4, 6 and 7) and a count in its high
            // byte, which is read at the end of this block.
            numeek = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);

            if ((numeek & 0x0001) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }

            if ((numeek & 0x0002) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;

                // When the slave bit is set the number-of-slaves box is disabled, and when it is
                // clear the box is enabled.
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;

                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            // Bits 2 (0x0004) and 3 (0x0008) select the DI2 alarm function and the reset of
            // temperature correction.
            if ((numeek & 0x0004) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }

            if ((numeek & 0x0008) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }

            // Bit 4 (0x0010) selects on/off regulation over PI.
            if ((numeek & 0x0010) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }

            // Bit 5 (0x0020) of this word is not read. Bit 6 selects the convector.
            if ((numeek & 0x0040) > 0)
            {
                Rb_ControllerSettings_Convector_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_Convector_Disable.Checked = true;
            }

            // Bit 7 picks 4-pipe over 2-pipe for the fancoil type.
            if ((numeek & 0x0080) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else
            {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }

            // The high byte is shifted down to give the slave count. Raw 0x0302 sets the slave bit
            // and shows "3".
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((numeek & 0xFF00) >> 8);

            // Regulator settings - 2
            CreateAndRegisterVariables100(36, 8);

            // Second batch: eight words, of which index 1 is never read.
            mDriver.UpdateItem(mStatusItem);

            numeek = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);

            // The Int16 cast keeps the low 16 bits as a signed value. Raw 0xFFCE becomes -50,
            // which shows as "-0.50" after division by 100.
            Int16 teltemp = ((Int16)numeek);

            double teltemp1 = Convert.ToDouble(teltemp) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", teltemp1);

            numeek = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);
            UInt16 ftemp = ((UInt16)numeek);
            // Word 2 packs two values: the low byte in hundredths and the high byte as a whole
            // number. Raw 0x0A19 gives a temperature step of 0.25 (0x19 = 25) and a schedule time
            // step of 10 (0x0A).
            double tempStep = Convert.ToDouble((ftemp & 0x00FF)) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", tempStep);

            UInt16 fftemp = ((UInt16)numeek);
            double steap1 = Convert.ToDouble((fftemp & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", steap1);


            // Word 3 is a signed whole number shown without decimals.
            numeek = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);
            Int16 szam = ((Int16)numeek);
            double tel = Convert.ToDouble(szam);
            TbCO2sensorcorr.Text = string.Format("{0:F0}", tel);


            numeek = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);
            // All five display check boxes are cleared first because the bit tests below only ever
            // set them. Without this step, a box checked by an earlier load would stay checked
            // after its bit became 0.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

            // Bits 0 to 4 map in order to temperature, outside temperature, time, temperature
            // correction and humidity.
            if ((numeek & 0x0001) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }

            if ((numeek & 0x0002) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }

            if ((numeek & 0x0004) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            if ((numeek & 0x0008) > 0)
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }

            if ((numeek & 0x0010) > 0)
            {
                Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
            }

            numeek = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);
            UInt16 temp1 = ((UInt16)(numeek));
            // Word 5 holds two values. Its low byte is the show time in tenths (low byte 30 gives
            // "3.0"), and its high byte is the edit return time as a whole number.
            double temp2 = Convert.ToDouble((temp1 & 0x00FF)) / 10;
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", temp2);

            UInt16 temp3 = ((UInt16)numeek);
            double temp4 = Convert.ToDouble((temp3 & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", temp4);


            numeek = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);

            // Only low-byte values 0, 1 and 2 set the combo box text. Any other value leaves the
            // text as it was before the call.
            if ((numeek & 0x00FF) == 0) //set the quick edit mode combobox
            {
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }

            if ((numeek & 0x00FF) == 1)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }

            if ((numeek & 0x00FF) == 2)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
            }

            // The high byte of the same word is shown as a whole number in the time delay switch
            // box.
            UInt16 temp5 = ((UInt16)numeek);
            double temp6 = Convert.ToDouble((temp5 & 0xFF00) >> 8);
            TbTimedelayswitch.Text = string.Format("{0:F0}", temp6); 


            numeek = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);

            UInt16 temp7 = ((UInt16)numeek);
            // Both bytes of word 7 are in tenths. Raw 0x320F gives a long push time of 1.5 (0x0F =
            // 15) and a super long push time of 5.0 (0x32 = 50).
            double temp8 = Convert.ToDouble((temp7 & 0x00FF)) / 10;
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", temp8);


            UInt16 temp9 = ((UInt16)(numeek));
            double temp10 = Convert.ToDouble((temp9 & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", temp10);

            // Third batch: three signed words. The first is in hundredths and the other two are
            // whole numbers.
            CreateAndRegisterVariables100(137, 3);

            mDriver.UpdateItem(mStatusItem);

            numeek = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);

            // The Int16 cast makes raw values of 0x8000 and above negative before scaling.
            Int16 AQ1 = ((Int16)numeek);
            double AQ2 = Convert.ToDouble(AQ1) / 100;
            TbVAVminimum.Text = string.Format("{0:F2}", AQ2);

            // The AQ proportional band and setpoint are shown whole, with no scaling.
            numeek = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);

            Int16 AQ3 = ((Int16)numeek);
            double AQ4 = Convert.ToDouble(AQ3);
            TbAQPband.Text = string.Format("{0:F0}", AQ4);

            numeek = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);

            Int16 AQ5 = ((Int16)numeek);
            double AQ6 = Convert.ToDouble(AQ5);
            TbAQsetpoint.Text = string.Format("{0:F0}", AQ6);

            // Fourth batch: a single word.
            CreateAndRegisterVariables100(146, 1);

            mDriver.UpdateItem(mStatusItem);

            numeek = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out _attributes, ValueTransformation.SwapBytes);

            // Signed and in hundredths: raw 150 shows "1.50".
            Int16 AQ7 = ((Int16)(numeek));
            double AQ8 = Convert.ToDouble(AQ7) / 100;
            TbrHsensorcorr.Text = string.Format("{0:F2}", AQ8);

        }

        /// <summary>
        /// Runs the loader for the newly selected page of tabControl1. Around most loaders
        /// allowwrite is false, so the CheckedChanged handlers don't send the values being loaded
        /// back to the device; it is set true once loading ends. Page 0 loads three groups in
        /// order: presencemode, allowedmodes and setmodes.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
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
            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;

                regulatorsett();

                allowwrite = true;
            }
            // Page 3 runs the same regulatorsett as page 2.
            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;

                regulatorsett();

                allowwrite = true;
            }
            // Page 4 calls temperature without changing allowwrite, which keeps the value it
            // already had.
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
        /// The sub-tabs of tabControl2 reload either allowedmodes (page 0) or setmodes (page 1),
        /// with the same allowwrite guard around the call.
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
        /// Both pages of tabControl3 reload through fanmode, so switching between them refreshes
        /// the same data.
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
        /// Writes the controller clock as four words, taken either from the PC clock or from the
        /// synchronize text boxes and day combo box. Before each word is written, bit 0 of register
        /// 2 is set. After each word there is a pause: 300 ms in the PC branch and 500 ms in the
        /// manual branch. The button and ReadingTimer stay disabled during the writes and are
        /// enabled again in finally, whether the writes finish or a parse fails.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints the form now, so the disabled button is shown before the thread
            // blocks in the sleeps below.
            this.Refresh();
            try
            {

            // Both branches send the same four clock words to registers 48, 49, 50 and 51, one
            // decimal digit per nibble. The PC branch takes the time, date and year from
            // DateTime.Now.
            if (ChbSynchronizePCTime.Checked)
            {

                // DayOfWeek.ToString returns the enum member name, so exactly one branch matches.
                // den runs from 1 for Monday to 7 for Sunday.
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

                // Minute and second are packed as four digits: minute tens, minute units, second
                // tens and second units, one second ahead. At 14:37:05 this gives
                // 0x3706.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long prgTime = (((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10));
                // Bit 0 of register 2 is set before every clock word in both branches.
                this.SetMaskValue(0x0001, 0x0001, 2);
                this.SetMaskValue(0xFFFF, prgTime, 48);
                System.Threading.Thread.Sleep(300);
                // Word 49 holds den from bit 8 and the hour as two digits in the low byte. With
                // den 3 and hour 9 it is 0x0309.
                prgTime = ((den << 8) + (((DateTime.Now.Hour) / 10) << 4) + (DateTime.Now.Hour) % 10);
                this.SetMaskValue(0x0001, 0x0001, 2);
                this.SetMaskValue(0xFFFF, prgTime, 49);
                System.Threading.Thread.Sleep(300);
                // The year is sent as two digits after 2000, so 2024 gives 0x24. It comes from
                // the PC clock here.
                prgTime = (((DateTime.Now.Year - 2000) / 10) << 4) +
                                               ((DateTime.Now.Year - 2000) % 10);
                // In this branch register 51 is written before register 50; the manual branch
                // writes 50 first.
                this.SetMaskValue(0x0001, 0x0001, 2);
                this.SetMaskValue(0xFFFF, prgTime, 51);
                System.Threading.Thread.Sleep(300);
                // Word 50 holds the month in the high byte and the day of month in the low byte,
                // one digit per nibble. Month 11 and day 7 give 0x1107.
                prgTime = (((DateTime.Now.Month) / 10) << 12) + (((DateTime.Now.Month) % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + ((DateTime.Now.Day) % 10));
                this.SetMaskValue(0x0001, 0x0001, 2);
                this.SetMaskValue(0xFFFF, prgTime, 50);
                System.Threading.Thread.Sleep(300);
            }
            else
            {

                // scheduler - clock set
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan carries the added second into the minutes: minute 5 and second 59
                // become 6:00 and pack to 0x0600. Text that isn't a number throws FormatException,
                // which is caught below.
                long prgTime = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                this.SetMaskValue(0x0001, 0x0001, 2);
                this.SetMaskValue(0xFFFF, prgTime, 48);
                System.Threading.Thread.Sleep(300);

                // If the combo text matches no day name, den keeps the value it had before this
                // call, because it is a field that isn't reset here.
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

                // The hour text is parsed twice, once for each digit. Hour 23 gives the low byte
                // 0x23.
                prgTime = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                this.SetMaskValue(0x0001, 0x0001, 2);
                this.SetMaskValue(0xFFFF, prgTime, 49);
                System.Threading.Thread.Sleep(500);

                // The month and day texts are parsed here. If they fail to parse, the minute and
                // hour words have already been written, and those writes are not undone.
                prgTime = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) +
                    (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                this.SetMaskValue(0x0001, 0x0001, 2);
                this.SetMaskValue(0xFFFF, prgTime, 50);
                System.Threading.Thread.Sleep(500);

                prgTime = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) +
                                               ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                this.SetMaskValue(0x0001, 0x0001, 2);
                this.SetMaskValue(0xFFFF, prgTime, 51);
                System.Threading.Thread.Sleep(500);
            }
           
            }
            catch (FormatException)
            {
                // Convert.ToInt16 throws FormatException for text that isn't a number and
                // OverflowException for numbers outside the Int16 range. Both cases show the same
                // message.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on every exit path, so the button and the periodic reads always come back.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place, starting at indexes 54, 66, 78, 90, 102, 114
        /// and 126. Each block holds six pairs of adjacent entries. Pairs are compared by their
        /// first entry and swapped whole, so each second entry moves with its first. The sort is an
        /// ascending bubble sort. Equal first entries aren't swapped, so their order is kept.
        /// </summary>
        private void sortprogram()
        {
            // Both the for header and the loop body add 1 to x, so x takes the values 1, 3, 5, 7
            // and 9. That is five passes, which is enough for bubble sort to fully order six
            // pairs.
            for (int x = 1; x < 11; x++)
            {
                // z also steps by 2, through 54, 56, 58, 60 and 62, and each pair is compared with
                // the next one. The last comparison reads indexes 64 and 65, so the block spans 54
                // to 65.
                for (int z = 54; z < 64; z++)
                {
                    // Example: pairs (800, a) at 54 and (600, b) at 56 become (600, b) at 54 and
                    // (800, a) at 56.
                    if (SCHEDULE[z] > SCHEDULE[z + 2])
                    {
                        //switch value places (time)
                        long pt_ut3 = SCHEDULE[z + 2];
                        // Both entries of the later pair are saved before they are overwritten.
                        long pt_ut4 = SCHEDULE[z + 3];

                        SCHEDULE[z + 2] = SCHEDULE[z];
                        SCHEDULE[z] = pt_ut3;

                        SCHEDULE[z + 3] = SCHEDULE[z + 1];
                        SCHEDULE[z + 1] = pt_ut4;
                    }
                    z++;
                }
                x++;
            }

            // The same sort for the block at 66 to 77. Each later loop repeats it 12 entries
            // further on.
            for (int x = 1; x < 11; x++)
            {
                for (int z = 66; z < 76; z++)
                {
                    if (SCHEDULE[z] > SCHEDULE[z + 2])
                    {
                        //switch value places (time)
                        long pt_ut3 = SCHEDULE[z + 2];
                        long pt_ut4 = SCHEDULE[z + 3];

                        SCHEDULE[z + 2] = SCHEDULE[z];
                        SCHEDULE[z] = pt_ut3;

                        SCHEDULE[z + 3] = SCHEDULE[z + 1];
                        SCHEDULE[z + 1] = pt_ut4;
                    }
                    z++;
                }
                x++;
            }

            for (int x = 1; x < 11; x++)
            {
                for (int z = 78; z < 88; z++)
                {
                    if (SCHEDULE[z] > SCHEDULE[z + 2])
                    {
                        //switch value places (time)
                        long pt_ut3 = SCHEDULE[z + 2];
                        long pt_ut4 = SCHEDULE[z + 3];

                        SCHEDULE[z + 2] = SCHEDULE[z];
                        SCHEDULE[z] = pt_ut3;

                        SCHEDULE[z + 3] = SCHEDULE[z + 1];
                        SCHEDULE[z + 1] = pt_ut4;
                    }
                    z++;
                }
                x++;
            }

            for (int x = 1; x < 11; x++)
            {
                for (int z = 90; z < 100; z++)
                {
                    if (SCHEDULE[z] > SCHEDULE[z + 2])
                    {
                        //switch value places (time)
                        long pt_ut3 = SCHEDULE[z + 2];
                        long pt_ut4 = SCHEDULE[z + 3];

                        SCHEDULE[z + 2] = SCHEDULE[z];
                        SCHEDULE[z] = pt_ut3;

                        SCHEDULE[z + 3] = SCHEDULE[z + 1];
                        SCHEDULE[z + 1] = pt_ut4;
                    }
                    z++;
                }
                x++;
            }

            for (int x = 1; x < 11; x++)
            {
                for (int z = 102; z < 112; z++)
                {
                    if (SCHEDULE[z] > SCHEDULE[z + 2])
                    {
                        //switch value places (time)
                        long pt_ut3 = SCHEDULE[z + 2];
                        long pt_ut4 = SCHEDULE[z + 3];

                        SCHEDULE[z + 2] = SCHEDULE[z];
                        SCHEDULE[z] = pt_ut3;

                        SCHEDULE[z + 3] = SCHEDULE[z + 1];
                        SCHEDULE[z + 1] = pt_ut4;
                    }
                    z++;
                }
                x++;
            }

            for (int x = 1; x < 11; x++)
            {
                for (int z = 114; z < 124; z++)
                {
                    if (SCHEDULE[z] > SCHEDULE[z + 2])
                    {
                        //switch value places (time)
                        long pt_ut3 = SCHEDULE[z + 2];
                        long pt_ut4 = SCHEDULE[z + 3];

                        SCHEDULE[z + 2] = SCHEDULE[z];
                        SCHEDULE[z] = pt_ut3;

                        SCHEDULE[z + 3] = SCHEDULE[z + 1];
                        SCHEDULE[z + 1] = pt_ut4;
                    }
                    z++;
                }
                x++;
            }

            for (int x = 1; x < 11; x++)
            {
                for (int z = 126; z < 136; z++)
                {
                    if (SCHEDULE[z] > SCHEDULE[z + 2])
                    {
                        //switch value places (time)
                        long pt_ut3 = SCHEDULE[z + 2];
                        long pt_ut4 = SCHEDULE[z + 3];

                        SCHEDULE[z + 2] = SCHEDULE[z];
                        SCHEDULE[z] = pt_ut3;

                        SCHEDULE[z + 3] = SCHEDULE[z + 1];
                        SCHEDULE[z + 1] = pt_ut4;
                    }
                    z++;
                }
                x++;
            }
        }

        #region prescencemode checkchanges


        /// <summary>
        /// Each allowed-mode check box sets or clears one bit of register 45. SetMaskValue gets
        /// that bit as the mask and either the bit or 0 as the value.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 45);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 45);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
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
        /// Day uses bit 0x0001 of register 45, the same bit as Comfort. Night and Depression below
        /// share bits 0x0002 and 0x0004 with Precomfort and Economy.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 45);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 45);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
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
        /// Auto and Party use bits 0x0008 and 0x0010.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 45);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 45);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 45);
                }
            }
        }





        /// <summary>
        /// Choosing a presence mode writes register 22 as a whole word: 0x8000 plus one mode bit,
        /// so Comfort gives 0x8001. Only the button becoming checked writes, because CheckedChanged
        /// also fires on the button that becomes unchecked.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Day writes the same word as Comfort, 0x8001. Night and Depression write the same
                // words as Precomfort and Economy.
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Auto writes 0x8008 and Party writes 0x8010.
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22);
                }
            }
        }
        #endregion

        /// <summary>
        /// Each edit-mode check box toggles one bit of register 44 in the same way. Bits 0x0001 to
        /// 0x0080 follow the order of these handlers, then PresenceMode uses 0x0100, FanMode 0x0200
        /// and TimeProgram 0x0400.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 44);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 44);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 44);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 44);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 44);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 44);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(0x0040, 0x0040, 44);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 44);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // TimeProgram uses bit 0x0400, above the presence-mode and fan-mode bits of the
                // handlers that follow.
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(0x0400, 0x0400, 44);
                }
                else
                {
                    SetMaskValue(0x0400, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(0x0100, 0x0100, 44);
                }
                else
                {
                    SetMaskValue(0x0100, 0x0000, 44);
                }
            }
        }

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    SetMaskValue(0x0200, 0x0200, 44);
                }
                else
                {
                    SetMaskValue(0x0200, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Fan-mode permissions toggle bits of register 46: Auto 0x0001, Off 0x0002 and Man1
        /// 0x0004.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 46);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 46);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 46);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 46);
                }
            }
        }

    }
}
