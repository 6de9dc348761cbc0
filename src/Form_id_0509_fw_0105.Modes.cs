/*
 * Writes settings from this form's controls to numbered registers through SetMaskValue. Checkbox
 * and radio-button handlers change single bits or small fields in registers 22, 23, 25, 28, 40,
 * 42, 44, 45 and 46. The combobox handlers set serial framing fields in register 4, and the
 * show-time box writes a scaled byte to register 41. Every checkbox, radio-button and combobox
 * handler writes only while the shared allowwrite field is true; the show-time handlers do not
 * check it. TimeSynchronize packs minute/second, weekday/hour, month/day and year as BCD words for
 * registers 48 to 51, and sortprogram orders seven blocks of key/value pairs in the SCHEDULE array
 * by key.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0105 : Form
    {
        /// <summary>
        /// Sends the clock to registers 48, 49, 50 and 51 as BCD words, taken either from the PC
        /// clock or from the synchronize text boxes and day combobox. Each word is preceded by
        /// SetMaskValue(1, 1, 2) and followed by a sleep, so one run blocks the UI thread for about
        /// 1.2 s (PC clock) or 1.8 s (manual). A field that fails to parse ends the run with a
        /// message; words already sent before it are not undone.
        /// </summary>
        private void TimeSynchronize()
        {
            // Button and ReadingTimer are switched off before the blocking sequence, so neither
            // can start another action while it runs. The finally block turns both back on even
            // when parsing fails.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Repaints now so the disabled button shows before the thread sleeps; otherwise the
            // form would not redraw until the method returns.
            Refresh();
            try
            {

            // Checked means every value comes from DateTime.Now; otherwise it comes from the
            // TbSynchronize text boxes and CbSynchronizeDay.
            if (ChbSynchronizePCTime.Checked)
            {
                // Maps the weekday to 1..7 with Monday = 1 and Sunday = 7, unlike DayOfWeek's own
                // numbering where Sunday is 0. DayOfWeek.ToString() returns the enum name
                // regardless of culture, so exactly one branch matches.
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

                // Minutes and seconds are packed as BCD, one decimal digit per nibble: minute
                // tens, minute units, second tens, second units, one second ahead. At 37:45 this gives
                // 0x3746.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                // BCD needs each decimal digit separately: minute 37 gives 3 << 12 plus 7 << 8.
                // Taking minute and second from the same 'ahead' value keeps them consistent, so
                // minute 12 second 59 becomes 13:00 and is sent as 0x1300.
                long SendValue_Minute = (ahead.Minute / 10 << 12) + (ahead.Minute % 10 << 8) + (ahead.Second / 10 << 4) + (ahead.Second %10);
                // This call comes before each of the four words in both branches; every register
                // write below is paired with it.
                SetMaskValue(1, 1, 2);
                // 65535 spans the full 16-bit width of the packed minute/second word.
                SetMaskValue(65535, SendValue_Minute, 48);
                // 300 ms pause on the UI thread before the next word; the manual branch waits 500
                // ms.
                Thread.Sleep(300);

                // Weekday number goes in the high byte as plain binary and the BCD hour in the low
                // byte: Wednesday at 14 h gives (3 << 8) + 0x14 = 0x0314. The hour is read from
                // DateTime.Now again, not from 'ahead'.
                SendValue_Minute = (den << 8) + ((DateTime.Now.Hour / 10 << 4) + (DateTime.Now.Hour % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, SendValue_Minute, 49);
                Thread.Sleep(300);

                // Only the two-digit BCD year goes to register 51, and here it comes from the
                // PC clock. 2024 gives 0x24.
                SendValue_Minute = ((DateTime.Now.Year - 2000)/ 10 << 4) + ((DateTime.Now.Year - 2000) % 10);
                // In this branch register 51 (year) is written before register 50 (month/day); the
                // manual branch writes 50 first.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, SendValue_Minute, 51);
                Thread.Sleep(300);

                // Month in the high byte and day of month in the low byte, both BCD: 5 December
                // gives 0x1205.
                SendValue_Minute = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + ((DateTime.Now.Day / 10 << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, SendValue_Minute, 50);
                Thread.Sleep(300);
            }
            else
            {
                // TimeSpan normalizes the added second: 37 min 59 s becomes 38 min 0 s.
                // Convert.ToInt16 throws FormatException for non-numeric or empty text and
                // OverflowException outside -32768..32767, both caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // Same BCD layout as the PC branch: 38 min 0 s gives 0x3800. Only Minutes and
                // Seconds are packed, so a carry into TimeSpan.Hours is not sent (59 min 59 s
                // gives 0x0000).
                long SendValue_Minute = (entered.Minutes/10 << 12) + (entered.Minutes %10 << 8) + (entered.Seconds/10 << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, SendValue_Minute, 48);
                Thread.Sleep(300);

                // Compares the combobox text with the English day names; text matching none of
                // them leaves den holding whatever value it had before this call.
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

                // The hour text is parsed twice, once per BCD digit: hour 9 gives 0x09 in the low
                // byte, and den << 8 places the weekday above it.
                SendValue_Minute = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) /10 <<4) + (Convert.ToInt16(TbSynchronizeHour.Text) %10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, SendValue_Minute, 49);
                // Manual writes wait 500 ms between words instead of 300 ms.
                Thread.Sleep(500);

                // Month and day of month come from their own boxes and are packed as in the PC
                // branch: month 7, day 23 gives 0x0723.
                SendValue_Minute = (Convert.ToInt16(TbSynchronizeMonth.Text)/10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text)%10 << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, SendValue_Minute, 50);
                Thread.Sleep(500);

                // Subtracting 2000 keeps two BCD digits of the year: 2031 gives 0x31.
                SendValue_Minute = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) %10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, SendValue_Minute, 51);
                Thread.Sleep(500);
            }
            
            }
            catch (FormatException)
            {
                // Reached on the first box that fails to parse; registers written before it keep
                // their new values and the remaining writes are skipped.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Raised for a number outside the Int16 range, such as 40000, and handled the same
                // way as non-numeric text.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on success and on any exception, including ones not caught above, so the
                // button and the timer are switched back on.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Sorts seven blocks of SCHEDULE, starting at 54, 66, 78, 90, 102, 114 and 126, each
        /// holding six pairs of key (even index) and value (next index), into ascending key order
        /// by bubble sort. Each block has its own copy of the same loop pair, pairs move as units,
        /// and no pair crosses into another block.
        /// </summary>
        private void sortprogram()
        {
            // Both i++ statements advance i, so it takes 1, 3, 5, 7, 9: five passes, enough for
            // six pairs because each pass carries the largest remaining key to the end of the
            // block.
            for (int i = 1; i < 11; i++)
            {
                // The extra x++ makes x step by two over 54, 56, 58, 60, 62, comparing each key
                // with the next pair's key; the last comparison reads SCHEDULE[64] and may swap
                // into index 65.
                for (int x = 54; x < 64; x++)
                {
                    // Strict > leaves equal keys where they are, so pairs with the same key keep
                    // their order. Example: keys 800 at 54 and 600 at 56 swap, and their values at
                    // 55 and 57 swap with them.
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        // Both halves of the later pair are saved before being overwritten, so key
                        // and value are exchanged together.
                        long nextKey = SCHEDULE[x + 2];
                        long nextValue = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = nextKey;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = nextValue;
                    }
                    // Second half of the stride of two; without it x would land on value slots and
                    // compare values with keys.
                    x++;
                }
                // Together with the loop increment, moves i on by two per pass.
                i++;
            }

            // Same sort for the block at 66..77; only the start index differs.
            for (int i = 1; i < 11; i++)
            {
                for (int x = 66; x < 76; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long nextKey = SCHEDULE[x + 2];
                        long nextValue = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = nextKey;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = nextValue;
                    }
                    x++;
                }
                i++;
            }

            // Same sort for the block at 78..89.
            for (int i = 1; i < 11; i++)
            {
                for (int x = 78; x < 88; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long nextKey = SCHEDULE[x + 2];
                        long nextValue = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = nextKey;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = nextValue;
                    }
                    x++;
                }
                i++;
            }

            // Same sort for the block at 90..101.
            for (int i = 1; i < 11; i++)
            {
                for (int x = 90; x < 100; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long nextKey = SCHEDULE[x + 2];
                        long nextValue = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = nextKey;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = nextValue;
                    }
                    x++;
                }
                i++;
            }

            // Same sort for the block at 102..113.
            for (int i = 1; i < 11; i++)
            {
                for (int x = 102; x < 112; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long nextKey = SCHEDULE[x + 2];
                        long nextValue = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = nextKey;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = nextValue;
                    }
                    x++;
                }
                i++;
            }

            // Same sort for the block at 114..125.
            for (int i = 1; i < 11; i++)
            {
                for (int x = 114; x < 124; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long nextKey = SCHEDULE[x + 2];
                        long nextValue = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = nextKey;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = nextValue;
                    }
                    x++;
                }
                i++;
            }

            // Same sort for the last block at 126..137; its final comparison reads SCHEDULE[136]
            // and may swap into 137.
            for (int i = 1; i < 11; i++)
            {
                for (int x = 126; x < 136; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long nextKey = SCHEDULE[x + 2];
                        long nextValue = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = nextKey;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = nextValue;
                    }
                    x++;
                }
                i++;
            }
        }

        #region ::: FUNCTIONS Checkbox/Radiobutton :::

        /// <summary>
        /// Bit 0 of register 45 follows the box: the bit value is passed as both first and second
        /// argument when checked, and 0 as the second when cleared. CheckedChanged fires on both
        /// check and uncheck, and nothing is written while allowwrite is false.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    SetMaskValue(1, 1, 45);
                }
                else
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }

        /// <summary>
        /// Bit 1 (2) of register 45, same pattern as the Comfort box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    SetMaskValue(2, 2, 45);
                }
                else
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }

        /// <summary>
        /// Bit 2 (4) of register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                {
                    SetMaskValue(4, 4, 45);
                }
                else
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }

        /// <summary>
        /// Uses the same bit 0 of register 45 as the Comfort box; Night and Depression likewise
        /// share bits 1 and 2 with Precomfort and Economy, so each of those pairs of boxes drives
        /// one bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    SetMaskValue(1, 1, 45);
                }
                else
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                {
                    SetMaskValue(2, 2, 45);
                }
                else
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                {
                    SetMaskValue(4, 4, 45);
                }
                else
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }

        /// <summary>
        /// Bit 3 (8) of register 45; the Party box below takes bit 4 (16).
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(8, 8, 45);
                }
                else
                {
                    SetMaskValue(8, 0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue(16, 16, 45);
                }
                else
                {
                    SetMaskValue(16, 0, 45);
                }
            }
        }

        /// <summary>
        /// Only the radio becoming checked writes, so the button losing its check when the
        /// selection moves sends nothing. Register 22 receives 0x8000 plus one mode bit: 32769 is
        /// 0x8001.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        /// <summary>
        /// 32770 is 0x8002, the second mode bit.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        /// <summary>
        /// 32772 is 0x8004, the third mode bit.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(1048575, 32772, 22);
                }
            }
        }

        /// <summary>
        /// Day, Night and Depression send the same words as Comfort, Precomfort and Economy
        /// (0x8001, 0x8002, 0x8004).
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(65535, 32772, 22);
                }
            }
        }

        /// <summary>
        /// Auto sends 0x8008; Party below sends 0x8010.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(65535, 32776, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(65535, 32784, 22);
                }
            }
        }


        /// <summary>
        /// Register 44 has one bit per box: 1, 2, 4, 8, 16, 32, 64 and 128 for the temperature and
        /// time boxes in the order they appear, then 256 for presence mode, 512 for fan mode and
        /// 1024 for the time program.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(1, 1, 44);
                }
                else
                {
                    SetMaskValue(1, 0, 44);
                }
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(2, 2, 44);
                }
                else
                {
                    SetMaskValue(2, 0, 44);
                }
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(4, 4, 44);
                }
                else
                {
                    SetMaskValue(4, 0, 44);
                }
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(8, 8, 44);
                }
                else
                {
                    SetMaskValue(8, 0, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(16, 16, 44);
                }
                else
                {
                    SetMaskValue(16, 0, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(32, 32, 44);
                }
                else
                {
                    SetMaskValue(32, 0, 44);
                }
            }
        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(64, 64, 44);
                }
                else
                {
                    SetMaskValue(64, 0, 44);
                }
            }
        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(128, 128, 44);
                }
                else
                {
                    SetMaskValue(128, 0, 44);
                }
            }
        }

        /// <summary>
        /// Takes bit 10 (1024) even though it sits before the 256 and 512 handlers.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(1024, 1024, 44);
                }
                else
                {
                    SetMaskValue(1024, 0, 44);
                }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(256, 256, 44);
                }
                else
                {
                    SetMaskValue(256, 0, 44);
                }
            }
        }

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    SetMaskValue(512, 512, 44);
                }
                else
                {
                    SetMaskValue(512, 0, 44);
                }
            }
        }

        /// <summary>
        /// Register 46 holds one bit per allowed fan mode: Auto 1, Off 2, Man1 4, Man2 8, Man3 16.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(1, 1, 46);
                }
                else
                {
                    SetMaskValue(1, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(2, 2, 46);
                }
                else
                {
                    SetMaskValue(2, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(4, 4, 46);
                }
                else
                {
                    SetMaskValue(4, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue(8, 8, 46);
                }
                else
                {
                    SetMaskValue(8, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue(16, 16, 46);
                }
                else
                {
                    SetMaskValue(16, 0, 46);
                }
            }
        }

        /// <summary>
        /// Register 23 uses the same 0x8000-plus-one-bit words as register 22: Auto 0x8001 through
        /// Man3 0x8010.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    SetMaskValue(65535, 32769, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    SetMaskValue(65535, 32770, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    SetMaskValue(65535, 32772, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue(65535, 32776, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(65535, 32784, 23);
                }
            }
        }
        
        #endregion ::: FUNCTIONS Checkbox/Radiobutton :::

        #region ::: FUNCTIONS Combobox :::

        /// <summary>
        /// Parity is a two-bit field (mask 3) in register 4: None 0, Even 1, Odd 2. The ifs are
        /// checked separately, and text matching none of them writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                { 
                    SetMaskValue(3, 0, 4);
                }

                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(3, 1, 4);
                }

                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(3, 2, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 2 (mask 4) of the same register 4, which does not overlap the parity
        /// field: One clears it, Two sets it.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(4, 0, 4);
                }

                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(4, 4, 4);
                }
            }
        }

        #endregion ::: FUNCTIONS Combobox :::

        /// <summary>
        /// Inverted sense: checking Hotel clears bit 0 of register 25 and unchecking sets it. The
        /// handler also swaps which of groupBox9 and groupBox10 is enabled, but only while
        /// allowwrite is true, so a change made while it is false leaves both group boxes as they
        /// were.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(1, 0, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(1, 1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bits 1, 2, 3, 6 and 7 of register 25 (values 2, 4, 8, 64, 128) follow the Absolute,
        /// stop-fan-heating, stop-fan-cooling, valve-exercise and valve-polarity radios in turn.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue(2, 2, 25);
                }
                else
                {
                    SetMaskValue(2, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    SetMaskValue(4, 4, 25);
                }
                else
                {
                    SetMaskValue(4, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    SetMaskValue(8, 8, 25);
                }
                else
                {
                    SetMaskValue(8, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    SetMaskValue(64, 64, 25);
                }
                else
                {
                    SetMaskValue(64, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    SetMaskValue(128, 128, 25);
                }
                else
                {
                    SetMaskValue(128, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0 of register 28; the DI2 alarm and temperature-correction reset radios below use
        /// bits 2 and 3.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    SetMaskValue(1, 1, 28);
                }
                else
                {
                    SetMaskValue(1, 0, 28);
                }
            }
        }

        /// <summary>
        /// Mask 65282 is 0xFF02, covering bit 1 and the high byte; value 2 sets bit 1 and zeroes
        /// bits 8..15, in step with the slave-count box being reset to "0" and locked. Disabling
        /// writes only bit 1 and unlocks the box, so the high byte is left as it is.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue(65282, 2, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue(2, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Bits 0, 1 and 2 of register 40 follow the Temp, OutTemp and Time boxes respectively.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue(1, 1, 40);
                }
                else
                {
                    SetMaskValue(1, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    SetMaskValue(2, 2, 40);
                }
                else
                {
                    SetMaskValue(2, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    SetMaskValue(4, 4, 40);
                }
                else
                {
                    SetMaskValue(4, 0, 40);
                }
            }
        }

        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    SetMaskValue(4, 4, 28);
                }
                else
                {
                    SetMaskValue(4, 0, 28);
                }
            }
        }

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue(8, 8, 28);
                }
                else
                {
                    SetMaskValue(8, 0, 28);
                }
            }
        }

        #region ::: Quick Edit Mode :::

        /// <summary>
        /// The low byte of register 42 (mask 255) holds the quick-edit choice as a number: None 0,
        /// Presence 1, Fan 2. Only the radio becoming checked writes.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                {
                    SetMaskValue(255, 0, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                {
                    SetMaskValue(255, 1, 42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                {
                    SetMaskValue(255, 2, 42);
                }
            }
        }

        #endregion

        #region ::: FUNCTIONS Texbox/Numericupdown :::

        /// <summary>
        /// Saves the text when the box gains focus so a rejected entry can be put back. lastvalue
        /// is one field also set by LongPushTime_Enter, so it holds the text of whichever box was
        /// entered last.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Only Return triggers validation and a write; other keys pass through untouched.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // Holds the lock on this form object across the write and the lastvalue
                        // update, so it cannot overlap other code that locks the same form.
                        Monitor.Enter(this);
                        // Scales to tenths: 2.5 becomes 25 and 25.5 becomes 255. Convert.ToInt64
                        // rounds to the nearest integer with ties to even rather than truncating.
                        ushort temp = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        // Writes the scaled value into the low byte (mask 255) of register 41.
                        SetMaskValue(255, temp, 41);
                        // The accepted text becomes the value restored after a later invalid
                        // entry.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 25.5)", "Show time",
                 MessageBoxButtons.OK);
                        // Out-of-range input writes nothing and puts back the saved text.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as a FormatException from non-numeric text, shows the same
                // message and restores the saved text.
                DialogResult result = MessageBox.Show("Only number (0 -> 25.5)", "Show time",
                 MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box validates and writes exactly as Return does, so pressing Return and then
        /// moving focus writes the same value twice.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort temp = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(255, temp, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 25.5)", "Show time",
                 MessageBoxButtons.OK);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 25.5)", "Show time",
                 MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only records the current text in the shared lastvalue field; nothing is written here.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        #endregion ::: FUNCTIONS Texbox/Numericupdown :::
    }
}
