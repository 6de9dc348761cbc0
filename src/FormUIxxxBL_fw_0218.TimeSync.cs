/*
 * Handles edits to several settings fields and writes a date and time to a device clock. Text
 * fields commit through SetValueFromControl on Enter or when focus leaves. The PIR delay box
 * commits through SetMaskValue and falls back to the text saved on Enter when parsing fails.
 * TimeSynchronize takes the PC clock or the typed fields, packs them as BCD words and sends four
 * words in a fixed order, each after SetMaskValue(1, 1, 2) and followed by a pause.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
public partial class FormUIxxxBL_fw_0218 : System.Windows.Forms.Form
{
    #region Pomocné metody

    /// <summary>
    /// Only the Enter key commits the typed delay; other keys leave the text uncommitted.
    /// </summary>
    private void CbPIRSensorDelay_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {

                // Non-numeric text or a value outside -32768..32767 makes Convert.ToInt16 throw,
                // so the catch shows the message and restores the text saved on focus.
                int newValue = Convert.ToInt16(CbPIRSensorDelay.Text);
                SetMaskValue(65535, newValue, pirsensordelay);
            };
        }
        catch (Exception)
        {

            string message = "Only number (0 -> 7200)";
            string caption = "Only number (0 -> 7200)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            CbPIRSensorDelay.Text = lastvalue;
        }
    }

    /// <summary>
    /// Saves the text on focus so that either commit handler can roll back a rejected entry.
    /// </summary>
    private void CbPIRSensorDelay_Enter(object sender, EventArgs e)
    {
        lastvalue = CbPIRSensorDelay.Text;
    }

    /// <summary>
    /// Uses the same commit and rollback as the Enter path, run when a list item is picked.
    /// </summary>
    private void CbPIRSensorDelay_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int newValue = Convert.ToInt16(CbPIRSensorDelay.Text);
            SetMaskValue(65535, newValue, pirsensordelay);
        }
        catch (Exception)
        {
            string message = "Only number (0 -> 7200)";
            string caption = "Only number (0 -> 7200)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            CbPIRSensorDelay.Text = lastvalue;
        }
    }

    /// <summary>
    /// Writes to the "LSB" half of target 212; the knob afterglow handlers below use its "MSB" half
    /// with the same 0-255 range.
    /// </summary>
    private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB",0,255);
    }

    /// <summary>
    /// High and low knob intensity share target 211. High goes to "LSB" and Low to "MSB", each
    /// within 0-100.
    /// </summary>
    private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB",0,100);
        };

    }
    private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB",0,100);
    }

    private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        };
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
        };
    }
    private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
    }

    /// <summary>
    /// Sends minutes/seconds, then weekday/hour, month/day and year. The sleeps block the calling
    /// thread for about 1.2 s on the PC-time path and 1.8 s on the manual path.
    /// </summary>
    private void TimeSynchronize()
    {
        // The button and the reading timer are disabled while the clock is written. They are
        // re-enabled also when a conversion throws.
        this.BtSynchronize.Enabled = false;
        ReadingTimer.Enabled = false;
        // Repaints so the disabled button shows before the blocking sleeps.
        this.Refresh();
        try
        {
        if (ChbSynchronizePCTime.Checked)
        {
            // Maps the weekday to 1 for Monday through 7 for Sunday; this number sits above the
            // hour in the second word.
            if (DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
            else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
            else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
            else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
            else if (DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
            else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
            else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }

            // Packs minutes and seconds as BCD in one word, digit by digit: minute tens in bits
            // 12-15, minute units 8-11, second tens 4-7, second units 0-3. For 37:45 that gives
            // 0x3745, and the added second makes it 0x3746.
            DateTime next = DateTime.Now.AddSeconds(1);
            long ttime = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + next.Second % 10;
            // Each of the four writes comes after this same SetMaskValue(1, 1, 2) call.
            SetMaskValue(1, 1, 2);
            SetMaskValue(65535, ttime, rtcsekundy);
            Thread.Sleep(300);

            // The day number goes in bits 8 and up and the BCD hour in bits 0-7. Wednesday at 14 h
            // gives 0x300 + 0x10 + 4 = 0x0314.
            ttime = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + DateTime.Now.Hour % 10);
            SetMaskValue(1, 1, 2);
            SetMaskValue(65535, ttime , 77);
            Thread.Sleep(300);

            // Month digits go in bits 12-15 and 8-11, and the day of the month in bits 4-7 and
            // 0-3. 25 December gives 0x1225.
            ttime = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + DateTime.Now.Day % 10);
            SetMaskValue(1, 1, 2);
            SetMaskValue(65535, ttime, 78);
            Thread.Sleep(300);

            // Only the last two digits of the PC clock's year are sent, as BCD: 2024 gives
            // 0x24.
            ttime = (((DateTime.Now.Year-2000) / 10) << 4) + (DateTime.Now.Year - 2000) % 10;
            SetMaskValue(1, 1, 2);
            SetMaskValue(65535, ttime, rtcrok);
            Thread.Sleep(300);

        }
        else
        {

            // If the text matches none of these names, den keeps the value left by the previous
            // synchronization.
            if (this.CbSynchronizeDay.Text == "Monday") { den = 1; }
            else if (this.CbSynchronizeDay.Text == "Tuesday") { den = 2; }
            else if (this.CbSynchronizeDay.Text == "Wednesday") { den = 3; }
            else if (this.CbSynchronizeDay.Text == "Thursday") { den = 4; }
            else if (this.CbSynchronizeDay.Text == "Friday") { den = 5; }
            else if (this.CbSynchronizeDay.Text == "Saturday") { den = 6; }
            else if (this.CbSynchronizeDay.Text == "Sunday") { den = 7; }

            // This uses the same BCD layout as the PC-time path. Each field must be 0-99 to fit
            // two digits, and any non-numeric entry throws, caught below.
            TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
            // TimeSpan normalizes the added second. 12 min 59 s becomes 13:00, and 59 min 59 s
            // becomes one hour, so Minutes and Seconds both read 0 and the carried hour is
            // dropped.
            long ttime = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) +
                     ((entered.Seconds / 10) << 4) + entered.Seconds % 10;
            SetMaskValue(1, 1, 2);
            SetMaskValue(65535, ttime, rtcsekundy);
            Thread.Sleep(300);

            // A Friday at hour 9 gives 0x0509.
            ttime = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
            SetMaskValue(1, 1, 2);
            SetMaskValue(65535, ttime, 77);
            Thread.Sleep(500);

            ttime = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) +
                (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
            SetMaskValue(1, 1, 2);
            SetMaskValue(65535, ttime, 78);
            Thread.Sleep(500);

            // A typed year of 2031 is sent as 0x31.
            ttime = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
            SetMaskValue(1, 1, 2);
            SetMaskValue(65535, ttime, rtcrok);
            Thread.Sleep(500);
        }
        }
        catch (FormatException)
        {
            MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
        }
        catch (OverflowException)
        {
            MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
        }
        finally
        {
            this.BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
        }
    }

    #endregion Pomocné metody
    #region Designer

    /// <summary>
    /// Disposes the designer components only when disposing is true, then lets the base Form
    /// release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion Designer
}
}
