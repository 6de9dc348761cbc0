/*
 * Sets a device clock by writing four values, each holding decimal digits one per 4-bit nibble,
 * through SetMaskValue to addresses 48 to 51: minute and second, weekday and hour, month and day,
 * then the two-digit year. The values come either from the PC clock or from the form's text boxes
 * and day combo box. Each write is preceded by SetMaskValue(1, 1, 2) and a pause, and the sleeps
 * run on the UI thread, so the form stays blocked for several seconds. The remaining menu handlers
 * call writealltoeeprom, close the form or show a FormGraph window.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUS100 : Form
    {
        private void TimeSynchronize()
        {
            // The button and ReadingTimer stay off for the whole sequence, and Refresh repaints
            // the disabled state now, because the sleeps below keep the form from repainting.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {

            if (ChbSynchronizePCTime.Checked)
            {
                // The weekday enum name is matched to give den values from Monday=1 to Sunday=7,
                // and den fills the high byte of the value written to 49.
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

                // Minute and second become four digits. For example, 37:05 packs to 0x3705, and
                // the added second makes it 0x3706.
                DateTime next = DateTime.Now.AddSeconds(1);
                long wbvalue = (next.Minute / 10 << 12) + (next.Minute % 10 << 8) +
                               (next.Second / 10 << 4) + (next.Second % 10);
                SetMaskValue(1, 1, 2);
                // Each step in this branch takes 800 ms, about 3.2 s in all; the manual branch
                // takes about 3.8 s.
                Thread.Sleep(500);
                SetMaskValue(65535, wbvalue, 48);
                Thread.Sleep(300);

                // DateTime.Now is read again here, so Wednesday at 14h gives (3 << 8) + 0x14 =
                // 0x0314.
                wbvalue = (den << 8) + ((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                Thread.Sleep(500);
                SetMaskValue(65535, wbvalue, 49);
                Thread.Sleep(300);

                // Month 11 and day 7 pack to 0x1107.
                wbvalue = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) +
                          (DateTime.Now.Day / 10 << 4) + (DateTime.Now.Day % 10);
                SetMaskValue(1, 1, 2);
                Thread.Sleep(500);
                SetMaskValue(65535, wbvalue, 50);
                Thread.Sleep(300);

                // Only the year's last two digits are sent, so a year ending in 47 becomes 0x47.
                wbvalue = ((Convert.ToInt16(DateTime.Now.Year) - 2000) / 10 << 4) +
                          (Convert.ToInt16(DateTime.Now.Year) - 2000) % 10;
                SetMaskValue(1, 1, 2);
                Thread.Sleep(500);
                SetMaskValue(65535, wbvalue, 51);
                Thread.Sleep(300);
            }
            else
            {
                // The typed minute and second are packed the same way as the PC time, with the
                // same added second.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan carries the added second into the minutes, so a typed 12:59 becomes
                // 13:00 and packs to 0x1300. Text that is not a number or is out of Int16 range
                // makes Convert.ToInt16 throw, and the catch blocks below handle it.
                long wbvalue = (entered.Minutes / 10 << 12) +
                               (entered.Minutes % 10 << 8) +
                               (entered.Seconds / 10 << 4) +
                               (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                Thread.Sleep(500);
                SetMaskValue(65535, wbvalue, 48);
                Thread.Sleep(300);

                // If the combo text matches none of these names, den is not assigned here and
                // keeps its earlier value.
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

                // Hour 9 on Friday gives (5 << 8) + 0x09 = 0x0509.
                wbvalue = (den << 8) +
                         ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) +
                          Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(1, 1, 2);
                Thread.Sleep(500);
                SetMaskValue(65535, wbvalue, 49);
                Thread.Sleep(500);

                wbvalue = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) +
                          (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) +
                          ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) +
                           Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(1, 1, 2);
                Thread.Sleep(500);
                SetMaskValue(65535, wbvalue, 50);
                Thread.Sleep(500);

                wbvalue = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) +
                          (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(1, 1, 2);
                Thread.Sleep(500);
                SetMaskValue(65535, wbvalue, 51);
                Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // Either exception ends the sequence at the failing step, and the steps before it
                // have already been sent.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Periodic reading resumes after the four registers, also when a write throws.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new non-modal FormGraph, so several can be open at once.
            graph_demo.FormGraph me = new graph_demo.FormGraph();
            me.Show();            
        }
    }
}
