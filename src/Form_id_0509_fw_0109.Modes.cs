/*
 * Turns the state of the form's controls into writes through SetMaskValue, each naming a mask, a
 * value and a numbered index. The clock is synchronised from the PC time or from typed fields,
 * packed as BCD digits and sent in four writes with pauses between them. `sortprogram` orders
 * seven blocks of value pairs inside `SCHEDULE`. The checkbox, radio and combo handlers each
 * change one bit or bit field. They act only while `allowwrite` is true, so setting controls from
 * code with it false sends nothing. Fields shared with the rest of the form include `allowwrite`,
 * `den`, `lastvalue`, `SCHEDULE` and `ReadingTimer`.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0109 : System.Windows.Forms.Form
    {
        //Set Time
        private void TimeSynchronize()
        {
            // Disables the button so a second click can't start another run while this one blocks
            // the UI thread with its sleeps.
            BtSynchronize.Enabled = false;
            // Stops the periodic reading for the whole sequence so nothing else is sent between
            // the four writes; `finally` turns it back on.
            this.ReadingTimer.Enabled = false; 
            // Repaints now, so the disabled button shows before the thread sleeps and can't paint.
            this.Refresh(); 
            try
            {

            // Checked sends the PC's own clock; unchecked sends the values typed in the boxes.
            if (this.ChbSynchronizePCTime.Checked == true)
            {

                // Maps the day of the week to 1 for Monday through 7 for Sunday and stores it in
                // the shared field `den`. `DayOfWeek.ToString()` always gives one of these seven
                // English names, so one branch always matches.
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

                // Minutes and seconds are packed as four BCD digits, minute tens in bits 12-15
                // down to second units in bits 0-3, one second ahead. Example: 12:37:45 gives
                // 0x3746.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                Int64 input = (ahead.Minute / 10 << 12) + (ahead.Minute % 10 << 8) +
                              (ahead.Second / 10 << 4) + (ahead.Second % 10);
                // Each value write goes to index 48, 49, 50 or 51 and follows a write of bit 1 at
                // index 2. The same pair repeats for every field in both branches.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, input, 48);
                // The pause of 300 ms comes after each pair, before the next field is read and
                // sent.
                System.Threading.Thread.Sleep(300);
                // The day number goes in bits 8 and up and the hour's two BCD digits in the low
                // byte. Example: 14 o'clock on a Wednesday gives (3 << 8) + (1 << 4) + 4 = 0x0314.
                // The hour is read again here, after the first pause, not from `ahead`.
                input = (den << 8) + ((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, input, 49); //Hour
                System.Threading.Thread.Sleep(300);
                // The year minus 2000 is split into a tens digit in bits 4-7 and a units digit in
                // bits 0-3 of one byte.
                input = (DateTime.Now.Year - 2000) / 10 << 4;
                input += (DateTime.Now.Year - 2000) % 10;
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, input, 51);
                System.Threading.Thread.Sleep(300);
                // The month's two BCD digits go in bits 8-15 and the day of the month's in bits
                // 0-7. In this branch index 51 (year) is written before index 50; the manual
                // branch writes 50 first.
                input = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) 
                      + (DateTime.Now.Day / 10 << 4) + (DateTime.Now.Day % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, input, 50);
                System.Threading.Thread.Sleep(300);

            }
            else
            {
                // Manual entry uses the same BCD layout as the PC-time branch, including the added
                // second. Convert.ToInt16 throws on empty or non-numeric text,
                // which is caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // `TimeSpan` normalises the added second. Seconds 59 become 60, which rolls into
                // the next minute with seconds 0. Minute 59 with second 59 gives 1:00:00, so
                // `Minutes` is 0 while the hour sent later still comes from the hour box. Minutes
                // above 59 wrap the same way: 75 sends 15.
                Int64 input = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) +
                     ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, input, 48);
                System.Threading.Thread.Sleep(300);
                // If the combo text matches none of the seven names, `den` keeps whatever value it
                // last held.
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
               
                // Same layout as the PC branch: the day number in bits 8 and up, hour tens in bits
                // 4-7, hour units in bits 0-3. The hour text is parsed twice, and a bad value
                // throws here after the minute/second write has already been sent.
                input = (den << 8) + ((((Convert.ToInt16(TbSynchronizeHour.Text)) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeHour.Text) % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, input, 49);
                System.Threading.Thread.Sleep(500);
                // Month tens and units go in bits 12-15 and 8-11, day of month tens and units in
                // bits 4-7 and 0-3. The manual branch pauses 500 ms between writes instead of 300.
                input = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) +
                        ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, input, 50);
                System.Threading.Thread.Sleep(500);
                // The year box is expected as a full number, such as four digits, since 2000 is
                // subtracted before splitting into two BCD digits.
                input = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, input, 51);
                System.Threading.Thread.Sleep(500);


            }
            }
            catch (FormatException)
            {
                // Non-numeric or empty text in any box lands here. Writes sent before the failing
                // conversion stay sent; the rest are skipped.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs whether the sequence finished or a conversion threw, so the button and
                // periodic reading always come back.
                BtSynchronize.Enabled = true;
                // This runs also when a conversion above threw.
                this.ReadingTimer.Enabled = true; ;
            }
        }

        /// <summary>
        /// Sorts seven blocks of `SCHEDULE`, each block six (key, value) pairs starting at 54, 66,
        /// 78, 90, 102, 114 and 126, so indices 54 through 137 are touched. Within a block the
        /// pairs are ordered ascending by key, and each key's value moves with it. The method
        /// writes nothing out; it only reorders the array.
        /// </summary>
        private void sortprogram()
        {

            // `j` is incremented both in the body and by the loop, so it takes 1, 3, 5, 7, 9: five
            // passes. That is enough for a bubble sort of six pairs.
            for (int j = 1; j < 11; j++)
            {
                // `cb` also steps by two, visiting 54, 56, 58, 60 and 62. Each visit compares the
                // key at `cb` with the next pair's key at `cb + 2`, so the last comparison reaches
                // the pair at 64-65.
                for (int cb = 54; cb < 64; cb++)
                {
                    // Strictly greater, so pairs with equal keys are never swapped and keep their
                    // order.
                    if (SCHEDULE[cb] > SCHEDULE[cb + 2])
                    {
                        // Both the key and its value are saved before overwriting. Example:
                        // [54]=800,[55]=A,[56]=600,[57]=B becomes [54]=600,[55]=B,[56]=800,[57]=A.
                        Int64 Temply = SCHEDULE[cb + 2];
                        Int64 Timely = SCHEDULE[cb + 3];

                        SCHEDULE[cb + 2] = SCHEDULE[cb];
                        SCHEDULE[cb] = Temply;
                        SCHEDULE[cb + 3] = SCHEDULE[cb + 1];
                        SCHEDULE[cb + 1] = Timely;
                    }
                    cb++;
                }
                j++;
            }
            // Same five-pass sort for the block at 66-77; the blocks below repeat it at 78, 90,
            // 102, 114 and 126.
            for (int j = 1; j < 11; j++)
            {
                for (int cb = 66; cb < 76; cb++)
                {
                    if (SCHEDULE[cb] > SCHEDULE[cb + 2])
                    {
                        Int64 Temply = SCHEDULE[cb + 2];
                        Int64 Timely = SCHEDULE[cb + 3];

                        SCHEDULE[cb + 2] = SCHEDULE[cb];
                        SCHEDULE[cb] = Temply;
                        SCHEDULE[cb + 3] = SCHEDULE[cb + 1];
                        SCHEDULE[cb + 1] = Timely;
                    }
                    cb++;
                }
                j++;
            }
            // Third block, 78-89.
            for (int j = 1; j < 11; j++)
            {
                for (int cb = 78; cb < 88; cb++)
                {
                    if (SCHEDULE[cb] > SCHEDULE[cb + 2])
                    {
                        Int64 Temply = SCHEDULE[cb + 2];
                        Int64 Timely = SCHEDULE[cb + 3];

                        SCHEDULE[cb + 2] = SCHEDULE[cb];
                        SCHEDULE[cb] = Temply;
                        SCHEDULE[cb + 3] = SCHEDULE[cb + 1];
                        SCHEDULE[cb + 1] = Timely;
                    }
                    cb++;
                }
                j++;
            }
            // Fourth block, 90-101.
            for (int j = 1; j < 11; j++)
            {
                for (int cb = 90; cb < 100; cb++)
                {
                    if (SCHEDULE[cb] > SCHEDULE[cb + 2])
                    {
                        Int64 Temply = SCHEDULE[cb + 2];
                        Int64 Timely = SCHEDULE[cb + 3];

                        SCHEDULE[cb + 2] = SCHEDULE[cb];
                        SCHEDULE[cb] = Temply;
                        SCHEDULE[cb + 3] = SCHEDULE[cb + 1];
                        SCHEDULE[cb + 1] = Timely;
                    }
                    cb++;
                }
                j++;
            }
            // Fifth block, 102-113.
            for (int j = 1; j < 11; j++)
            {
                for (int cb = 102; cb < 112; cb++)
                {
                    if (SCHEDULE[cb] > SCHEDULE[cb + 2])
                    {
                        Int64 Temply = SCHEDULE[cb + 2];
                        Int64 Timely = SCHEDULE[cb + 3];

                        SCHEDULE[cb + 2] = SCHEDULE[cb];
                        SCHEDULE[cb] = Temply;
                        SCHEDULE[cb + 3] = SCHEDULE[cb + 1];
                        SCHEDULE[cb + 1] = Timely;
                    }
                    cb++;
                }
                j++;
            }
            // Sixth block, 114-125.
            for (int j = 1; j < 11; j++)
            {
                for (int cb = 114; cb < 124; cb++)
                {
                    if (SCHEDULE[cb] > SCHEDULE[cb + 2])
                    {
                        Int64 Temply = SCHEDULE[cb + 2];
                        Int64 Timely = SCHEDULE[cb + 3];

                        SCHEDULE[cb + 2] = SCHEDULE[cb];
                        SCHEDULE[cb] = Temply;
                        SCHEDULE[cb + 3] = SCHEDULE[cb + 1];
                        SCHEDULE[cb + 1] = Timely;
                    }
                    cb++;
                }
                j++;
            }
            // Seventh block, 126-137, the last index read being 137 when `cb` is 134.
            for (int j = 1; j < 11; j++)
            {
                for (int cb = 126; cb < 136; cb++)
                {
                    if (SCHEDULE[cb] > SCHEDULE[cb + 2])
                    {
                        Int64 Temply = SCHEDULE[cb + 2];
                        Int64 Timely = SCHEDULE[cb + 3];

                        SCHEDULE[cb + 2] = SCHEDULE[cb];
                        SCHEDULE[cb] = Temply;
                        SCHEDULE[cb + 3] = SCHEDULE[cb + 1];
                        SCHEDULE[cb + 1] = Timely;
                    }
                    cb++;
                }
                j++;
            }

        }

        //Mode
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            // `allowwrite` gates every handler in this group; with it false a change made to the
            // control sends nothing. Checked passes the same bit as mask and value; cleared passes
            // that bit as mask with 0 as value. Here it is bit 0 of index 45.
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
        /// Bit 1 (value 2) of index 45.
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
        /// Bit 2 (value 4) of index 45.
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
        /// Writes the same bit 0 of index 45 as the Comfort checkbox, so the two controls address
        /// one bit.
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
        /// Shares bit 1 of index 45 with the Precomfort checkbox.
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
        /// Shares bit 2 of index 45 with the Economy checkbox.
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
        /// Bit 3 (value 8) of index 45.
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
        /// Bit 4 (value 16) of index 45.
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

        /// <summary>
        /// Radio handlers write only when their button becomes checked, so the uncheck event of the
        /// previously selected button sends nothing. The value for index 22 is bit 15 (0x8000) plus
        /// one mode bit: 32769 = 0x8001.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                {
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        /// <summary>
        /// 32770 = 0x8000 + 0x0002, the second mode bit at index 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        /// <summary>
        /// 32772 = 0x8000 + 0x0004 at index 22. The mask passed here is 0xFFFFF rather than 0xFFFF
        /// as in the other radios.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                {
                    SetMaskValue(1048575, 32772, 22);
                }
            }
        }

        /// <summary>
        /// Sends the same 0x8001 to index 22 as the Comfort radio.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                {
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        /// <summary>
        /// Sends the same 0x8002 to index 22 as the Precomfort radio.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        /// <summary>
        /// Sends the same 0x8004 to index 22 as the Economy radio.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                {
                    SetMaskValue(65535, 32772, 22);
                }
            }
        }

        /// <summary>
        /// 32776 = 0x8000 + 0x0008 at index 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                {
                    SetMaskValue(65535, 32776, 22);
                }
            }
        }

        /// <summary>
        /// 32784 = 0x8000 + 0x0010 at index 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                {
                    SetMaskValue(65535, 32784, 22);
                }
            }
        }

        /// <summary>
        /// Index 44 holds one flag per checkbox in this group; this one is bit 0.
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
        /// Bit 1 (value 2) of index 44.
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
        /// Bit 2 (value 4) of index 44.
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
        /// Bit 3 (value 8) of index 44.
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
        /// Bit 4 (value 16) of index 44.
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
        /// Bit 5 (value 32) of index 44.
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
        /// Bit 6 (value 64) of index 44.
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
        /// Bit 7 (value 128) of index 44.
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
        /// Bit 10 (value 1024) of index 44; the presence and fan checkboxes below take bits 8 and
        /// 9.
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
        /// Bit 8 (value 256) of index 44.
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
        /// Bit 9 (value 512) of index 44.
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

        /// <summary>
        /// Index 46 holds one flag per fan option; this is bit 0.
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
        /// Bit 1 (value 2) of index 46.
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
        /// Bit 2 (value 4) of index 46.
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
        /// Bit 3 (value 8) of index 46.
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
        /// Bit 4 (value 16) of index 46.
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

        /// <summary>
        /// Same encoding as the presence radios, but at index 23: bit 15 plus one mode bit, 0x8001
        /// here.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked == true)
                {
                    SetMaskValue(65535, 32769, 23);
                }
            }
        }

        /// <summary>
        /// 0x8002 at index 23.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked == true)
                {
                    SetMaskValue(65535, 32770, 23);
                }
            }
        }

        /// <summary>
        /// 0x8004 at index 23.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked == true)
                {
                    SetMaskValue(65535, 32772, 23);
                }
            }
        }

        /// <summary>
        /// 0x8008 at index 23.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked == true)
                {
                    SetMaskValue(65535, 32776, 23);
                }
            }
        }

        /// <summary>
        /// 0x8010 at index 23.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked == true)
                {
                    SetMaskValue(65535, 32784, 23);
                }
            }
        }

        
        /// <summary>
        /// Parity is a two-bit field in bits 0-1 of index 4 (mask 3): None 0, Even 1, Odd 2. Text
        /// matching none of the three sends nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(3, (0 << 0), 4); //None
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(3, (1 << 0), 4); //Even
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(3, (2 << 0), 4); //Odd
                }

            }
        }

        /// <summary>
        /// Stop bits use bit 2 of index 4 (mask 4), separate from the parity bits: One clears it,
        /// Two sets it. Other text sends nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(4, (0 << 2), 4); //One
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(4, (1 << 2), 4); //Two
                }
            }
        }

        /// <summary>
        /// This radio handler acts on both check and uncheck. Selecting the other option fires it
        /// with `Checked` false, which takes the else branch. Bit 0 of index 25 is 0 for hotel and
        /// 1 for normal, and the two group boxes are enabled opposite each other.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    SetMaskValue(1, 0 << 0, 25); //Presence mode hotel
                    groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(1, 1 << 0, 25); //Presence mode normal
                    groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                }

            }
        }

        /// <summary>
        /// Bit 1 of index 25: set for absolute, cleared for relative. The unchecked branch runs
        /// when the other radio of the pair is chosen.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    SetMaskValue(2, 1 << 1, 25); //Temp corr mode absolute
                }
                else
                {
                    SetMaskValue(2, 0 << 1, 25); //Temp corr mode ralative
                }
            }
        }

        /// <summary>
        /// Bit 2 of index 25.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked == true)
                {
                    SetMaskValue(4, 1 << 2, 25); //Stop fan when heating enable
                }
                else
                {
                    SetMaskValue(4, 0 << 2, 25); //Stop fan when heating disable
                }
            }
        }

        /// <summary>
        /// Bit 3 of index 25. This handler and those at bits 0-2 and 6-7 leave bits 4 and 5 of
        /// index 25 out of their masks.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked == true)
                {
                    SetMaskValue(8, 1 << 3, 25); //Stop fan when cooling enable
                }
                else
                {
                    SetMaskValue(8, 0 << 3, 25); //Stop fan when cooling disable
                }
            }
        }

        /// <summary>
        /// Bit 6 (mask 64) of index 25.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                    SetMaskValue(64, 1 << 6, 25); //Valve exercise on
                }
                else
                {
                    SetMaskValue(64, 0 << 6, 25); //Valve exercise off
                }
            }
        }

        /// <summary>
        /// Bit 7 (mask 128) of index 25: set for NO, cleared for NC.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
                {
                    SetMaskValue(128, 1 << 7, 25); //Valve polarity NO
                }
                else
                {
                    SetMaskValue(128, 0 << 7, 25); //Valve polarity NC
                }
            }
        }

        /// <summary>
        /// Index 28 holds the controller options bit by bit; auto reset fan is bit 0.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true)
                {
                    SetMaskValue(1, 1 << 0, 28); //Auto reset fan enable
                }
                else
                {
                    SetMaskValue(1, 0 << 0, 28); //Auto reset fan disable
                }
            }
          
        }

        /// <summary>
        /// Enabling passes mask 0xFF02 with value 2, so bits 8-15 are in the mask with zero value;
        /// disabling passes only mask 2. Enabling also puts "0" in the slave-count box and locks
        /// it; disabling only unlocks it.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked == true)
                {
                    SetMaskValue(0xFF02, 1 << 1, 28); //Enable serial port slave
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue(2, 0 << 1, 28); //Disable serial port slave
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Index 40 holds one display flag per checkbox; temperature is bit 0.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    SetMaskValue(1, 1 << 0, 40); //Show Temp
                }
                else
                {
                    SetMaskValue(1, 0 << 0, 40); //Not Show Temp

                }
            }
        }

        /// <summary>
        /// Bit 1 (value 2) of index 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue(2, 2, 40); //Show Out Temp
                }
                else
                {
                    SetMaskValue(2, 0, 40); //Not Show Out Temp
                }
            }
        }

        /// <summary>
        /// Bit 2 (value 4) of index 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(4, 4, 40); //Show Time
                }
                else
                {
                    SetMaskValue(4, 0, 40); //Not Show Time
                }
            }
        }

        /// <summary>
        /// Bit 2 of index 28; cleared means DI2 is used as a window contact.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked == true)
                {
                    SetMaskValue(4, 1 << 2, 28); //DI2 Alarm function enable
                }
                else
                {
                    SetMaskValue(4, 0 << 2, 28); //DI2 Alarm function disable used as Window contact
                }
            }
        }

        /// <summary>
        /// Bit 3 of index 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue(8, 1 << 3, 28); //Internal TempCorr enable
                }
                else
                {
                    SetMaskValue(8, 0 << 3, 28); //Internal TempCorr disable
                }
            }
        }

        /// <summary>
        /// Quick edit mode is a whole low byte of index 42 (mask 255) holding a code: 0 none, 1
        /// presence, 2 fan. It is written only when a radio becomes checked.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked == true)
                {
                    SetMaskValue(255, 0 << 0, 42); //Quick Edit none
                }
            }
        }

        /// <summary>
        /// Code 1 into the low byte of index 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked == true)
                {
                    SetMaskValue(255, 1 << 0, 42); //Quick Edit presence
                }
            }
        }

        /// <summary>
        /// Code 2 into the low byte of index 42.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked == true)
                {
                    SetMaskValue(255, 2 << 0, 42); //Quick Edit fan
                }
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected entry can be put back. `lastvalue` is one field
        /// shared with the long-push box below, so it holds whichever box last got focus.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Validates and sends only on Return; other keys are ignored.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0))
                    {
                        // Holds the form's monitor so that code locking on the same form instance
                        // can't interleave with the write and the `lastvalue` update.
                        Monitor.Enter(this);
                        // Scales to tenths and rounds. Example: "12.3" gives 123, and the maximum
                        // 25.5 gives 255, which fits the 255 mask at index 41. `Convert.ToInt64`
                        // rounds halves to even, so 0.25 becomes 2.
                        UInt16 YY = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        SetMaskValue(255, YY, 41);
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        // Out-of-range numbers are rejected and the box reverts to the saved text
                        // without any write.
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                } 
            }
            catch (Exception)
            {
                // Non-numeric or empty text ends here and also reverts to the saved text.
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write whenever focus leaves, so a value accepted with Return is
        /// sent a second time on leaving.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
        
                try
                { 
                // Same 0 to 25.5 range as on Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    // Same tenths scaling as the Return handler: 25.5 becomes 255.
                    UInt16 YY = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(255, YY, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    // Out-of-range numbers are rejected and the text is restored, with no write.
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            } 
            catch (Exception)
            {
                // Unparseable text is rejected and restored the same way.
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores into the same `lastvalue` used by the show-time box, overwriting its saved text.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

    }
}
