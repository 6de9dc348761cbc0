/*
 * Turns changes on this form into register writes on a connected controller. Each checkbox, radio
 * button or combo handler calls SetMaskValue with a bit mask, a new value and a register number.
 * Most of these handlers send nothing while the allowwrite field is false. TimeSynchronize packs
 * the clock as decimal digits, four bits per digit, into registers 48 to 51 and pauses after each
 * write while polling and its button are off. sortprogram orders the (time, value) pairs in seven
 * blocks of the SCHEDULE array. The show-time box checks typed text against 0 to 25.5, sends it in
 * tenths, and puts back the text saved in the shared lastvalue field when the input is bad.
 */
using System;

namespace Caldelio
{
    public partial class FormFCR013_fw_0104 : System.Windows.Forms.Form
    {
        // Time dates syncronizace PC -> controller
        private void TimeSynchronize()
        {
            // The button is switched off so it cannot be clicked again while the write sequence
            // runs, and ReadingTimer is stopped so its polling does not run between these writes;
            // the finally block turns both back on.
            this.BtSynchronize.Enabled = false;
            this.ReadingTimer.Enabled = false;
            // Refresh repaints the form right away, so the disabled button appears before the UI
            // thread blocks in the Sleep calls below.
            this.Refresh();
            try
            {

            // When checked, the clock comes from the PC; otherwise every field comes from the text
            // boxes and the day combo.
            if (this.ChbSynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString returns the English enum name whatever the culture, so these
                // checks map Monday to 1 through Sunday to 7 and store the result in the shared
                // den field. This is not the DayOfWeek numbering, in which Sunday is 0.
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

                // The clock registers hold packed decimal digits, one digit per 4-bit nibble, with
                // the tens digit above the units digit. Minutes go in the high byte and seconds in
                // the low byte, taken one second ahead.
                DateTime next = DateTime.Now.AddSeconds(1);
                // Worked example: at 12:34:56 the value next is 12:34:57, so data =
                // (3<<12)+(4<<8)+(5<<4)+7 = 0x3457. Each decimal digit takes one four-bit group.
                long data = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);

                // Every clock write in this method comes right after this call, which sets bit 0
                // of register 2 under mask 0x0001. The literal 0000002 is plain decimal 2, because
                // C# has no octal literals. Keep each such pair together and in this order when
                // adding writes.
                SetMaskValue(0x0001, 0x0001, 0000002);
                // Mask 0xFFFF replaces all sixteen bits of register 48. In this branch a 300 ms
                // pause follows every register write.
                SetMaskValue(0xFFFF, data, 48); System.Threading.Thread.Sleep(300);
                
                // Register 49 takes den shifted up by eight bits and the hour as two packed digits
                // in the low byte. Example: a Wednesday at 14 o'clock gives (3<<8)+(1<<4)+4 =
                // 0x0314. The hour is read again from DateTime.Now, not from next.
                data = ((den << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10));

                SetMaskValue(0x0001, 0x0001, 0000002);
                SetMaskValue(0xFFFF, data, 49); System.Threading.Thread.Sleep(300);

                // Only the last two digits of the year are sent, as two packed digits. Example:
                // 2024 gives 24, which becomes (2<<4)+4 = 0x24.
                data = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);

                SetMaskValue(0x0001, 0x0001, 0000002);
                // In this branch the year register 51 is written before the month and day register
                // 50; the manual branch writes 50 first and then 51.
                SetMaskValue(0xFFFF, data, 51); System.Threading.Thread.Sleep(300);
                
                // The month goes in the upper byte and the day of the month in the lower byte,
                // each as two packed digits. Example: 9 March gives (0<<12)+(3<<8)+(0<<4)+9 =
                // 0x0309.
                data = (((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10)));

                SetMaskValue(0x0001, 0x0001, 0000002);
                SetMaskValue(0xFFFF, data, 50); System.Threading.Thread.Sleep(300);
            }
            else
            {
                // TimeSpan folds the added second into the minutes, so minute 10 with second 59
                // becomes 11 minutes 0 seconds, which packs to 0x1100 below. Convert.ToInt16
                // throws FormatException for empty or non-numeric text and OverflowException
                // outside -32768 to 32767; both are caught at the end of the method.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(this.TbSynchronizeMinute.Text), Convert.ToInt16(this.TbSynchronizeSeconds.Text) + 1);
                // Minutes and Seconds are components of the folded span, not totals. So 59 minutes
                // 59 seconds plus one second gives one hour, with Minutes 0 and Seconds 0, and
                // packs to 0x0000.
                long data = (((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10));

                SetMaskValue(0x0001, 0x0001, 0000002);
                SetMaskValue(0xFFFF, data, 48); System.Threading.Thread.Sleep(300);

                // The combo text is compared with the English day names, case and all. If it
                // matches none of them, den keeps whatever value an earlier call left in it.
                if (this.CbSynchronizeDay.Text == "Monday")
                {
                    den = 1;
                }
                else if (this.CbSynchronizeDay.Text == "Tuesday")
                {
                    den = 2;
                }
                else if (this.CbSynchronizeDay.Text == "Wednesday")
                {
                    den = 3;
                }
                else if (this.CbSynchronizeDay.Text == "Thursday")
                {
                    den = 4;
                }
                else if (this.CbSynchronizeDay.Text == "Friday")
                {
                    den = 5;
                }
                else if (this.CbSynchronizeDay.Text == "Saturday")
                {
                    den = 6;
                }
                else if (this.CbSynchronizeDay.Text == "Sunday")
                {
                    den = 7;
                }
                // Same layout as register 49 in the PC branch, except that the hour comes from the
                // text box and is parsed once for each digit. Example: hour "7" on a Friday gives
                // (5<<8)+(0<<4)+7 = 0x0507.
                data = ((den << 8) + ((Convert.ToInt16(this.TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(this.TbSynchronizeHour.Text) % 10));
                SetMaskValue(0x0001, 0x0001, 0000002);
                // In the manual branch each write is followed by a 500 ms pause instead of 300 ms.
                SetMaskValue(0xFFFF, data, 49); System.Threading.Thread.Sleep(500);

                // The month and day-of-month boxes are packed the same way as register 50 above.
                // Example: month 12 and day 25 give (1<<12)+(2<<8)+(2<<4)+5 = 0x1225.
                data = (((Convert.ToInt16(this.TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(this.TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(this.TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(this.TbSynchronizeDaynumber.Text) % 10)));

                SetMaskValue(0x0001, 0x0001, 0000002);
                SetMaskValue(0xFFFF, data, 50); System.Threading.Thread.Sleep(500);
                
                // Only the year minus 2000 is sent, as two packed digits. Example: "2031" gives
                // 31, which becomes (3<<4)+1 = 0x31.
                data = (((Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) % 10);

                SetMaskValue(0x0001, 0x0001, 0000002);
                // If a conversion throws partway through this branch, the remaining registers are
                // skipped. The writes already sent are not undone here.
                SetMaskValue(0xFFFF, data, 51); System.Threading.Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // A parse failure in any text box ends the sequence with this message; the
                // overflow case below shows the same text.
                System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally
            {
            // Re-enabling these here restores polling and the button once the whole write sequence
            // has finished or stopped with an error.
            this.BtSynchronize.Enabled = true;
            this.ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Bubble-sorts the SCHEDULE array in place, in seven blocks starting at 54, 66, 78, 90,
        /// 102, 114 and 126. Each block holds six pairs: a time at an even index and its value at
        /// the next index. Pairs move together, so every value stays with its time. The order is
        /// ascending by time, and the strict greater-than test leaves equal times in their existing
        /// order.
        /// </summary>
        private void sortprogram()
        {
            // Sort program
            // Poèet èasù
            for (int n = 1; n < 11; ++n)
            {
                // The for header and the ++j inside the body both step j, so j advances by 2: 54,
                // 56, 58, 60 and 62. Each step compares the times at j and j+2, and the last
                // comparison is between indexes 62 and 64.
                for (int j = 54; j < 64; ++j)
                {
                    // Example: time 800 at index 54 with value A at 55, and time 600 at 56 with
                    // value B at 57, become 600 with B followed by 800 with A.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        // The later pair is copied out first because the next two lines overwrite
                        // its slots.
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];

                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                    ++j;
                }
                // n is also stepped twice, so it takes the values 1, 3, 5, 7 and 9, which is five
                // passes. Each pass moves the largest remaining time to the end of the block, so
                // five passes are enough to order six times.
                ++n;
            }
            // Pondìlí
            for (int n1 = 1; n1 < 11; ++n1)
            {
                // The same five passes over the block at indexes 66 to 77, with times at 66, 68
                // and so on up to 76.
                for (int j1 = 66; j1 < 76; ++j1)
                {
                    if (SCHEDULE[j1] > SCHEDULE[j1 + 2])
                    {
                        long nextTime = SCHEDULE[j1 + 2];
                        long nextValue = SCHEDULE[j1 + 3];

                        SCHEDULE[j1 + 2] = SCHEDULE[j1];
                        SCHEDULE[j1] = nextTime;
                        SCHEDULE[j1 + 3] = SCHEDULE[j1 + 1];
                        SCHEDULE[j1 + 1] = nextValue;
                    }
                    ++j1;
                }
                ++n1;
            }
            // Úterý
            for (int n2 = 1; n2 < 11; ++n2)
            {
                // The same passes over the block at indexes 78 to 89.
                for (int j2 = 78; j2 < 88; ++j2)
                {
                    if (SCHEDULE[j2] > SCHEDULE[j2 + 2])
                    {
                        long nextTime = SCHEDULE[j2 + 2];
                        long nextValue = SCHEDULE[j2 + 3];

                        SCHEDULE[j2 + 2] = SCHEDULE[j2];
                        SCHEDULE[j2] = nextTime;
                        SCHEDULE[j2 + 3] = SCHEDULE[j2 + 1];
                        SCHEDULE[j2 + 1] = nextValue;
                    }
                    ++j2;
                }
                ++n2;
            }
            // Støeda
            for (int n3 = 1; n3 < 11; ++n3)
            {
                // The same passes over the block at indexes 90 to 101.
                for (int j3 = 90; j3 < 100; ++j3)
                {
                    if (SCHEDULE[j3] > SCHEDULE[j3 + 2])
                    {
                        long nextTime = SCHEDULE[j3 + 2];
                        long nextValue = SCHEDULE[j3 + 3];

                        SCHEDULE[j3 + 2] = SCHEDULE[j3];
                        SCHEDULE[j3] = nextTime;
                        SCHEDULE[j3 + 3] = SCHEDULE[j3 + 1];
                        SCHEDULE[j3 + 1] = nextValue;
                    }
                    ++j3;
                }
                ++n3;
            }
            // Ètvrtek
            for (int n4 = 1; n4 < 11; ++n4)
            {
                // The same passes over the block at indexes 102 to 113.
                for (int j4 = 102; j4 < 112; ++j4)
                {
                    if (SCHEDULE[j4] > SCHEDULE[j4 + 2])
                    {
                        long nextTime = SCHEDULE[j4 + 2];
                        long nextValue = SCHEDULE[j4 + 3];

                        SCHEDULE[j4 + 2] = SCHEDULE[j4];
                        SCHEDULE[j4] = nextTime;
                        SCHEDULE[j4 + 3] = SCHEDULE[j4 + 1];
                        SCHEDULE[j4 + 1] = nextValue;
                    }
                    ++j4;
                }
                ++n4;
            }
            // Pátek
            for (int n5 = 1; n5 < 11; ++n5)
            {
                // The same passes over the block at indexes 114 to 125.
                for (int j5 = 114; j5 < 124; ++j5)
                {
                    if (SCHEDULE[j5] > SCHEDULE[j5 + 2])
                    {
                        long nextTime = SCHEDULE[j5 + 2];
                        long nextValue = SCHEDULE[j5 + 3];

                        SCHEDULE[j5 + 2] = SCHEDULE[j5];
                        SCHEDULE[j5] = nextTime;
                        SCHEDULE[j5 + 3] = SCHEDULE[j5 + 1];
                        SCHEDULE[j5 + 1] = nextValue;
                    }
                    ++j5;
                }
                ++n5;

            }
            // Sobota
            for (int n6 = 1; n6 < 11; ++n6)
            {
                // The same passes over the last block, at indexes 126 to 137. Here j6 runs from
                // 126 to 134, so the final comparison is between times 134 and 136.
                for (int j6 = 126; j6 < 136; ++j6)
                {
                    if (SCHEDULE[j6] > SCHEDULE[j6 + 2])
                    {
                        long nextTime = SCHEDULE[j6 + 2];
                        long nextValue = SCHEDULE[j6 + 3];

                        SCHEDULE[j6 + 2] = SCHEDULE[j6];
                        SCHEDULE[j6] = nextTime;
                        SCHEDULE[j6 + 3] = SCHEDULE[j6 + 1];
                        SCHEDULE[j6 + 1] = nextValue;
                    }
                    ++j6;
                }
                ++n6;

            }
        }

        /// <summary>
        /// Register 45 holds one bit per allowed presence mode, and this checkbox owns bit 0.
        /// Checking it sets the bit and unchecking clears it. Mask 0x0001 leaves the other bits of
        /// the register as they are.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Comfort
            if (this.allowwrite)
            {
                if (this.Chb_PresenceMode_Allowed_Comfort.Checked)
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
        /// Bit 1 (0x0002) of register 45, set or cleared to match the checkbox.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Precomfort
            if (this.allowwrite)
            {
                if (this.Chb_PresenceMode_Allowed_Precomfort.Checked)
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
        /// Bit 2 (0x0004) of register 45, set or cleared to match the checkbox.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Economy
            if (this.allowwrite)
            {
                if (this.Chb_PresenceMode_Allowed_Economy.Checked)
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
        /// Writes the same bit 0 of register 45 as the Comfort checkbox, so both checkboxes control
        /// one bit and the last one changed decides its value.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Day
            if (this.allowwrite)
            {
                if (this.Chb_PresenceMode_Allowed_Day.Checked)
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
        /// Shares bit 1 of register 45 with the Precomfort checkbox.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Night
            if (this.allowwrite)
            {
                if (this.Chb_PresenceMode_Allowed_Night.Checked)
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
        /// Shares bit 2 of register 45 with the Economy checkbox.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Depression
            if (this.allowwrite)
            {
                if (this.Chb_PresenceMode_Allowed_Depression.Checked)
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
        /// Bit 3 (0x0008) of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Auto
            if (this.allowwrite)
            {
                if (this.Chb_PresenceMode_Allowed_Auto.Checked)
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
        /// Bit 4 (0x0010) of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Party
            if (this.allowwrite)
            {
                if (this.Chb_PresenceMode_Allowed_Party.Checked)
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
        /// Register 22 gets a whole word: 0x8000 plus the bit of the chosen mode, here 0x8001. Only
        /// a checked radio writes. CheckedChanged fires both on the radio being cleared and on the
        /// one being selected, and only the newly selected one should send.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Comfort
            if (this.allowwrite)
            {
                if (this.Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8002 to register 22 when this radio becomes checked.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Precomfort
            if (this.allowwrite)
            {
                if (this.Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8004 to register 22, the same value the Depression radio sends.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Economy
            if (this.allowwrite)
            {
                if (this.Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8001, the same value as the Comfort radio.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Day
            if (this.allowwrite)
            {
                if (this.Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8002, the same value as the Precomfort radio.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Night
            if (this.allowwrite)
            {
                if (this.Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8004 to register 22 when checked.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Depression
            if (this.allowwrite)
            {
                if (this.Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8008 to register 22 when checked.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Auto
            if (this.allowwrite)
            {
                if (this.Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8010 to register 22 when checked; the mode bits match the positions used in
        /// register 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Party
            if (this.allowwrite)
            {
                if (this.Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22);
                }
            }
        }

        /// <summary>
        /// Register 44 holds one bit per editable item, and this checkbox owns bit 0. Each handler
        /// in this group changes only its own bit through a one-bit mask.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Temperature correction
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 44);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 1 (0x0002) of register 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Day temperature
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 44);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 2 (0x0004) of register 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Night temperature
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_NightTemp.Checked)
                {

                    SetMaskValue(0x0004, 0x0004, 44);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 3 (0x0008) of register 44.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Depression temperature
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 44);
                }
                else
                {

                    SetMaskValue(0x0008, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 4 (0x0010) of register 44.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Cooling day temperature
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 44);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 5 (0x0020) of register 44.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Cooling night temperature
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 44);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 6 (0x0040) of register 44.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Cooling depression temperature
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(0x0040, 0x0040, 44);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 7 (0x0080) of register 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Time
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 44);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Uses bit 10 (0x0400) of register 44. The presence mode and fan mode handlers below use
        /// bits 8 and 9.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Time program
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(0x0400, 0x0400, 44);
                }
                else
                {
                    SetMaskValue(0x0400, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 8 (0x0100) of register 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Presence mode
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(0x0100, 0x0100, 44);
                }
                else
                {
                    SetMaskValue(0x0100, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// Bit 9 (0x0200) of register 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Fan mode
            if (this.allowwrite)
            {
                if (this.Chb_EditModes_FanMode.Checked)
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
        /// Register 46 holds one bit per allowed fan mode, and Auto owns bit 0. It is set when
        /// checked and cleared when unchecked.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Auto
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 46);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 46);
                }

            }

        }

        /// <summary>
        /// Bit 1 (0x0002) of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Off
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 46);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Bit 2 (0x0004) of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Man1
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 46);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Bit 3 (0x0008) of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Man2
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 46);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Bit 4 (0x0010) of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Man3
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 46);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 46);
                }
            }
        }

        /// <summary>
        /// Register 23 gets a whole word: 0x8000 plus the bit of the chosen fan mode, using the
        /// same bit positions as register 46. Only the radio that becomes checked writes.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Auto
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 23);
                }
            }
        }

        /// <summary>
        /// Sends 0x8002 to register 23 when checked.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Off
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Off.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 23);
                }
            }
        }

        /// <summary>
        /// Sends 0x8004 to register 23 when checked.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Man1
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Man1.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 23);
                }
            }
        }

        /// <summary>
        /// Sends 0x8008 to register 23 when checked.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Man2
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 23);
                }
            }
        }

        /// <summary>
        /// Sends 0x8010 to register 23 when checked.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Man3
            if (this.allowwrite)
            {
                if (this.Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23);
                }
            }
        }

        // *****Nastaveni seriove komunikace*****

        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Parita
            if (this.allowwrite)
            {
                // Parity sits in the low two bits of register 4: None is 0, Even is 1 and Odd is
                // 2. Mask 0x0003 leaves the stop-bit flag alone. The text is compared exactly, so
                // any other text sends nothing.
                if (this.Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(0x0003, 0x0000, 4);
                }
                if (this.Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(0x0003, 0x0001, 4);
                }
                if (this.Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(0x0003, 0x0002, 4);
                }
            }
        }

        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Pocet stop bitu
            if (this.allowwrite)
            {
                // The stop-bit count uses bit 2 (0x0004) of register 4: One clears it and Two sets
                // it. The parity bits are not touched.
                if (this.Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(0x0004, 0x0000, 4);
                }
                if (this.Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(0x0004, 0x0004, 4);
                }
            }
        }

        // *****Nastaveni regulatoru*****

        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Hotel rezim
            // Bit 0 of register 25 is the reverse of this radio: Hotel selected clears it, and
            // Hotel unselected sets it. The else branch runs when this radio becomes unchecked.
            // groupBox9 and groupBox10 are turned on one at a time in step with the bit, and while
            // allowwrite is false neither the bit nor the group boxes change.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x0001, 0x0000, 25);
                    this.groupBox9.Enabled = true;
                    this.groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0001, 25);
                    this.groupBox10.Enabled = true;
                    this.groupBox9.Enabled = false;
                }
            }
        }

        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Absolutní korekce zadávaná na regulátoru
            // Bit 1 (0x0002) of register 25 follows this radio: set while it is checked and
            // cleared when it becomes unchecked.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 25);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Vypnutí ventilátorů pøi aktivaci vytápìní
            // Bit 2 (0x0004) of register 25 follows this radio in both directions.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 25);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Vypnutí ventilátorù pøi aktivaci chlazení
            // Bit 3 (0x0008) of register 25 follows this radio in both directions.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 25);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 25);
                }
            }

        }

        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Protohnutí ventilu
            // Bit 6 (0x0040) of register 25 follows this radio in both directions.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    SetMaskValue(0x0040, 0x0040, 25);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Polarita ventilu - normalne otevreny
            // Bit 7 (0x0080) of register 25 follows this radio in both directions.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 25);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 25);
                }
            }
        }

        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Automaticky reset ventilatoru
            // Bit 0 of register 28 follows this radio, set when checked and cleared when
            // unchecked.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 28);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 28);
                }
            }
        }

        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Povoleni slave režimu
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // Mask 0xFF02 with value 0x0002 sets bit 1 and clears bits 8 to 15 of register
                    // 28 in one write. The slave-count box is then set to "0" and locked.
                    SetMaskValue(0xFF02, 0x0002, 28);
                    this.Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    // Disabling clears only bit 1 and leaves bits 8 to 15 as they were. It also
                    // unlocks the slave-count box.
                    SetMaskValue(0x0002, 0x0000, 28);
                    this.Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Ukazatel nastavené teploty
            // Register 40 holds one bit per display item, and this checkbox owns bit 0.
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 40);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Ukazatel venkovní teploty
            // Bit 1 (0x0002) of register 40.
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 40);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(System.Object sender, System.EventArgs e)
        {   //Ukazatel èasu
            // Bit 2 (0x0004) of register 40.
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 40);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 40);
                }
            }
        }

        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Alarm na DI2 
            // Bit 2 (0x0004) of register 28 follows this radio in both directions.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 28);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 28);
                }
            }
        }

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Reset nastavené korekce teploty
            // Bit 3 (0x0008) of register 28 follows this radio in both directions.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 28);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 28);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Rychlý režim editace---nic
            // The low byte of register 42 holds a single choice, not separate flags: None is 0,
            // Presence is 1 and Fan is 2. Mask 0x00FF keeps the upper byte, and only the radio
            // that becomes checked writes.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_QuickEditMode_None.Checked)
                {
                    SetMaskValue(0x00FF, 0x0000, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Rychlý režim editace---prítomnost
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                {
                    // Writes 1 into the low byte of register 42.
                    SetMaskValue(0x00FF, 0x0001, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(System.Object sender, System.EventArgs e)
        {   // Rychlý režim editace---Fan
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                {
                    // Writes 2 into the low byte of register 42.
                    SetMaskValue(0x00FF, 0x0002, 42);
                }
            }
        }

        private void Tb_ControllerSettings_ShowTime_Enter(System.Object sender, System.EventArgs e)
        {
            // Saves the text as it is on focus entry, so bad input can be put back later. The
            // long-push-time box also writes to lastvalue.
            this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
        }

        private void Tb_ControllerSettings_ShowTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only the Return key triggers the check and write; any other key passes through
                // with no action.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // Monitor.Enter and Monitor.Exit on the form surround the write and the
                        // update of lastvalue.
                        System.Threading.Monitor.Enter(this);
                        {
                            // The seconds are turned into tenths so they fit in one byte: 25.5
                            // becomes 255, the largest byte value, and 1.24 becomes 12.4, which
                            // gives 12. Convert.ToInt64 rounds to the nearest whole number instead
                            // of truncating.
                            ushort data = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10);
                            // Mask 0x00FF changes only the low byte of register 41.
                            SetMaskValue(0x00FF, data, 41);
                            // The accepted text becomes the new value to restore after later bad
                            // input.
                            this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
                        }
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        {
                            // For out-of-range input, the message is shown and the box gets back
                            // the text saved on Enter or the last accepted value.
                            string text = "Only number (0 -> 25.5)";
                            string caption_optional = "Show time";
                            var buttons_optional = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption_optional, buttons_optional);
                            this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
                        }
                    }
                }

            }
            catch (Exception)
            {
                {
                    // Catches any exception from the block, including parse failures, shows the
                    // same message and restores lastvalue.
                    string text = "Only number (0 -> 25.5)";
                    string caption_optional = "Show time";
                    var buttons_optional = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption_optional, buttons_optional);
                    this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
                }
            }
        }

        private void Tb_ControllerSettings_ShowTime_Leave(System.Object sender, System.EventArgs e)
        {

            try
            {
                // Leave runs the same check as the Return path without looking at any key, so
                // leaving the box sends the value again even if Return already sent it.
                if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Same conversion to tenths and same low-byte write to register 41 as the
                    // Return path.
                    ushort data = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(0x00FF, data, 41);
                    this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    {
                        string text = "Only number (0 -> 25.5)";
                        string caption_optional = "Show time";
                        var buttons_optional = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption_optional, buttons_optional);
                        // Puts the saved text back, so the box does not keep out-of-range text
                        // after focus has moved on.
                        this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                {
                    string text = "Only number (0 -> 25.5)";
                    string caption_optional = "Show time";
                    var buttons_optional = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption_optional, buttons_optional);
                    // Same message and restore as the out-of-range case, here for text that failed
                    // to parse or any other exception.
                    this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
                }
            }
        }

        private void Tb_ControllerSettings_LongPushTime_Enter(System.Object sender, System.EventArgs e)
        {
            // Saves this box's text into the same lastvalue field as the show-time box, so
            // whichever box was entered last decides what text can be restored.
            this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
        }
    }
}
