/*
 * Handles a form's device-settings controls. The PIR sensor delay and backlight boxes send typed
 * values to numbered device registers through SetMaskValue and SetValueFromControl, and
 * TimeSynchronize writes a clock to registers 76 through 79. Edits are committed on Return or when
 * focus leaves a box, and the PIR combo also commits on selection change. When a PIR value fails
 * to parse, the combo gets back the text saved on Enter. TimeSynchronize takes its time from the
 * PC clock or from the entry fields, packs each part as BCD digits, and sets bit 0 of register 2
 * before every register write, while the synchronize button and ReadingTimer stay off until its
 * finally block.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0217 : Form
    {
        /// <summary>
        /// Day-of-week number sent to the device, 1 for Monday through 7 for Sunday. It is kept
        /// between calls, so a day name that matches nothing leaves the previous value, which is 0
        /// before any match.
        /// </summary>
        private int den;
        /// <summary>
        /// Text of the PIR delay combo captured on Enter and put back when a typed value fails to
        /// parse.
        /// </summary>
        public string lastvalue;
        /// <summary>
        /// Turned off at the start of TimeSynchronize and back on in its finally block.
        /// </summary>
        private System.Windows.Forms.Timer
            ReadingTimer;

        private TextBox Tb_Backlight_KNOBAfterglow;
        private TextBox Tb_Backlight_KNOBIntensityLow;
        private TextBox Tb_Backlight_KNOBIntensityHight;
        private TextBox Tb_Backlight_LCDAfterglow;
        private TextBox TbSynchronizeHour;
        private TextBox TbSynchronizeMinute;
        private TextBox TbSynchronizeSeconds;
        private CheckBox ChbSynchronizePCTime;
        private ComboBox CbSynchronizeDay;
        private TextBox TbSynchronizeYear;
        private Button BtSynchronize;
        private TextBox TbSynchronizeMonth;
        private TextBox TbSynchronizeDaynumber;
        private ComboBox CbPIRSensorDelay;
        private void CbPIRSensorDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Convert.ToInt16 throws on empty or non-numeric text and on values outside
                    // -32768 to 32767. Every exception, whatever its cause, goes to the same
                    // catch.
                    var val = Convert.ToInt16(CbPIRSensorDelay.Text);
                    SetMaskValue(0xFFFF, val, 221);
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 7200)";
                var title = "Only number (0 -> 7200)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                // Restores the text saved by CbPIRSensorDelay_Enter.
                CbPIRSensorDelay.Text = lastvalue;
            }
        }

        private void CbPIRSensorDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = CbPIRSensorDelay.Text;
        }

        private void CbPIRSensorDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var val = Convert.ToInt16(CbPIRSensorDelay.Text);
                // Same write as the Return path in CbPIRSensorDelay_KeyDown, made here on every
                // selection change.
                SetMaskValue(0xFFFF, val, 221);
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 7200)";
                var title = "Only number (0 -> 7200)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                CbPIRSensorDelay.Text = lastvalue;
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            // Register 212 is shared: this box passes "LSB" and Tb_Backlight_KNOBAfterglow passes
            // "MSB", and both are limited to 0 to 255.
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }

        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Register 211 holds both knob intensities: the high one uses "LSB" and the low
                // one uses "MSB", each limited to 0 to 100. Return and Leave make the same call.
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }
        private void TimeSynchronize()
        {
            // The button and timer stay off for the whole sequence. Refresh repaints now because
            // the Thread.Sleep calls below block this thread.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // Maps the day name to 1 for Monday through 7 for Sunday, whereas the DayOfWeek
                // enum itself numbers Sunday as 0.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

                // Packs minutes and seconds as BCD nibbles into register 76: minute tens, minute
                // units, second tens, second units, one second ahead. For example, 37:45 gives
                // 0x3746.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long hodnota = ahead.Minute / 10 << 12;
                hodnota = hodnota + (ahead.Minute % 10 << 8);
                hodnota = hodnota + (ahead.Second / 10 << 4);
                hodnota = hodnota + (ahead.Second % 10);
                // Before each register write, bit 0 of register 2 is set with mask 0x0001, and a
                // pause follows each write.
                SetMaskValue(0x0001, 0x0001, 0x0002);
                SetMaskValue(0xFFFF, hodnota, 76);
                Thread.Sleep(300);
                // Register 77 has the day number in the high byte and the hour as two BCD digits
                // in the low byte, so Wednesday at 14 h gives 0x0314. The hour is read from
                // DateTime.Now again, not from ahead.
                hodnota = den << 8;
                hodnota = hodnota + (DateTime.Now.Hour / 10 << 4);
                hodnota = hodnota + DateTime.Now.Hour % 10;
                SetMaskValue(0x0001, 0x0001, 0x0002);
                SetMaskValue(0xFFFF, hodnota, 77);
                Thread.Sleep(300);
                // Register 78 has the month in BCD in the high byte and the day of month in BCD in
                // the low byte, so 5 December gives 0x1205.
                hodnota = DateTime.Now.Month / 10 << 12;
                hodnota = hodnota + (DateTime.Now.Month % 10 << 8);
                hodnota = hodnota + (DateTime.Now.Day / 10 << 4);
                hodnota = hodnota + DateTime.Now.Day % 10;
                SetMaskValue(0x0001, 0x0001, 0x0002);
                SetMaskValue(0xFFFF, hodnota, 78);
                Thread.Sleep(300);
                // The year is sent as two BCD digits of the offset from 2000 and is read from the
                // PC clock when syncing from the PC. For example, 2024 gives 0x24.
                hodnota = (DateTime.Now.Year - 2000) / 10 << 4;
                hodnota = hodnota + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 0x0002);
                SetMaskValue(0xFFFF, hodnota, 79);
                Thread.Sleep(300);
            }
            else
            {
                // The combo text must match a name exactly; any other text leaves den unchanged.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;

                // Manually entered fields are not range-checked. Convert.ToInt16 throws on empty
                // or non-numeric text, caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // The added second lets TimeSpan carry into minutes, so 12 min 59 s becomes 13:00
                // and packs as 0x1300.
                long hodnota = entered.Minutes / 10 << 12;
                hodnota = hodnota + (entered.Minutes % 10 << 8);
                hodnota = hodnota + (entered.Seconds / 10 << 4);
                hodnota = hodnota + (entered.Seconds % 10);
                SetMaskValue(0x0001, 0x0001, 0x0002);
                SetMaskValue(0xFFFF, hodnota, 76);
                Thread.Sleep(300);
                hodnota = den << 8;
                // Same layout as register 77 in the PC branch, with the hour taken from the text
                // box, so hour 9 on Friday gives 0x0509.
                hodnota = hodnota + (Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4);
                hodnota = hodnota + Convert.ToInt16(TbSynchronizeHour.Text) % 10;
                SetMaskValue(0x0001, 0x0001, 0x0002);
                SetMaskValue(0xFFFF, hodnota, 77);
                Thread.Sleep(500);
                // Month and day of month come from the text boxes and are packed as in register 78
                // above.
                hodnota = Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12;
                hodnota = hodnota + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8);
                hodnota = hodnota + (Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4);
                hodnota = hodnota + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10;
                SetMaskValue(0x0001, 0x0001, 0x0002);
                SetMaskValue(0xFFFF, hodnota, 78);
                Thread.Sleep(500);
                // The year is typed in full, so 2031 gives 0x31.
                hodnota = (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4;
                hodnota = hodnota + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 0x0002);
                SetMaskValue(0xFFFF, hodnota, 79);
                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // FormatException comes from empty or non-numeric text. Registers written before
                // the failing field keep their new values.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // OverflowException comes from text outside the Int16 range. Other exception types
                // are not caught here but still pass through finally.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on success and on any exception, so the button and timer are turned back on
                // either way.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when called through Dispose, not from a finalizer;
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
