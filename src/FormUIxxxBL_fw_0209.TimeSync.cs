/*
 * Writes a date and time to the device as packed-decimal words, taken either from the PC clock or
 * from values typed into the form. TimeSynchronize builds four words in a fixed order: minutes and
 * seconds, weekday and hour, month and day, then the year. Each word is sent through SetMaskValue,
 * and the code pauses after each write. The shared field den carries the weekday number into the
 * hour word. Dispose releases the form's designer components.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0209 : global::System.Windows.Forms.Form
	{
		private void TimeSynchronize()
		{
			// The button and the reading timer stay off until the finally block turns them back
			// on. Refresh repaints the disabled state now, because the sleeps below block the UI
			// thread.
			this.BtSynchronize.Enabled = false;
			this.ReadingTimer.Enabled = false;
			this.Refresh();
			try
			{

			if (this.ChbSynchronizePCTime.Checked)
			{
				// DayOfWeek.ToString returns the English enum name whatever the culture, so one
				// branch always matches. The values run from Monday as 1 to Sunday as 7.
				if (DateTime.Now.DayOfWeek.ToString() == "Monday")
				{
					this.den = 1;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
				{
					this.den = 2;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
				{
					this.den = 3;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
				{
					this.den = 4;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
				{
					this.den = 5;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
				{
					this.den = 6;
				}
				else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
				{
					this.den = 7;
				}
				// Minutes and seconds go in as packed decimal digits, one per nibble, one second
				// ahead. For 12 min 34 s this gives 0x1235.
				DateTime next = DateTime.Now.AddSeconds(1);
				long val = (next.Minute / 10 << 12) + (next.Minute % 10 << 8) + (next.Second / 10 << 4) + (next.Second % 10);
				// Each field write follows a write that sets bit 0 at address 2.
				this.SetMaskValue(1L, 1L, 2);
				this.SetMaskValue(65535L, val, rtcsekundy);
				Thread.Sleep(300);
				// The weekday goes in the high byte and the packed hour in the low byte, so
				// Wednesday at 14 h gives 0x314.
				val = ( this.den << 8) + ((DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
				this.SetMaskValue(1L, 1L, 2);
				this.SetMaskValue(65535L, val, 77);
				Thread.Sleep(300);
				// The month goes in the high byte and the day in the low byte, so 7 March gives
				// 0x0307.
				val = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + ((DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10);
				this.SetMaskValue(1L, 1L, 2);
				this.SetMaskValue(65535L, val, 78);
				Thread.Sleep(300);
				// The year comes from the PC clock in PC-time mode and is stored as two
				// digits past 2000. 2024 gives 0x24.
				val = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
				this.SetMaskValue(1L, 1L, 2);
				this.SetMaskValue(65535L, val, rtcrok);
				Thread.Sleep(300);
			}
			else
			{
				// If the combo text matches none of these names, den keeps its previous value.
				if (this.CbSynchronizeDay.Text == "Monday")
				{
					this.den = 1;
				}
				else if (this.CbSynchronizeDay.Text == "Tuesday")
				{
					this.den = 2;
				}
				else if (this.CbSynchronizeDay.Text == "Wednesday")
				{
					this.den = 3;
				}
				else if (this.CbSynchronizeDay.Text == "Thursday")
				{
					this.den = 4;
				}
				else if (this.CbSynchronizeDay.Text == "Friday")
				{
					this.den = 5;
				}
				else if (this.CbSynchronizeDay.Text == "Saturday")
				{
					this.den = 6;
				}
				else if (this.CbSynchronizeDay.Text == "Sunday")
				{
					this.den = 7;
				}
				// The extra second is carried by TimeSpan, so 12 min 59 s becomes 13 min 0 s and
				// packs as 0x1300.
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(this.TbSynchronizeMinute.Text), Convert.ToInt16(this.TbSynchronizeSeconds.Text) + 1);
				long val2 = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
				this.SetMaskValue(1L, 1L, 2);
				this.SetMaskValue(65535L, val2, rtcsekundy);
				Thread.Sleep(300);
				// Convert.ToInt16 throws FormatException on empty or non-numeric text and
				// OverflowException outside the Int16 range. Words written before the failing
				// parse have already been sent.
				val2 = (this.den << 8) + ((Convert.ToInt16(this.TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(this.TbSynchronizeHour.Text) % 10);
				this.SetMaskValue(1L, 1L, 2);
				this.SetMaskValue(65535L, val2, 77);
				Thread.Sleep(500);
				val2 = (Convert.ToInt16(this.TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(this.TbSynchronizeMonth.Text) % 10 << 8) + ((Convert.ToInt16(this.TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(this.TbSynchronizeDaynumber.Text) % 10);
				this.SetMaskValue(1L, 1L, 2);
				this.SetMaskValue(65535L, val2, 78);
				Thread.Sleep(500);
				// The year is typed as four digits, so 2031 gives 0x31.
				val2 = ((Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) % 10;
				this.SetMaskValue(1L, 1L, 2);
				this.SetMaskValue(65535L, val2, rtcrok);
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
				// This runs after success and after either caught error.
				this.BtSynchronize.Enabled = true;
				this.ReadingTimer.Enabled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The components are disposed only when disposing is true.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
