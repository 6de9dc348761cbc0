/*
 * Turns user actions in a module window into writes of module words through SetMaskValue, with the
 * bit mask as the first argument, the new bits as the second and the word number as the third.
 * Except for the time synchronization, every handler writes only while allowwrite is true. Time
 * synchronization packs the clock into BCD digits and writes words 48 to 51 one after another with
 * pauses, taking the time from the PC clock or from text boxes. Check boxes set or clear single
 * bits in words 25, 28, 40, 44, 45 and 46, and radio groups write one code per selection to words
 * 22 and 23. Combo boxes write small fields in words 4 and 42, and two text boxes write tenths of
 * a unit to words 41 and 43, restoring the last accepted text on bad input. sortprogram reorders
 * the weekly schedule in SCHEDULE in place.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0102: Form
    {
        #region "Time synchtonize"
        /// <summary>
        /// Writes the clock to the module as four packed words. The button and the reading timer
        /// are off for the whole run. Before each word it calls SetMaskValue(1, 1, 2), then writes
        /// the word with a full 16-bit mask and pauses. The two modes write the words in a
        /// different order and pause for different times.
        /// </summary>
        private void TimeSynchronize()
        {
            // Reused for each packed word in turn; it holds only the current word's value when
            // SetMaskValue is called.
            long data = 0;
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Repaints now so the disabled button shows before the UI thread is blocked by the
            // Thread.Sleep calls below.
            this.Refresh();
            // Only FormatException and OverflowException from the text-box conversions are caught
            // here; any other exception leaves the method after the finally block has run.
            try
            {
            // In PC mode the year comes from the PC clock, as the other fields do.
            if (ChbSynchronizePCTime.Checked)
            {
                // Maps the weekday to 1 for Monday through 7 for Sunday, which differs from
                // DayOfWeek's own numbering where Sunday is 0. DayOfWeek.ToString() gives the enum
                // name whatever the culture, so one of the seven branches always matches.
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
                // Each decimal digit takes one nibble: minute tens, minute units, second tens,
                // then second units, one second ahead. For 14:37:05 this gives 0x3706.
                DateTime next = DateTime.Now.AddSeconds(1);
                data = (next.Minute / 10 << 12) + (next.Minute % 10 << 8) + (next.Second / 10 << 4) + (next.Second % 10);
                // The same SetMaskValue(1, 1, 2) call comes before each of the four time words, in
                // both modes.
                SetMaskValue(1, 1, 2);
                // Mask 65535 replaces all sixteen bits of word 48 with the packed minutes and
                // seconds.
                SetMaskValue(65535, data, 48);
                // This branch pauses four times for 300 ms, so the window is unresponsive for
                // about 1.2 s.
                Thread.Sleep(300);
                // Only word 48 uses the one-second-ahead value; this and the later words read
                // DateTime.Now again after each pause. Day number in the high byte, BCD hour in
                // the low byte: Thursday at 09 h gives (4 << 8) + 0x09 = 0x0409.
                data = (den << 8) + ((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 49);
                Thread.Sleep(300);
                // Keeps the two digits after 2000 as BCD in the low byte, with the tens digit in
                // bits 4 to 7. The layout holds for years 2000 to 2099; from 2100 on, the tens
                // value reaches 10 and no longer fits one decimal digit.
                data = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
                SetMaskValue(1, 1, 2);
                // In this branch the year word 51 is written before the month and day word 50; the
                // manual branch writes 50 first and then 51.
                SetMaskValue(65535, data, 51);
                Thread.Sleep(300);
                // Same nibble layout as word 48: month tens, month units, day tens and day units
                // from the high nibble down.
                data = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + ((DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 50);
                Thread.Sleep(300);
            }
            else
            {
                // The extra second is normalised by TimeSpan. Minute 12 and second 59 become
                // 13:00, giving 0x1300. Minute 59 and second 59 become one hour with Minutes 0,
                // giving 0x0000. That carried hour is not used, because word 49 takes its hour
                // from its own box.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                data = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                // Word 48 is written before any other box is parsed. A bad hour, date or year text
                // stops the sequence after this write, and this write is not undone.
                SetMaskValue(65535, data, 48);
                Thread.Sleep(300);
                // If the combo box text matches none of the seven names, den keeps whatever value
                // it held before this call.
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
                // The hour box is parsed twice, once for each digit. Friday and "7" give (5 << 8)
                // + 0x07 = 0x0507. An hour above 99 would spill into the day byte.
                data = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 49);
                // The manual branch pauses for 500 ms after the hour, date and year words, so the
                // whole sequence blocks for about 1.8 s.
                Thread.Sleep(500);
                // Month and day boxes are packed with the same four-nibble layout as word 50 in
                // the PC branch; each box is converted twice.
                data = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 50);
                Thread.Sleep(500);
                // The year box must hold the full year, because 2000 is subtracted before the two
                // BCD digits are formed.
                data = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 51);
                Thread.Sleep(500);
        }
            }
            catch (FormatException)
            {
                // Both conversion failures show the same message; the words written before the
                // failing box stay written.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // The button and the timer are re-enabled also when a write above throws.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
        #endregion

        #region Sort program
        /// <summary>
        /// Sorts each weekday's block of SCHEDULE in place. Each block has twelve entries forming
        /// six two-word pairs, and pairs are ordered by their first word, with both words moving
        /// together. Inside the loops, i++ and j++ add a second step to each loop's own step, so i
        /// runs 1, 3, 5, 7, 9 for five passes and j visits only the first word of each pair. Five
        /// bubble passes over six pairs are enough to fully order them. Pairs with equal first
        /// words are not swapped, so they keep their relative order.
        /// </summary>
        private void sortprogram()
        {
            // sort monday
            for (int i = 1; i < 11; i++)
            {
                // Monday covers indices 54 to 65. j takes the values 54, 56, 58, 60 and 62 and is
                // compared with j + 2, so the last pair touched is at 64 and 65.
                for (int j = 54; j < 64; j++)
                {
                    // Example: the pairs (30, 8) at 54 and 55 and (10, 9) at 56 and 57 become (10,
                    // 9) and (30, 8). Only the first words decide the order.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long min = SCHEDULE[j + 2];
                        long hour = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j] = min;
                        SCHEDULE[j + 1] = hour;

                    }
                    // Together with the loop's own j++, this moves j by two, so it always lands on
                    // the first word of a pair.
                    j++;
                }
                // Together with the loop's own i++, this limits the outer loop to five passes.
                i++;
            }
            // tuesday
            for (int i = 1; i < 11; i++)
            {
                // Tuesday covers 66 to 77; each day block starts twelve entries after the previous
                // one.
                for (int j = 66; j < 76; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long min = SCHEDULE[j + 2];
                        long hour = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j] = min;
                        SCHEDULE[j + 1] = hour;

                    }
                    j++;
                }
                i++;
            }
            //wednesday
            for (int i = 1; i < 11; i++)
            {
                // Wednesday covers 78 to 89.
                for (int j = 78; j < 88; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long min = SCHEDULE[j + 2];
                        long hour = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j] = min;
                        SCHEDULE[j + 1] = hour;

                    }
                    j++;
                }
                i++;

            }
            //thursday
            for (int i = 1; i < 11; i++)
            {
                // Thursday covers 90 to 101.
                for (int j = 90; j < 100; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long min = SCHEDULE[j + 2];
                        long hour = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j] = min;
                        SCHEDULE[j + 1] = hour;

                    }
                    j++;
                }
                i++;
            }
            //firday
            for (int i = 1; i < 11; i++)
            {
                // Friday covers 102 to 113.
                for (int j = 102; j < 112; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long min = SCHEDULE[j + 2];
                        long hour = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j] = min;
                        SCHEDULE[j + 1] = hour;

                    }
                    j++;
                }
                i++;
            }
            //saturday
            for (int i = 1; i < 11; i++)
            {
                // Saturday covers 114 to 125.
                for (int j = 114; j < 124; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long min = SCHEDULE[j + 2];
                        long hour = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j] = min;
                        SCHEDULE[j + 1] = hour;

                    }
                    j++;
                }
                i++;
            }
            //sunday
            for (int i = 1; i < 11; i++)
            {
                // Sunday covers 126 to 137, so SCHEDULE must have at least 138 entries for this
                // pass not to go out of range.
                for (int j = 126; j < 136; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long min = SCHEDULE[j + 2];
                        long hour = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j] = min;
                        SCHEDULE[j + 1] = hour;

                    }
                    j++;
                }
                i++;

            }


            return;
        }
        #endregion

        #region Checkbox Editable - PresenceMode
        /// <summary>
        /// Sets bit 0 of word 45 when the box is checked and clears it when unchecked.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, the check box changes on screen only and nothing is sent
            // to the module.
            if (allowwrite)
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
        /// Bit 1 of word 45, written through mask and value 2.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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
        /// Bit 2 of word 45, written through mask and value 4.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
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
        /// Writes bit 0 of word 45, the same bit as the Comfort box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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
        /// Writes bit 1 of word 45, the same bit as the Precomfort box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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

        /// <summary>
        /// Writes bit 2 of word 45, the same bit as the Economy box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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
        /// Bit 3 of word 45, written through mask and value 8.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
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
        /// Bit 4 of word 45, written through mask and value 16.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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
        #endregion

        #region Radio button PresenceMode
        /// <summary>
        /// Writes 0x8001 to word 22 only when this button becomes checked: the top bit 0x8000 plus
        /// one bit for the chosen mode. The unchecked event of the previously selected button
        /// writes nothing, so each change of selection sends one write.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                {
                    // Mode bits here follow the order of the word 45 bits: 1, 2, 4, 8, 16.
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }

            }
        }

        /// <summary>
        /// Code 0x8002 in word 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }

        }

        /// <summary>
        /// Code 0x8004 in word 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8001, the same code as the Comfort button.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);

                }
            }
        }

        /// <summary>
        /// Sends 0x8002, the same code as the Precomfort button.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);

                }
            }
        }

        /// <summary>
        /// Sends 0x8004, the same code as the Economy button.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Code 0x8008 in word 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22);
                }
            }
        }

        /// <summary>
        /// Code 0x8010 in word 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22);
                }
            }
        }
        #endregion

        #region Checkbox Editable - EditModes

        /// <summary>
        /// Word 44 holds one bit per editable item; this box sets or clears bit 0.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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

        /// <summary>
        /// Bit 1 of word 44.
        /// </summary>
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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

        /// <summary>
        /// Bit 2 of word 44.
        /// </summary>
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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

        /// <summary>
        /// Bit 3 of word 44, value 8.
        /// </summary>
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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

        /// <summary>
        /// Bit 4 of word 44, value 16.
        /// </summary>
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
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

        /// <summary>
        /// Bit 5 of word 44, value 32.
        /// </summary>
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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

        /// <summary>
        /// Bit 6 of word 44, value 64.
        /// </summary>
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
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

        /// <summary>
        /// Bit 7 of word 44, value 128.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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
        /// Bit 10 of word 44, value 1024. It sits above the presence-mode bit (256) and the
        /// fan-mode bit (512) written by the next two handlers.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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

        /// <summary>
        /// Bit 8 of word 44, value 256.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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
        /// Bit 9 of word 44, value 512.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked == true)
                {
                    SetMaskValue(512, 512, 44);

                }
                else
                {
                    SetMaskValue(512, 0, 44);
                }
            }
        }

        #endregion

        #region checkbox editable - Fan mode

        /// <summary>
        /// Word 46 holds the allowed fan modes; this box sets or clears bit 0.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked == true)
                {
                    SetMaskValue(1, 1, 46);

                }
                else
                {
                    SetMaskValue(1, 0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 1 of word 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked == true)
                {
                    SetMaskValue(2, 2, 46);

                }
                else
                {
                    SetMaskValue(2, 0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 2 of word 46, value 4.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked == true)
                {
                    SetMaskValue(4, 4, 46);

                }
                else
                {
                    SetMaskValue(4, 0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 3 of word 46, value 8.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked == true)
                {
                    SetMaskValue(8, 8, 46);

                }
                else
                {
                    SetMaskValue(8, 0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 4 of word 46, value 16.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked == true)
                {
                    SetMaskValue(16, 16, 46);

                }
                else
                {
                    SetMaskValue(16, 0, 46);
                }
            }
        }

        #endregion

        #region Radio button Fan mode

        /// <summary>
        /// Same scheme as word 22: 0x8000 plus the one-hot bit of the chosen fan mode, written only
        /// when this button becomes checked.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8001, 23);
                }

            }
        }

        /// <summary>
        /// Code 0x8002 in word 23.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 23);
                }
            }

        }

        /// <summary>
        /// Code 0x8004 in word 23.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8004, 23);
                }
            }
        }

        /// <summary>
        /// Code 0x8008 in word 23.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8008, 23);

                }

            }
        }

        /// <summary>
        /// Code 0x8010 in word 23.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23);

                }
            }
        }

        #endregion

        #region ComboBox Serial Port Settings
        /// <summary>
        /// Parity is a two-bit field under mask 3 in word 4: None writes 0, Even 1, Odd 2. Any
        /// other text writes nothing.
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
        /// Stop bits use bit 2 of word 4: One clears it and Two sets it. Mask 4 leaves the parity
        /// bits untouched.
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
        #endregion

        #region Radio button Controller Settings
        
        /// <summary>
        /// When checked, clears bit 0 of word 25 and enables groupBox9; when unchecked, sets the
        /// bit and enables groupBox10 instead. The group boxes switch only while allowwrite is
        /// true.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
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
        /// Bit 1 of word 25: set when the absolute option is selected, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    SetMaskValue(2, 2, 25);

                }
                else
                {
                    SetMaskValue(2, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 6 of word 25, value 64.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                    SetMaskValue(64, 64, 25);

                }
                else
                {
                    SetMaskValue(64, 0, 25);
                }
            }

        }

        /// <summary>
        /// Bit 7 of word 25, value 128.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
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
        /// Word 28 collects controller options; this button sets or clears bit 0.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true)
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
        /// Mask 0xFF02 with value 2 sets bit 1 and clears the whole high byte of word 28 in one
        /// write. The slave-count box is then shown as 0 and locked. Unchecking clears bit 1 only,
        /// leaves the high byte as it is and unlocks the box.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked == true)
                {
                    SetMaskValue(0xFF02, 2, 28);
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
        /// Word 40 selects what is shown; this box sets or clears bit 0.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    SetMaskValue(1, 1, 40);

                }
                else
                {
                    SetMaskValue(1, 0, 40);
                }
            }
        }

        /// <summary>
        /// Bit 1 of word 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue(2, 2, 40);

                }
                else
                {
                    SetMaskValue(2, 0, 40);
                }
            }
        }

        /// <summary>
        /// Bit 2 of word 40, value 4.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(4, 4, 40);

                }
                else
                {
                    SetMaskValue(4, 0, 40);
                }
            }

        }

        /// <summary>
        /// Bit 3 of word 40, value 8.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked == true)
                {
                    SetMaskValue(8, 8, 40);

                }
                else
                {
                    SetMaskValue(8, 0, 40);
                }
            }
        }

        /// <summary>
        /// Bit 2 of word 28, value 4.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true)
                {
                    SetMaskValue(4, 4, 28);
                }
                else
                {
                    SetMaskValue(4, 0, 28);
                }
            }

        }

        /// <summary>
        /// Bit 3 of word 28, value 8.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue(8, 8, 28);
                }
                else
                {
                    SetMaskValue(8, 0, 28);
                }
            }

        }

        /// <summary>
        /// Bit 4 of word 28, value 16.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked == true)
                {
                    SetMaskValue(16, 16, 28);
                }
                else
                {
                    SetMaskValue(16, 0, 28);
                }
            }
        }

        /// <summary>
        /// The low byte of word 42 takes 0 for None, 1 for Presence and 2 for Fan mode; mask 0xFF
        /// leaves the high byte alone. Other texts write nothing.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    SetMaskValue(0xFF, 0, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(0xFF, 1, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0xFF, 2, 42);
                }
            }
        }
        /// <summary>
        /// Saves the text on entry so a rejected entry can be put back. lastvalue is also used by
        /// the long-push-time box.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }
        /// <summary>
        /// Acts only on the Return key; other keys fall through without any write.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Converts with the current culture, twice. The range 0 to 25.5 is inclusive,
                    // and text that is not a number throws into the catch below.
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        // Stores tenths. "2.5" becomes 25, and 25.5 becomes 255, the largest value
                        // under mask 0xFF of word 41. Convert.ToInt64 rounds to the nearest
                        // integer with halves to even, so 1.25 becomes 12.5 and then 12.
                        UInt16 data = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        // The write and the update of lastvalue run while holding the lock on this
                        // form object.
                        Monitor.Enter(this);
                        SetMaskValue(0xFF, data, 41);
                        // The accepted text becomes the value restored after a later bad entry.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // An out-of-range number is rejected and the box goes back to the last
                        // accepted text.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;

                    }
                }

            }

            catch (Exception)
            {
                // Catches any exception, from the conversion or from the write, and handles it
                // like an out-of-range value.
                string message = "Only number (0 -> 25.5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }   
        }

        /// <summary>
        /// Runs the same check and write when focus leaves the box, so a value typed without
        /// pressing Return is still written. After Return, leaving the box writes the same value
        /// again.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
       
            try
            {
               
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        // Same tenths scaling into the low byte of word 41 as on Return.
                        UInt16 data = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        Monitor.Enter(this);
                        SetMaskValue(0xFF, data, 41);
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the last accepted text.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;

                    }


            }
            catch (Exception )
                    {
                        // Any failure during conversion or writing also restores the last accepted
                        // text.
                        string message = "Only number (0 -> 25.5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
            }
        
        /// <summary>
        /// Saves the text on entry, sharing lastvalue with the show-time box.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }
        /// <summary>
        /// Only Return writes the long push time.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
           try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Commas are replaced by dots and the text is parsed with the invariant
                    // culture, so "2,5" and "2.5" both read as 2.5 whatever the system culture,
                    // unlike the show-time box.
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                    {
                        // Here the lock is taken before the conversion and held through the write.
                        Monitor.Enter(this);
                        // Tenths into the low byte of word 43: 2.5 becomes 25, and 25.5 becomes
                        // 255.
                        UInt16 data = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                        SetMaskValue(0xFF, data, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number shows the message and restores the last accepted
                        // text.
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;

                    }
                }

            }
            catch (Exception)
            {
                // Parse and write failures take the same path as an out-of-range value.
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }    
            
        }
        #endregion
    }
}
