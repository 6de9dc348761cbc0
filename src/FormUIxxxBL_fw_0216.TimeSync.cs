/*
 * Handles the form's backlight and PIR-delay inputs and its clock synchronization. Backlight text
 * boxes pass their text, a number, an "LSB" or "MSB" tag and bounds to SetValueFromControl when
 * Return is pressed or focus leaves. The PIR-delay combo box passes its number to SetMaskValue on
 * Return or on a selection change. TimeSynchronize takes the time from the PC clock or from the
 * entry fields and packs it into four BCD words. It writes them in a fixed order with pauses
 * between, and keeps the synchronize button and the reading timer disabled until it finishes.
 */
#pragma warning disable 1591

namespace Caldelio
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class FormUIxxxBL_fw_0216 : Form
    {
        /// <summary>
        /// Weekday number, Monday 1 through Sunday 7, set by TimeSynchronize just before it builds
        /// the hour word. If the manual day text matches no name, it keeps the value from the
        /// previous call, or 0 before any call.
        /// </summary>
        int den;

        /// <summary>
        /// Combo text captured on Enter, written back when a PIR-delay entry fails to convert or
        /// apply.
        /// </summary>
        public string lastvalue;

        /// <summary>
        /// Follows the usual form pattern: the components container is released only on an explicit
        /// dispose, and the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBAfterglow;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityLow;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityHight;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDAfterglow;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.ComboBox CbPIRSensorDelay;

        /// <summary>
        /// LCD afterglow is applied only when focus leaves the box; it shares 212 with the knob
        /// afterglow, on the "LSB" side, with bounds 0 to 255.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }

        /// <summary>
        /// Knob intensity high and low both use 211, as "LSB" and "MSB" respectively, with bounds 0
        /// to 100; Return and Leave make the same call.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }

        /// <summary>
        /// Knob afterglow is the "MSB" half of 212, bounds 0 to 255, applied on Return or on Leave.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }

        /// <summary>
        /// Keys other than Return do nothing. Any exception in the block, whether from the
        /// conversion or from SetMaskValue, shows the message and restores the text.
        /// </summary>
        private void CbPIRSensorDelay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Convert.ToInt16 throws on empty or non-numeric text and on values outside
                    // -32768 to 32767, so for example "40000" lands in the catch.
                    int xxx = System.Convert.ToInt16(CbPIRSensorDelay.Text);

                    SetMaskValue(65535, xxx, 221);
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (0 -> 7200)";
                string caption = "Only number (0 -> 7200)";
                System.Windows.Forms.MessageBoxButtons bt = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, bt);
                // Puts back the text saved on Enter, so the box shows the last value that was
                // shown before editing.
                CbPIRSensorDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs when the combo gains focus, so lastvalue is the text at the start of each edit.
        /// </summary>
        private void CbPIRSensorDelay_Enter(object sender, System.EventArgs e)
        {
            lastvalue = CbPIRSensorDelay.Text;
        }

        /// <summary>
        /// Same conversion and write as the Return handler, triggered by picking an item from the
        /// list.
        /// </summary>
        private void CbPIRSensorDelay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int xxx = System.Convert.ToInt16(CbPIRSensorDelay.Text);

                SetMaskValue(65535, xxx, 221);
            }
            catch (System.Exception)
            {
                string message = "Only number (0 -> 7200)";
                string caption = "Only number (0 -> 7200)";
                System.Windows.Forms.MessageBoxButtons bt = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, bt);
                CbPIRSensorDelay.Text = lastvalue;
            }
        }

        private void TimeSynchronize()
        {
            try
            {
            // Every field used below is converted once up front, so that empty or non-numeric
            // text throws before anything is disabled or any register is written.
            if (ChbSynchronizePCTime.Checked == false)
            {
                System.Convert.ToInt16(TbSynchronizeYear.Text);
                System.Convert.ToInt16(TbSynchronizeMinute.Text);
                System.Convert.ToInt16(TbSynchronizeSeconds.Text);
                System.Convert.ToInt16(TbSynchronizeHour.Text);
                System.Convert.ToInt16(TbSynchronizeMonth.Text);
                System.Convert.ToInt16(TbSynchronizeDaynumber.Text);
            }

            // The button and the timer are disabled before any write. Refresh repaints at once,
            // because the Sleep calls below block the UI thread.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();

            if (ChbSynchronizePCTime.Checked == true)
            {
                // DayOfWeek.ToString yields the enum's English names whatever the culture, so
                // exactly one branch matches.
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

                // Minutes and seconds are packed as BCD, one decimal digit per nibble: minute tens
                // in bits 12-15, minute units in 8-11, second tens in 4-7 and second units in
                // 0-3, one second ahead. For 37:45 the word is 0x3746.
                System.DateTime next = System.DateTime.Now.AddSeconds(1);
                long xxx = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
                // Every word write below is preceded by SetMaskValue(1, 1, 2) and followed by a
                // pause, in the order 76, 77, 78, 79.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, xxx, 76);
                System.Threading.Thread.Sleep(300);

                // Weekday in the high byte, hour as two BCD digits in the low byte; Wednesday at
                // 14 h gives 3 << 8 plus 0x14, which is 0x0314.
                xxx = (den << 8) + (((System.DateTime.Now.Hour / 10) << 4) + (System.DateTime.Now.Hour % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, xxx, 77);
                System.Threading.Thread.Sleep(300);

                // Month digits in the upper byte, day-of-month digits in the lower; 11 March gives
                // 0x0311.
                xxx = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) + (((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, xxx, 78);
                System.Threading.Thread.Sleep(300);

                // The year is stored as two BCD digits of its offset from 2000. For 2024 the word
                // is 0x24. The digits are taken from the PC clock.
                xxx = (((System.DateTime.Now.Year - 2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, xxx, 79);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // The day name must match the combo text exactly, including case.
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

                // Convert.ToInt16 throws on empty or non-numeric text, caught below.
                TimeSpan entered = new TimeSpan(0, System.Convert.ToInt16(TbSynchronizeMinute.Text), System.Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan carries overflow: minute 12 with seconds 59 becomes 13 minutes and 0
                // seconds, giving 0x1300. The hour field is not changed by that carry.
                long xxx = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, xxx, 76);
                System.Threading.Thread.Sleep(300);

                // Same layout as the PC-clock branch. The hour text is converted twice, so 9 packs
                // to 0x09, and on Friday to 0x0509.
                xxx = (den << 8) + (((System.Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (System.Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, xxx, 77);
                // In this branch the pauses after the hour, date and year writes are 500 ms, not
                // 300 ms.
                System.Threading.Thread.Sleep(500);

                // Month and day come straight from the text boxes without range checks, so the
                // digits entered are packed as they are; 12 and 5 give 0x1205.
                xxx = ((System.Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((System.Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((System.Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (System.Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, xxx, 78);
                System.Threading.Thread.Sleep(500);

                // Year 2031 gives 31, packed as 0x31. The subtraction and digit split use the
                // converted value, not a PC clock read.
                xxx = (((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, xxx, 79);
                System.Threading.Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // Only format and overflow errors are caught here; any other exception leaves the
                // method after the finally block runs.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on success, on a caught error and on an uncaught one, so the button and the
                // reading timer never stay disabled.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
    }
}

#pragma warning restore 1591
