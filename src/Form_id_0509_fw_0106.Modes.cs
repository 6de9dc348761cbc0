/*
 * Part of a WinForms form that turns operator input into register writes on a connected
 * controller, each through SetMaskValue with a bit mask, a value and a slot number.
 * TimeSynchronize packs the date and time into four decimal-per-nibble words, taken from the PC
 * clock or from text boxes, and sends them one after another with pauses. sortprogram reorders the
 * long pairs in seven twelve-entry blocks of SCHEDULE in place. The CheckedChanged and
 * SelectedIndexChanged handlers each map one control to one bit or field, and write only while the
 * shared allowwrite flag is true. The show-time box checks its text and falls back to the
 * lastvalue field on bad input.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Threading;

namespace Caldelio
{
	public partial class Form_id_0509_fw_0106 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Buttons and the polling timer are switched off for the whole sequence, so no second sync
        /// and no timer read can run between the writes. Both are switched back on at the end,
        /// also after an exception from Convert.
        /// </summary>
        private void TimeSynchronize()
        {
            // The sequence blocks its calling thread in Thread.Sleep for 1.2 seconds on the
            // PC-time path (4 × 300 ms) and 1.8 seconds on the entered path (300 ms + 3 × 500 ms).
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints at once, so the disabled button shows before the blocking sleeps
            // below start.
            this.Refresh();
            try
            {
            // The checkbox picks the source: when checked, every field comes from DateTime.Now;
            // otherwise each comes from the text boxes and the day combo.
            if (ChbSynchronizePCTime.Checked)
            {
                // Maps the weekday to den as Monday = 1 … Sunday = 7, unlike the DayOfWeek enum
                // where Sunday is 0. DayOfWeek.ToString always returns one of these seven names,
                // so den is always set on this path; Wednesday gives 3.
                if (DateTime.Now.DayOfWeek.ToString()=="Monday")
                {
                    den=1;
                }
                else if (DateTime.Now.DayOfWeek.ToString()=="Tuesday")
                {
                    den=2;
                }
                else if (DateTime.Now.DayOfWeek.ToString()=="Wednesday")
                {
                    den=3;
                }
                else if (DateTime.Now.DayOfWeek.ToString()=="Thursday")
                {
                    den =4;
                }
                else if (DateTime.Now.DayOfWeek.ToString()=="Friday")
                {                   
                    den = 5;
                }
                else if (DateTime.Now.DayOfWeek.ToString()=="Saturday")
                {                  
                    den = 6;
                }
                else if (DateTime.Now.DayOfWeek.ToString()=="Sunday")
                {                
                    den = 7;
                }

                // Minutes and seconds go in packed decimal, one digit per nibble: minute 37,
                // second 05 gives 0x3706, as the time is taken one second ahead.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long e = ((ahead.Minute / 10) << 12) +
                         ((ahead.Minute % 10) << 8) +
                         ((ahead.Second / 10) << 4) +
                         (ahead.Second % 10);
                // Each word write is preceded by a write to slot 2 with mask 0x0001 and value
                // 0x0001, and this pair repeats for all four words. Keep each pair together and in
                // this order.
                SetMaskValue(0x00000001, 0x00000001, 2);
                SetMaskValue(0x0000FFFF, e, 48);
                // The sender waits 300 ms after each word before building and sending the next.
                Thread.Sleep(300);

                // Day of week goes above the packed hour: Wednesday at 14 h gives (3 << 8) + (1 <<
                // 4) + 4 = 0x0314. The hour is read fresh from DateTime.Now, not from the
                // one-second-ahead value used for minutes and seconds.
                e = (den<<8) +
                    ((DateTime.Now.Hour / 10) << 4) +
                    (DateTime.Now.Hour % 10);
                SetMaskValue(0x00000001, 0x00000001, 2);
                SetMaskValue(0x0000FFFF, e, 49);
                Thread.Sleep(300);

                // The year comes from the PC clock on the PC-time path. Only the last two
                // digits are sent, packed decimal: 2024 gives 0x24.
                e = (((DateTime.Now.Year-2000)/10)<<4) +
                    ((DateTime.Now.Year-2000)%10);
                // On this path slot 51 (year) is written before slot 50 (month and day). The
                // entered path writes 50 first, then 51.
                SetMaskValue(0x00000001, 0x00000001, 2);
                SetMaskValue(0x0000FFFF, e, 51);
                Thread.Sleep(300);

                // Month fills the upper byte and day of month the lower byte, both packed decimal:
                // 9 September gives (0 << 12) + (9 << 8) + (2 << 4) + 5 = 0x0925 for the 25th.
                e = ((DateTime.Now.Month / 10) << 12) +
                    ((DateTime.Now.Month % 10) << 8) +
                    (((DateTime.Now.Day / 10) << 4) +
                    (DateTime.Now.Day % 10));
                SetMaskValue(0x00000001, 0x00000001, 2);
                SetMaskValue(0x0000FFFF, e, 50);
                Thread.Sleep(300);
            }
            else
            {
                // Entered path: every field is parsed from the form's controls, and one shared
                // variable holds each word in turn.
                long xx;
                // Convert.ToInt16 throws on empty or non-numeric text, which is caught
                // below. Values are not range-checked before packing.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // The TimeSpan carries a seconds overflow into minutes. Minute 12 with second 59
                // becomes 12 min 60 s, which is 13:00 and packs to 0x1300. Minute 37 with second
                // 04 packs to 0x3705.
                xx = ((entered.Minutes / 10) << 12) +
                         ((entered.Minutes % 10) << 8) +
                         ((entered.Seconds / 10) << 4) +
                         (entered.Seconds % 10);
                // The minute word is sent before the hour, month, day and year boxes are parsed. A
                // bad entry in any of them throws only after this write, so a failed attempt can
                // leave the earlier words already sent.
                SetMaskValue(0x00000001, 0x00000001, 2);
                SetMaskValue(0x0000FFFF, xx, 48);
                Thread.Sleep(300);


                //Day of week
                if (CbSynchronizeDay.Text=="Monday")
                {
                    den=1;
                }
                else if (CbSynchronizeDay.Text=="Tuesday")
                {
                    den=2;
                }
                else if (CbSynchronizeDay.Text=="Wednesday")
                {
                    den=3;
                }
                else if (CbSynchronizeDay.Text=="Thursday")
                {
                    den =4;
                }
                else if (CbSynchronizeDay.Text=="Friday")
                {                   
                    den = 5;
                }
                else if (CbSynchronizeDay.Text=="Saturday")
                {                  
                    den = 6;
                }
                else if (CbSynchronizeDay.Text=="Sunday")
                {                
                    den = 7;
                }

                // Same layout as the PC path: den shifted left by 8, then the packed hour. The
                // hour text is parsed twice, once for each digit.
                xx = (den<<8) +
                    (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) +
                    (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(0x00000001, 0x00000001, 2);
                SetMaskValue(0x0000FFFF, xx, 49);
                // 0x01F4 is 500 ms, longer than the 300 ms waits on the PC-time path.
                Thread.Sleep(0x01F4);

                //Month
                xx     = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) +
                         ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) +
                         ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) +
                         ((Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(0x00000001, 0x00000001, 2);
                SetMaskValue(0x0000FFFF, xx, 50);
                Thread.Sleep(0x01F4);


                //Year
                xx =    (((Convert.ToInt16(TbSynchronizeYear.Text)-2000)/10)<<4) +
                        ((Convert.ToInt16(TbSynchronizeYear.Text)-2000)%10);
                SetMaskValue(0x00000001, 0x00000001, 2);
                SetMaskValue(0x0000FFFF, xx, 51);
                Thread.Sleep(0x01F4);
            }
            }
            catch (FormatException)
            {
                // Only FormatException and OverflowException from the Convert calls are caught
                // here. Any other exception leaves the method, but the finally block still
                // switches the button and timer back on.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                BtSynchronize.Enabled=true;
                ReadingTimer.Enabled=true;
            }
        }

        /// <summary>
        /// Sorts seven blocks of SCHEDULE (54–65, 66–77, 78–89, 90–101, 102–113, 114–125, 126–137)
        /// independently. Each block holds six pairs, and each pair is ordered by its even-index
        /// entry while its odd-index entry moves with it. Each block gets a bubble sort of five
        /// passes, which is enough for six pairs. The highest index touched is 137.
        /// </summary>
        private void sortprogram()
        {
            int x;
            int i;

            for (x=1; x<=10; x++)
            {
                for (i=54; i<=63; i++)
                {
                    // Compares the key of this pair with the key of the next pair. Because the
                    // test is strict, pairs with equal keys keep their order.
                    if (SCHEDULE[i]>SCHEDULE[i+2])
                    {
                        long za;
                        long zb;

                        // Swaps both entries of the two pairs. With (54, 55) = (800, 1) and (56,
                        // 57) = (600, 2), the pairs become (600, 2) and (800, 1).
                        za=SCHEDULE[i+2];
                        zb=SCHEDULE[i+3];
                                                    
                        SCHEDULE[i+2]=SCHEDULE[i];
                        SCHEDULE[i]=za;
                        SCHEDULE[i+3]=SCHEDULE[i+1];
                        SCHEDULE[i+1]=zb;
                    }
                    // This extra increment plus the loop's own makes i step by 2 (54, 56, 58, 60,
                    // 62), so i always lands on a key. The x++ below does the same to the pass
                    // count, giving passes 1, 3, 5, 7 and 9, which is five passes.
                    i++;
                }
                x++;
            }

            // Same five-pass pair sort for the block at 66–77.
            for (x=1; x<=10; x++)
            {
                for (i=66; i<=75; i++)
                {
                    if (SCHEDULE[i]>SCHEDULE[i+2])
                    {
                        long za;
                        long zb;

                        za=SCHEDULE[i+2];
                        zb=SCHEDULE[i+3];
                                                    
                        SCHEDULE[i+2]=SCHEDULE[i];
                        SCHEDULE[i]=za;
                        SCHEDULE[i+3]=SCHEDULE[i+1];
                        SCHEDULE[i+1]=zb;
                    }
                    i++;
                }
                x++;
            }

            // Same pair sort for 78–89. The blocks further down cover 90–101, 102–113, 114–125 and
            // finally 126–137.
            for (x=1; x<=10; x++)
            {
                for (i=78; i<=87; i++)
                {
                    if (SCHEDULE[i]>SCHEDULE[i+2])
                    {
                        long za;
                        long zb;

                        za=SCHEDULE[i+2];
                        zb=SCHEDULE[i+3];
                                                    
                        SCHEDULE[i+2]=SCHEDULE[i];
                        SCHEDULE[i]=za;
                        SCHEDULE[i+3]=SCHEDULE[i+1];
                        SCHEDULE[i+1]=zb;
                    }
                    i++;
                }
                x++;
            }

            for (x=1; x<=10; x++)
            {
                for (i=90; i<=99; i++)
                {
                    if (SCHEDULE[i]>SCHEDULE[i+2])
                    {
                        long za;
                        long zb;

                        za=SCHEDULE[i+2];
                        zb=SCHEDULE[i+3];
                                                    
                        SCHEDULE[i+2]=SCHEDULE[i];
                        SCHEDULE[i]=za;
                        SCHEDULE[i+3]=SCHEDULE[i+1];
                        SCHEDULE[i+1]=zb;
                    }
                    i++;
                }
                x++;
            }

            for (x=1; x<=10; x++)
            {
                for (i=102; i<=111; i++)
                {
                    if (SCHEDULE[i]>SCHEDULE[i+2])
                    {
                        long za;
                        long zb;

                        za=SCHEDULE[i+2];
                        zb=SCHEDULE[i+3];
                                                    
                        SCHEDULE[i+2]=SCHEDULE[i];
                        SCHEDULE[i]=za;
                        SCHEDULE[i+3]=SCHEDULE[i+1];
                        SCHEDULE[i+1]=zb;
                    }
                    i++;
                }
                x++;
            }

            for (x=1; x<=10; x++)
            {
                for (i=114; i<=123; i++)
                {
                    if (SCHEDULE[i]>SCHEDULE[i+2])
                    {
                        long za;
                        long zb;

                        za=SCHEDULE[i+2];
                        zb=SCHEDULE[i+3];
                                                    
                        SCHEDULE[i+2]=SCHEDULE[i];
                        SCHEDULE[i]=za;
                        SCHEDULE[i+3]=SCHEDULE[i+1];
                        SCHEDULE[i+1]=zb;
                    }
                    i++;
                }
                x++;
            }

            for (x=1; x<=10; x++)
            {
                for (i=126; i<=135; i++)
                {
                    if (SCHEDULE[i]>SCHEDULE[i+2])
                    {
                        long za;
                        long zb;

                        za=SCHEDULE[i+2];
                        zb=SCHEDULE[i+3];
                                                    
                        SCHEDULE[i+2]=SCHEDULE[i];
                        SCHEDULE[i]=za;
                        SCHEDULE[i+3]=SCHEDULE[i+1];
                        SCHEDULE[i+1]=zb;
                    }
                    i++;
                }
                x++;
            }

        }

        /// <summary>
        /// Like every handler below, this one does nothing at all while allowwrite is false. Here
        /// the mask picks bit 0 of slot 45, and the value is that bit when checked or zero when
        /// cleared.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked==true)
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
        /// Bit 1 (0x0002) of slot 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked==true)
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
        /// Bit 2 (0x0004) of slot 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked==true)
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
        /// Uses the same bit 0 of slot 45 as the Comfort box. Night and Depression likewise share
        /// bits 1 and 2 with Precomfort and Economy, so each pair of boxes drives one bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked==true)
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
        /// Auto and Party continue the slot 45 layout at bits 3 (0x0008) and 4 (0x0010).
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked==true)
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
        /// CheckedChanged fires both for the radio that becomes checked and for the one that
        /// becomes unchecked. Acting only when checked gives one write per selection. The value is
        /// bit 15 plus one bit whose position matches the allowed-mode bit in slot 45: 0x8001 pairs
        /// with bit 0.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Writes 0x8004 to slot 22, the same value as the Depression radio.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked==true)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Day writes the same 0x8001 to slot 22 as Comfort. Night and Depression also reuse the
        /// values of Precomfort and Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_PresenceMode_SET_Day.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_PresenceMode_SET_Night.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Auto (0x8008) and Party (0x8010) pair with bits 3 and 4 of the slot 45 layout.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_PresenceMode_SET_Party.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22);
                }
            }
        }


        /// <summary>
        /// Slot 44 holds one bit per edit option. TempCorrection is 0x0001, DayTemp 0x0002,
        /// NightTemp 0x0004, DepressTemp 0x0008, CoolingDayTemp 0x0010, CoolingNightTemp 0x0020,
        /// CoolingDepressTemp 0x0040 and Time 0x0080.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_EditModes_TempCorrection.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_EditModes_DayTemp.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_EditModes_NightTemp.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_EditModes_DepressTemp.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_EditModes_Time.Checked==true)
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
        /// TimeProgram is bit 10 (0x0400), above PresenceMode (0x0100) and FanMode (0x0200) further
        /// down, so bits 8–10 are not in handler order.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_EditModes_TimeProgram.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_EditModes_PresenceMode.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_EditModes_FanMode.Checked==true)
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
        /// Allowed fan modes occupy bits 0–4 of slot 46: Auto 0x0001, Off 0x0002, Man1 0x0004, Man2
        /// 0x0008 and Man3 0x0010.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_FanMode_Allowed_Auto.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_FanMode_Allowed_Off.Checked==true)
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
            if (allowwrite==true)
            {
                if (Chb_FanMode_Allowed_Man1.Checked==true)
                {
                    SetMaskValue(0x0004, 0x0004, 46);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 46);
                }

            }		
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_FanMode_Allowed_Man2.Checked==true)
                {
                    SetMaskValue(0x0008, 0x0008, 46);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 46);
                }

            }		
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_FanMode_Allowed_Man3.Checked==true)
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
        /// Fan mode radios write the whole of slot 23 as bit 15 plus the bit matching the slot 46
        /// layout, for example Auto gives 0x8001. As with the presence radios, only the newly
        /// checked button writes.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_FanMode_Set_Auto.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8001, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_FanMode_Set_Off.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8002, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_FanMode_Set_Man1.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8004, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_FanMode_Set_Man2.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8008, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_FanMode_Set_Man3.Checked==true)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23);
                }
            }
        }

        /// <summary>
        /// Parity is a two-bit field under mask 0x0003 in slot 4: None = 0, Even = 1, Odd = 2. Any
        /// other text writes nothing. This mask does not overlap the stop-bit mask 0x0004 used in
        /// the next handler.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Cb_SerialPortSettings_Parity.Text=="None")
                {
                    SetMaskValue(0x0003, 0x0000, 4);
                }

                if (Cb_SerialPortSettings_Parity.Text=="Even")
                {
                    SetMaskValue(0x0003, 0x0001, 4);
                }

                if (Cb_SerialPortSettings_Parity.Text=="Odd")
                {
                    SetMaskValue(0x0003, 0x0002, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 2 of slot 4: One gives 0, Two gives 0x0004. Any other text writes
        /// nothing.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Cb_SerialPortSettings_StopBits.Text=="One")
                {
                    SetMaskValue(0x0004, 0x0000, 4);
                }

                if (Cb_SerialPortSettings_StopBits.Text=="Two")
                {
                    SetMaskValue(0x0004, 0x0004, 4);
                }
            }
        }

        /// <summary>
        /// Runs both when this radio turns on and when it turns off. Hotel clears bit 0 of slot 25
        /// and enables groupBox9; otherwise the bit is set and only groupBox10 is enabled. While
        /// allowwrite is false the group boxes are not switched either.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked==true)
                {
                    SetMaskValue(0x0001, 0x0000, 25);
                    groupBox9.Enabled=true;
                    groupBox10.Enabled=false;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0001, 25);
                    groupBox10.Enabled=true;
                    groupBox9.Enabled=false;

                }
            }
        }

        /// <summary>
        /// Bit 1 of slot 25 is set for absolute and cleared when this radio turns off.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked==true)
                {
                    SetMaskValue(0x0002, 0x0002, 25);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 25);				
                }
            }
        }

        /// <summary>
        /// Bits 2 and 3 of slot 25 are set when the enable radios for stopping the fan while
        /// heating (here) or cooling (next) are checked.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked==true)
                {
                    SetMaskValue(0x0004, 0x0004, 25);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 25);				
                }
            }		
        }

        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked==true)
                {
                    SetMaskValue(0x0008, 0x0008, 25);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 25);				
                }
            }				
        }

        /// <summary>
        /// Bit 6 (0x0040) of slot 25 follows the valve-exercise radio.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked==true)
                {
                    SetMaskValue(0x0040, 0x0040, 25);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 25);				
                }
            }				
        }

        /// <summary>
        /// Bit 7 (0x0080) of slot 25 is set when NO is checked.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked==true)
                {
                    SetMaskValue(0x0080, 0x0080, 25);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 25);	
                }
            }
        }

        /// <summary>
        /// Slot 28 is a second flag word: bit 0 is auto-reset fan, bit 1 is slave, bit 2 is the DI2
        /// alarm and bit 3 is reset of temperature correction.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked==true)
                {
                    SetMaskValue(0x0001, 0x0001, 28);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 28); 
                }
            }
        }

        /// <summary>
        /// On enable, the mask also covers the upper byte (0xFF02) with value zero there, while the
        /// slave-count box is set to "0" and locked. On disable, only bit 1 is masked, so the upper
        /// byte is left out of the write.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked==true)
                {
                    SetMaskValue(0xFF02, 0x0002, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text="0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled=false;
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled=true;
                }
            }
        }

        /// <summary>
        /// Slot 40 bits 0–2 select what the display shows: temperature 0x0001, outside temperature
        /// 0x0002 and time 0x0004.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked==true)
                {
                    SetMaskValue(0x0001, 0x0001, 40);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked==true)
                {
                    SetMaskValue(0x0002, 0x0002, 40);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked==true)
                {
                    SetMaskValue(0x0004, 0x0004, 40);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// Bit 2 of slot 28.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked==true)
                {
                    SetMaskValue(0x0004, 0x0004, 28);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 28);
                }
            }
        }

        /// <summary>
        /// Bit 3 of slot 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked==true)
                {
                    SetMaskValue(0x0008, 0x0008, 28);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 28); 
                }
            }
        }

        /// <summary>
        /// Quick-edit mode is a small number in the low byte of slot 42: None = 0, Presence = 1,
        /// Fan = 2. Only the checked radio writes.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked==true)
                {
                    SetMaskValue(0x00FF,0x0000,42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked==true)
                {
                    SetMaskValue(0x00FF,0x0001,42);
                }
            }
        }

        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite==true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked==true)
                {
                    SetMaskValue(0x00FF,0x0002,42);
                }
            }
        }

        /// <summary>
        /// Saves the text on entry so a rejected edit can be put back. lastvalue is one field
        /// shared by several boxes, and only the box that currently has focus relies on it.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue=Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Only the Return key commits. Leaving the box later runs the same check and write again
        /// in the Leave handler, so Return followed by leaving writes twice.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode==Keys.Return)
                {
                    // Accepts 0 to 25.5, parsed with the current culture's decimal separator.
                    // Because & does not short-circuit, both comparisons run and the text is
                    // parsed twice.
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0)
                    {
                        // The write and the update of lastvalue run while holding the monitor on
                        // the form instance.
                        Monitor.Enter(this);
                        // Tenths become the written value, so the range maps onto 0–255, which
                        // fits the 0x00FF mask: 12.5 gives 125 (0x7D) and 25.5 gives 255.
                        ushort a = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        SetMaskValue(0x00FF, a, 41);
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 25.5)";
                        String caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // An out-of-range number is rejected with a message, and the box goes back
                        // to the last accepted or entered text.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                    // Text that is not a number, or any other exception in the block, gets the
                    // same message and the same restore.
                    String message = "Only number (0 -> 25.5)";
                    String caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as on Return, but it runs whenever focus leaves, whatever key was
        /// pressed before.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)<=25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text)>=0)
                {
                    Monitor.Enter(this);
                    ushort a = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(0x00FF, a, 41); 
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0 -> 25.5)";
                    String caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 25.5)";
                String caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Bad text on leave is replaced with the saved value, so the box never keeps a
                // rejected entry.
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// The long-push box saves into the same lastvalue field as the show-time box, overwriting
        /// it each time focus moves between them.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue=Tb_ControllerSettings_LongPushTime.Text;
        }
	}
}
