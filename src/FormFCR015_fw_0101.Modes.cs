/*
 * Turns operator actions on the controller form into register writes through SetMaskValue, each
 * call passing a bit mask, a value inside that mask and a register number. TimeSynchronize packs
 * date and time as BCD digits, taken either from the PC clock or from text boxes, into registers
 * 48 to 51, pausing between writes. sortprogram orders time/value pairs inside seven fixed blocks
 * of the SCHEDULE array. Most other handlers set or clear one bit of a settings register, or write
 * a whole mode word, and do so only while allowwrite is true. The show-time and long-push-time
 * boxes share lastvalue to restore their text after rejected input.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Resources;

namespace Caldelio
{
    public partial class FormFCR015_fw_0101 : Form
    {
        /// <summary>
        /// Writes four BCD time words, to registers 48, 49, 50 and 51, while the button and
        /// ReadingTimer are off. The PC-clock branch writes them in the order 48, 49, 51, 50; the
        /// manual branch writes them in the order 48, 49, 50, 51. FormatException and
        /// OverflowException from parsing stop the sequence with a message. The finally block
        /// re-enables both controls on every exit path, including exceptions that are not caught
        /// here.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints now, so the disabled button shows before the Thread.Sleep calls
            // below block the calling thread.
            this.Refresh();

            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString yields the English day names, so exactly one branch matches,
                // mapping Monday to 1 through Sunday to 7; a Wednesday gives den = 3.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                    den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                    den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                    den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                    den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                    den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                    den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                    den = 7;                

                // Each decimal digit goes into its own nibble, minutes in the upper byte and
                // seconds in the lower byte, taken one second ahead. For example, minute 37 and
                // second 5 give 0x3000 + 0x700 + 0x00 + 6 = 0x3706.
                DateTime next = DateTime.Now.AddSeconds(1);
                long msveta = (long)((next.Minute / 10) << 12);
                msveta += (long)((next.Minute % 10) << 8);
                msveta += (long)((next.Second / 10) << 4);
                msveta += (long)(next.Second % 10);
                // Each of the four time words is preceded by this same call with mask 1, value 1
                // and register 2, and both branches keep that pairing.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, msveta, 48);

                // The three 300 ms pauses before the last write, plus the one after it, hold the
                // calling thread for about 1.2 s in this branch.
                Thread.Sleep(300);
                // Register 49 carries the weekday number in the upper byte and the hour as two BCD
                // digits in the lower byte. A Thursday at 14 h gives 0x0400 + 0x10 + 4 = 0x0414.
                // The hour is read from the clock again here, not from next.
                msveta = (long)((den << 8));
                msveta += (long)((DateTime.Now.Hour / 10) << 4);
                msveta += (long)(DateTime.Now.Hour % 10);                
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, msveta, 49);

                Thread.Sleep(300);
                // Only years from 2000 to 2099 fit. The year minus 2000 is packed as two BCD
                // digits, so the year 2047 gives 0x47. This branch takes the year from the
                // clock.
                msveta = (long)((DateTime.Now.Year - 2000) / 10 << 4);
                msveta += (long)((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(1, 1, 2);
                // Here the year word goes to 51 before month and day go to 50.
                SetMaskValue(0xffff, msveta, 51);

                Thread.Sleep(300);
                // Month sits in the upper byte and day of month in the lower byte, each as two BCD
                // digits. November 7 gives 0x1000 + 0x100 + 0x00 + 7 = 0x1107.
                msveta = (long)((DateTime.Now.Month / 10) << 12);
                msveta += (long)((DateTime.Now.Month % 10) << 8);
                msveta += (long)(DateTime.Now.Day / 10 << 4);
                msveta += (long)(DateTime.Now.Day % 10);                
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, msveta, 50);

                Thread.Sleep(300);
            }
            else
            {
                // The added second is normalised by TimeSpan. Minute 12 with second 59 becomes
                // 0:13:00 and packs as 0x1300. Minutes returns only the minute part, so 59:59
                // becomes 00:00 and the hour field is untouched. Convert.ToInt16 throws
                // FormatException for non-numeric text and OverflowException outside -32768 to
                // 32767; both are caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long msveta = (long)((entered.Minutes / 10) << 12);
                msveta += (long)((entered.Minutes % 10) << 8);
                msveta += (long)((entered.Seconds / 10) << 4);
                msveta += (long)(entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, msveta, 48);

                Thread.Sleep(300);
                // If the combo text matches none of the seven names, den keeps the value it held
                // before. The upper byte of register 49 then repeats that earlier weekday.
                if (CbSynchronizeDay.Text == "Monday")
                    den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday")
                    den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday")
                    den = 3;
                else if (CbSynchronizeDay.Text == "Thursday")
                    den = 4;
                else if (CbSynchronizeDay.Text == "Friday")
                    den = 5;
                else if (CbSynchronizeDay.Text == "Saturday")
                    den = 6;
                else if (CbSynchronizeDay.Text == "Sunday")
                    den = 7;
                       
                msveta = (long)((den << 8));
                // The hour text is parsed once per BCD digit. An hour of 9 gives 0x00 + 9, so the
                // lower byte is 0x09.
                msveta += (long)((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4);
                msveta += (long)(Convert.ToInt16(TbSynchronizeHour.Text) % 10);               
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, msveta, 49);

                // This branch pauses 300 ms once and 500 ms three times, about 1.8 s in all.
                Thread.Sleep(500);
                // A parse failure here leaves the earlier words in place. For example, an invalid
                // month text leaves 48 and 49 already written, while 50 and 51 are not written.
                msveta = (long)((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12);
                msveta += (long)((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8);
                msveta += (long)((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4);
                msveta += (long)(Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);               
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, msveta, 50);

                Thread.Sleep(500);
                // The year box must hold the full year. 2031 minus 2000 is 31, which packs as
                // 0x31, and only 2000 to 2099 fit two BCD digits.
                msveta = (long)((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4);
                msveta += (long)((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, msveta, 51);

                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Both exception types show the same message. Any words sent before the failing
                // parse are not undone.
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

        /// <summary>
        /// Sorts seven blocks of twelve SCHEDULE entries, starting at 54, 66, 78, 90, 102, 114 and
        /// 126. Each block is treated as six pairs: an even-offset entry used as the sort key, and
        /// the entry after it that moves with its key. Each block is a bubble sort in ascending key
        /// order.
        /// </summary>
        private void sortprogram()
        {
            // Both loop counters are also incremented inside their bodies. So i takes 1, 3, 5, 7,
            // 9 (five passes) and j takes 54, 56, 58, 60, 62 (five neighbour comparisons). Five
            // passes over six pairs are enough for bubble sort to finish. The highest index
            // touched is j + 3 = 65.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 54; j < 64; j++)
                {
                    // The strict comparison leaves pairs with equal keys in their order. For
                    // example, with SCHEDULE[54] = 800 and SCHEDULE[56] = 600 the keys swap, and
                    // SCHEDULE[55] and SCHEDULE[57] swap with them.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 66; j < 76; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 78; j < 88; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 90; j < 100; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 102; j < 112; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int j = 114; j < 124; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                    j++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                // In this last block j reaches 134, so j + 3 reaches 137, and SCHEDULE needs at
                // least 138 entries.
                for (int j = 126; j < 136; j++)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        long nextTime = SCHEDULE[j + 2];
                        long nextValue = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = nextTime;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = nextValue;
                    }
                    j++;
                }
                i++;
            }          
        }
        /// <summary>
        /// Sets or clears bit 0x1 of register 45. While allowwrite is false nothing is written,
        /// which also covers the CheckedChanged events raised when code assigns Checked.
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
        /// Bit 0x2 of register 45, set when checked and cleared otherwise.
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
        /// Bit 0x4 of register 45.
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
        /// Writes the same bit 0x1 of register 45 as the Comfort checkbox, so the two checkboxes
        /// drive one flag.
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

        /// <summary>
        /// Shares bit 0x2 of register 45 with the Precomfort checkbox.
        /// </summary>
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

        /// <summary>
        /// Shares bit 0x4 of register 45 with the Economy checkbox.
        /// </summary>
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
        /// Bit 0x8 of register 45.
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

        /// <summary>
        /// Bit 0x10 of register 45, the highest presence bit written here.
        /// </summary>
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
        /// Writes a whole word to register 22: 0x8000 plus the mode bit, here 0x0001.
        /// CheckedChanged also fires on the button that loses selection, and the Checked test keeps
        /// that event from writing.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                SetMaskValue(0xffff, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8002, the same mode bit as the Precomfort flag in register 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(0xffff, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8004 to register 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(0xfffff, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Sends the same word 0x8001 as the Comfort button.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(0xffff, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8002, the same word as Precomfort.
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(0xffff, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8004, the same word as Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(0xffff, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8008; the low bits match the Auto allowed bit 0x8 in register 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(0xffff, 0x8008, 22);
                }
            }
        }

        /// <summary>
        /// Sends 0x8010, matching the Party allowed bit 0x10 in register 45.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(0xffff, 0x8010, 22);
                }
            }
        }

        /// <summary>
        /// Register 44 holds the edit-mode flags, one bit per checkbox; this one is bit 0x1.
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

        /// <summary>
        /// Bit 0x2 of register 44.
        /// </summary>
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

        /// <summary>
        /// Bit 0x4 of register 44.
        /// </summary>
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

        /// <summary>
        /// Bit 0x8 of register 44.
        /// </summary>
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

        /// <summary>
        /// Bit 0x10 of register 44, the first of the three cooling flags.
        /// </summary>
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

        /// <summary>
        /// Bit 0x20 of register 44.
        /// </summary>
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

        /// <summary>
        /// Bit 0x40 of register 44.
        /// </summary>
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

        /// <summary>
        /// Bit 0x80 of register 44.
        /// </summary>
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(0x80, 0x80, 44);
                }
                else
                {
                    SetMaskValue(0x80, 0x0, 44);
                }
            }
        }

        /// <summary>
        /// Uses bit 0x400, which lies above the presence (0x100) and fan (0x200) bits of register
        /// 44.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(0x400, 0x400, 44);
                }
                else
                {
                    SetMaskValue(0x400, 0x0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x100 of register 44.
        /// </summary>
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(0x100, 0x100, 44);
                }
                else
                {
                    SetMaskValue(0x100, 0x0, 44);
                }
            }
        }

        /// <summary>
        /// Bit 0x200 of register 44.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    SetMaskValue(0x200, 0x200, 44);
                }
                else
                {
                    SetMaskValue(0x200, 0x0, 44);
                }
            }
        }

        /// <summary>
        /// Register 46 holds the allowed fan modes in bits 0x01 to 0x10; Auto is 0x01.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x01, 0x01, 46);
                }
                else
                {
                    SetMaskValue(0x01, 0x0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(0x02, 0x02, 46);
                }
                else
                {
                    SetMaskValue(0x02, 0x0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x04 of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(0x04, 0x04, 46);
                }
                else
                {
                    SetMaskValue(0x04, 0x0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue(0x08, 0x08, 46);
                }
                else
                {
                    SetMaskValue(0x08, 0x0, 46);
                }
            }
        }

        /// <summary>
        /// Bit 0x10 of register 46.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue(0x10, 0x10, 46);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 46);
                }
            }
        }

        /// <summary>
        /// Writes 0x8000 plus the fan-mode bit to register 23. The bit is the one each mode has in
        /// register 46, here 0x01. Only the newly checked button writes.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    SetMaskValue(0xffff, 0x8001, 23);
                }
            }
        }

        /// <summary>
        /// Sends 0x8002, matching the Off bit in register 46.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    SetMaskValue(0xffff, 0x8002, 23);
                }
            }
        }

        /// <summary>
        /// Sends 0x8004 to register 23.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    SetMaskValue(0xffff, 0x8004, 23);
                }
            }
        }

        /// <summary>
        /// Sends 0x8008 to register 23.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue(0xffff, 0x8008, 23);
                }
            }
        }

        /// <summary>
        /// Sends 0x8010 to register 23.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(0xffff, 0x8010, 23);
                }
            }
        }

        

        #region Controller settings

        /// <summary>
        /// Parity uses the two low bits of register 4: None gives 0, Even gives 1, Odd gives 2.
        /// Text matching none of these writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(0x03, 0, 4);
                }

                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(0x03, 1, 4);
                }

                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(0x03, 2, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 0x04 of register 4, which does not overlap the parity mask 0x03. One
        /// clears the bit and Two sets it.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(0x04, 0, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(0x04, 4, 4);
                }
            }
        }

        /// <summary>
        /// Bit 0x1 of register 25 is cleared for this mode and set otherwise. The else branch also
        /// runs when this button loses selection to its partner. It swaps which of groupBox9 and
        /// groupBox10 is enabled, and does so only while allowwrite is true.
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
        /// Sets bit 0x02 of register 25 when checked and clears it when the other choice is taken.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue(0x02, 2, 25);
                }
                else
                {
                    SetMaskValue(0x02, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x40 of register 25.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    SetMaskValue(0x40, 0x40, 25);
                }
                else
                {
                    SetMaskValue(0x40, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x80 of register 25.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    SetMaskValue(0x80, 0x80, 25);
                }
                else
                {
                    SetMaskValue(0x80, 0, 25);
                }
            }
        }      
        
        /// <summary>
        /// Register 28 collects several on/off options; this one is bit 0x01.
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
        /// When enabled, the mask 0xff02 with value 0x2 covers the upper byte too, passing zero
        /// there. At the same time the slave-count box is set to "0" and locked. When disabled,
        /// only bit 0x02 is masked, so the upper byte is not written and the box is unlocked.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue(0xff02, 0x2, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x02, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Register 40 selects the values shown, one bit each; this one is bit 0x01.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue(0x01, 0x01, 40);
                }
                else
                {
                    SetMaskValue(0x01, 0, 40);
                }
            }
        }

        /// <summary>
        /// Bit 0x02 of register 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    SetMaskValue(0x02, 0x02, 40);
                }
                else
                {
                    SetMaskValue(0x02, 0, 40);
                }
            }
        }
        /// <summary>
        /// Bit 0x04 of register 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    SetMaskValue(0x04, 0x04, 40);
                }
                else
                {
                    SetMaskValue(0x04, 0, 40);
                }
            }
        }
        /// <summary>
        /// Bit 0x08 of register 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked)
                {
                    SetMaskValue(0x08, 0x08, 40);
                }
                else
                {
                    SetMaskValue(0x08, 0, 40);
                }
            }
        }        

        /// <summary>
        /// Bit 0x04 of register 28.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    SetMaskValue(0x04, 0x04, 28);
                }
                else
                {
                    SetMaskValue(0x04, 0, 28);
                }
            }
        }

        /// <summary>
        /// Bit 0x08 of register 28.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue(0x08, 0x08, 28);
                }
                else
                {
                    SetMaskValue(0x08, 0, 28);
                }
            }
        }

        /// <summary>
        /// Bit 0x10 of register 28, the highest option bit written there.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    SetMaskValue(0x10, 0x10, 28);
                }
                else
                {
                    SetMaskValue(0x10, 0, 28);
                }
            }
        }

        /// <summary>
        /// Writes the low byte of register 42 as a code: None gives 0, Presence gives 1, Fan mode
        /// gives 2. Any other text leaves the register unwritten.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    SetMaskValue(0xff, 0, 42);
                }

                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(0xff, 1, 42);
                }

                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0xff, 2, 42);
                }                
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected entry can be put back. lastvalue is shared with
        /// the long-push box and holds whichever box was entered last.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Acts only on the Return key; other keys change nothing. This handler does not consult
        /// allowwrite.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
                    {
                        // The form's monitor is held while writing and updating lastvalue; the
                        // same object is locked in the Leave and long-push handlers.
                        Monitor.Enter(this);
                        // Tenths become an integer count. 12.3 gives 123, and 25.5 gives 255, the
                        // largest value that fits the 0xff mask of register 41.
                        UInt16 cas = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                        SetMaskValue(0xff, cas, 41);
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number restores the text saved on entry, so nothing is
                        // written.
                        DialogResult pr;
                        pr = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures land here and restore the saved text in the same way as an
                // out-of-range value.
                DialogResult pr;
                pr = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the same check and write when focus leaves the box. Pressing Return and then
        /// leaving writes the same value a second time.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    UInt16 cas = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);
                    SetMaskValue(0xff, cas, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult pr;
                    pr = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult pr;
                pr = MessageBox.Show("Only number (0 -> 25.5)", "Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the long-push text into the shared lastvalue on focus.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Same flow as the show-time box, but it writes the low byte of register 43. For example,
        /// 1.5 becomes 15.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        UInt16 cas = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                        SetMaskValue(0xff, cas, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult pr;
                        // A value outside 0 to 25.5 shows this message and restores the saved text
                        // without writing.
                        pr = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult pr;
                pr = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
        #endregion
    }
}
