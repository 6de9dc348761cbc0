/*
 * Turns edits on this form into device register writes through SetMaskValue and SetValue.
 * TimeSynchronize packs the clock, taken from the PC or from the Synchronize boxes, into BCD words
 * and writes them to registers 48 to 51, pausing after each word while BtSynchronize and
 * ReadingTimer are disabled. Checkbox handlers set or clear single bits in registers 44 and 45,
 * and radio-button handlers write a mode word with bit 15 set to register 22; all of them write
 * only while allowwrite is true. Temperature boxes save their text in the shared lastvalue on
 * Enter, then on Return or Leave parse, range-check and scale the value by 100 before writing, and
 * put lastvalue back when parsing or the check fails. sortprogram reorders the key/value pairs
 * inside seven six-pair blocks of SCHEDULE in place.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Threading;

namespace Caldelio
{
    public partial class FormUC150 : Form
    {
        /// <summary>
        /// Writes the device clock as four BCD words: register 48 holds minute and second, 49 the
        /// day of week and hour, 50 month and day, and 51 the two-digit year. Before each word it
        /// calls SetMaskValue(1, 1, 2) for register 2, then sleeps 300 ms in the PC branch or 500
        /// ms in the manual branch. BtSynchronize and ReadingTimer stay off for the whole sequence,
        /// so the timer raises no ticks between the writes.
        /// </summary>
        private void TimeSynchronize()
        {
            this.BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Repaints the form at once, so the disabled button shows before the sleeps below
            // block the calling thread.
            this.Refresh();
            try
            {
            // With the box checked, every field comes from the PC clock. Otherwise every field
            // comes from the Synchronize text boxes and the day combo box.
            if (ChbSynchronizePCTime.Checked == true)
            {
                // den runs from Monday = 1 to Sunday = 7 and is found by comparing the DayOfWeek
                // name. This numbering is not the DayOfWeek numeric value, where Sunday is 0 and
                // Monday is 1.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday")
                {
                    den = 1;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                {
                    den = 2;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                {
                    den = 3;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday")
                {
                    den = 4;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday")
                {
                    den = 5;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday")
                {
                    den = 6;
                }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday")
                {
                    den = 7;
                }
                // Minutes are packed as two BCD digits in the high byte and seconds as two BCD
                // digits in the low byte, taken one second ahead. For 37 min 45 s this gives
                // 0x3746.
                System.DateTime next = System.DateTime.Now.AddSeconds(1);
                long temp = ((next.Minute / 10) << 12)
                 + ((next.Minute % 10) << 8)
                 + ((next.Second / 10) << 4)
                 + (next.Second % 10);
                // The same pair of calls is repeated before every word: SetMaskValue on register 2
                // with mask 1 and value 1 first, then the full 16-bit word with mask 65535.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)temp, 48);
                System.Threading.Thread.Sleep(300);
                // den goes in the high byte and the hour as two BCD digits in the low byte.
                // Wednesday at 14 h gives (3 << 8) + 0x14 = 0x0314. The hour is read from the
                // clock now, after the 300 ms pause, and not from next.
                temp = (den << 8) + (((System.DateTime.Now.Hour / 10) << 4) + System.DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)temp, 49);
                System.Threading.Thread.Sleep(300);
                // In PC mode the year comes from the PC clock. Only the last two digits
                // are kept, as BCD: 2024 gives 0x24.
                temp = (((System.DateTime.Now.Year - 2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)temp, 51);
                System.Threading.Thread.Sleep(300);
                // Month in BCD goes in the high byte and day of month in BCD in the low byte: 7
                // March gives 0x0307 and 25 December gives 0x1225. This branch writes register 51
                // before 50, while the manual branch writes 50 first.
                temp = ((System.DateTime.Now.Month / 10) << 12) | ((System.DateTime.Now.Month % 10) << 8) | ((((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)temp, 50);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // This is the same minute/second packing as the PC branch, taken from the text
                // boxes. Convert.ToInt16 throws on empty or non-numeric text, caught below.
                TimeSpan entered = new TimeSpan(0, System.Convert.ToInt16(TbSynchronizeMinute.Text), System.Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // Adding one to the seconds lets TimeSpan carry into the minutes. 12 min 59 s
                // becomes 13 min 0 s and is packed as 0x1300. 59 min 59 s becomes one whole hour,
                // so Minutes and Seconds are both 0, and the hour written later is still the one
                // typed in TbSynchronizeHour.
                long temp = (((entered.Minutes / 10) << 12)
                 + ((entered.Minutes % 10) << 8)
                 + ((entered.Seconds / 10) << 4)
                 + (entered.Seconds % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)temp, 48);
                System.Threading.Thread.Sleep(300);
                // The combo box text is matched exactly against the seven English day names. Text
                // that matches none of them leaves den with the value it already held from an
                // earlier run.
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
                // This has the same layout as the PC branch: den in the high byte and the entered
                // hour in BCD in the low byte. An hour of 9 gives a low byte of 0x09, and 23 gives
                // 0x23.
                temp = (den << 8) + (((System.Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + System.Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)temp, 49);
                // The manual branch waits 500 ms after each word, against 300 ms in the PC branch.
                System.Threading.Thread.Sleep(500);
                // Month and day number are read from their own boxes and packed like the PC
                // branch: month 11 with day 4 gives 0x1104.
                temp = (((System.Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12)
                 + ((System.Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8)
                 + (((System.Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (System.Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)temp, 50);
                System.Threading.Thread.Sleep(500);
                // The entered year less 2000 is split into tens and units digits, so 2031 gives
                // 0x31.
                temp = (((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4)
                 + ((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)temp, 51);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Both catch blocks show the same text. Nothing is rolled back, so a word written
                // before the failing conversion keeps its new value. In the manual branch, bad
                // hour text fails only after register 48 has been written.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Convert.ToInt16 throws this for numeric text outside -32768 to 32767, such as
                // 40000.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Re-enables what was disabled at the start, also when a write above throws.
                this.BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place, starting at 54, 66, 78, 90, 102, 114 and 126
        /// and each 12 slots long, so indices 54 to 137 are touched. Each block holds six pairs: an
        /// even-index key followed by its odd-index value. A bubble sort orders the pairs by key,
        /// smallest first, and moves each value along with its key.
        /// </summary>
        private void sortprogram()
        {
            // x only counts passes. It takes 1, 3, 5, 7 and 9, giving five passes, which is enough
            // to bubble six pairs into order. y visits the keys 54 to 62 and compares each with
            // the key two slots on, so the last comparison reaches index 64.
            for (int x = 1; x < 11; x = x + 2)
            {
                for (int y = 54; y < 64; y = y + 2)
                {
                    // The strict > leaves pairs with equal keys in their existing order. For keys
                    // 3 at 54 and 1 at 56, the swap puts 1 at 54 and 3 at 56, and the values at 55
                    // and 57 trade places with them.
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        // The later pair's key and value are saved first, because both of their
                        // slots are overwritten from the earlier pair before the saved copies are
                        // put back.
                        long tempday = SCHEDULE[y + 2];
                        long temp = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = tempday;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = temp;
                    }
                }
            }
            // Second block, indices 66 to 77. The loops that follow repeat the same sort with the
            // base moved 12 further each time, up to the block at 126.
            for (int x = 1; x < 11; x = x + 2)
            {
                for (int y = 66; y < 76; y = y + 2)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long tempday = SCHEDULE[y + 2];
                        long temp = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = tempday;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = temp;
                    }
                }
            }
            for (int x = 1; x < 11; x = x + 2)
            {
                for (int y = 78; y < 88; y = y + 2)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long tempday = SCHEDULE[y + 2];
                        long temp = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = tempday;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = temp;
                    }
                }
            }
            for (int x = 1; x < 11; x = x + 2)
            {
                for (int y = 90; y < 100; y = y + 2)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long tempday = SCHEDULE[y + 2];
                        long temp = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = tempday;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = temp;
                    }
                }
            }
            for (int x = 1; x < 11; x = x + 2)
            {
                for (int y = 102; y < 112; y = y + 2)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long tempday = SCHEDULE[y + 2];
                        long temp = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = tempday;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = temp;
                    }
                }
            }
            for (int x = 1; x < 11; x = x + 2)
            {
                for (int y = 114; y < 124; y = y + 2)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long tempday = SCHEDULE[y + 2];
                        long temp = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = tempday;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = temp;
                    }
                }
            }
            for (int x = 1; x < 11; x = x + 2)
            {
                for (int y = 126; y < 136; y = y + 2)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long tempday = SCHEDULE[y + 2];
                        long temp = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = tempday;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = temp;
                    }
                }
            }
        }
        /// <summary>
        /// Sets or clears bit 0 (mask 1) of register 45. The Day handler writes the same bit,
        /// Precomfort and Night share mask 2, and Economy and Depression share mask 4.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, the write is skipped, so Checked changes made while it is
            // off reach no register.
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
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
        /// Mask 2 of register 45, with value 2 when checked and 0 when cleared.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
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
        /// Mask 4 of register 45, the same bit the Depression handler writes.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true)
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
        /// Writes the same bit of register 45 as the Comfort handler.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true)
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
        /// Writes the same bit of register 45 as the Precomfort handler.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true)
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
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true)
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
        /// Mask 8 of register 45. No other handler here passes this mask for register 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue(8, 8, 45);
                }
                else
                {
                    SetMaskValue(8, 0, 45);
                }
            }
        }

        /// <summary>
        /// Mask 16 of register 45, with value 16 when checked and 0 when cleared.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true)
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
        /// Writes register 22 with mask 65535. The value is the mode bit, here 1, plus 32768 for
        /// bit 15, which gives 32769. Only the newly checked button writes, because CheckedChanged
        /// also fires on the button that loses its check, and that event fails the Checked test.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                {
                    SetMaskValue(65535, 1 + 32768, 22);
                }

            }
        }

        /// <summary>
        /// Precomfort writes 2 + 32768 = 32770 to register 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                {
                    SetMaskValue(65535, 2 + 32768, 22);
                }
            }
        }

        /// <summary>
        /// Economy's value is 4 + 32768 = 32772.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                {
                    SetMaskValue(1048575, 4 + 32768, 22);
                }
            }
        }

        /// <summary>
        /// Day writes the same word as Comfort, 32769. Night writes the same as Precomfort, 32770,
        /// and Depression the same as Economy's value, 32772.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                {
                    SetMaskValue(65535, 1 + 32768, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                {
                    SetMaskValue(65535, 2 + 32768, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                {
                    SetMaskValue(65535, 4 + 32768, 22);
                }
            }
        }

        /// <summary>
        /// Auto writes 8 + 32768 = 32776 and Party writes 16 + 32768 = 32784.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                {
                    SetMaskValue(65535, 8 + 32768, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                {
                    SetMaskValue(65535, 16 + 32768, 22);
                }
            }
        }

        /// <summary>
        /// Register 44 gets one bit per editable setting. The masks are 1 to 128 for TempCorrection
        /// through Time, 256 for PresenceMode and 1024 for TimeProgram. Each handler passes only
        /// its own bit as the mask, with the bit or 0 as the value.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked == true)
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
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked == true)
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
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked == true)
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
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked == true)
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
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true)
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
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked == true)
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
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked == true)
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
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked == true)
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
        /// TimeProgram uses mask 1024, which is bit 10, while PresenceMode uses 256, which is bit
        /// 8.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TimeProgram.Checked == true)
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
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked == true)
                {
                    SetMaskValue(256, 256, 44);
                }
                else
                {
                    SetMaskValue(256, 0, 44);
                }
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every temperature box. Each Enter handler overwrites it
        /// with that box's current text, and the KeyDown and Leave handlers put it back when input
        /// is rejected.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Acts only on Return. It parses the text, checks it against valueminreltempcorr and
        /// valuemaxreltempcorr (both bounds inclusive), scales it by 100 and passes it to SetValue
        /// with 11. Other keys return without parsing anything.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The single & evaluates both comparisons. The bounds are converted again on
                    // every Return, so a bound that fails to parse also ends in the catch block.
                    if (System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr) &
                        System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= System.Convert.ToDouble(valueminreltempcorr))
                    {
                        // The form's monitor is held while the shared field shortvalue is computed
                        // and written and lastvalue is updated.
                        Monitor.Enter(this);
                        // Convert.ToInt16 rounds the scaled double to a whole number, so -1.5
                        // becomes -150. A scaled result outside -32768 to 32767 throws
                        // OverflowException, which is handled by the catch below.
                        shortvalue = (System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100));
                        SetValue((shortvalue), 11);
                        // lastvalue changes only after a write, so a later rejection restores this
                        // accepted text.
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved on Enter or at the last accepted write.
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including bad text in the box or in either bound, shows the same
                // range message and restores lastvalue.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return path's check, scaling and write whenever focus leaves the box. Text
        /// already accepted with Return is therefore written a second time on leave.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr) &
                        System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= System.Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    shortvalue = (System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100));
                    SetValue((shortvalue), 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// The setpoint is written on Return to register 14 as hundredths in a 16-bit word, a
        /// negative value as its two's complement.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes when exactly one comparison holds. 21.5 passes (first true,
                    // second false), 250 fails (both false), and -200 or lower fails (both true).
                    // The accepted range is therefore above -200 up to 199.99.
                    if (System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                        System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // For example, 21.5 becomes 2150. A negative result is sent as its 16-bit
                        // two's complement.
                        ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                        // Passes mask 65535, so all 16 bits of ushortvalue are given. For example,
                        // -5.5 becomes -550 and is sent as 65536 - 550 = 64986.
                        SetMaskValue(65535, ushortvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Message and caption carry the same text. After the box is closed, the
                        // rejected text is replaced by lastvalue.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A parse failure or an OverflowException from the scaling lands here and gets the
                // same message and restore as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same parse, XOR range check and write to register 14 as the Return path
        /// whenever focus leaves the box, without looking at any key.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                        System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating setpoint. It uses the same Return test, XOR range check and hundredths
        /// scaling as the day box, and writes to register 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                        System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // 18 gives 1800, and -3.25 gives -325, which is sent as 65211.
                        ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                        SetMaskValue(65535, ushortvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the Leave counterpart for register 15. It writes the value again even when
        /// Return has already sent it.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                        System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Depression heating setpoint. It uses the same parse, range check and scaling as the
        /// other heating boxes, and writes to register 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                        System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // 7.5 becomes 750, and 199.99 becomes 19999, which is the largest value
                        // the check lets through.
                        ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                        SetMaskValue(65535, ushortvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the Leave counterpart for register 16, with the same rejection handling that
        /// restores lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                        System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)System.Convert.ToInt16(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores this box's text in the shared lastvalue when focus arrives, replacing whatever
        /// text another box left there.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
    }
}
