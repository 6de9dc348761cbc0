/*
 * Checks and commits edits to several numeric text boxes on the form: a sensor correction, a slave
 * count, a humidity correction, a temperature correction and day, night and depression set points
 * for heating and cooling. Each box follows the same cycle. Its Enter handler saves the current
 * text in the shared lastvalue field. Its KeyDown handler (Return only) or Leave handler then
 * parses the text, checks the range, scales the value and passes it to SetMaskValue at a fixed
 * index plus FA_MB_OFFSET, while holding the form's monitor. Text that is rejected or cannot be
 * parsed brings up a message box, and lastvalue is written back into the box; since lastvalue is
 * one field shared by every box, the restored text is only the box's own when that box's Enter ran
 * last.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormFA010_fw_0104 : Form
	{
		/// <summary>
		/// Commits the sensor correction when focus leaves the box; there is no Return handling for
		/// this box in this file, so this handler is the only commit path shown for it.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)
				{
					// Locks on this form instance around the write and the lastvalue update, so
					// code that locks the same form cannot interleave with them.
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
					// A mask of 65535 selects all sixteen low bits, so the whole scaled value goes
					// to index 36 plus FA_MB_OFFSET; a negative correction is passed as a negative
					// long.
					SetMaskValue(65535L, num, 36 + FA_MB_OFFSET);
					// Records the accepted text so that a later rejection restores this value and
					// not an older one.
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					// Here the text parsed but lies outside the window. The text and the caption
					// of the message are the same string.
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					// MessageBox.Show blocks until OK is pressed, and only after that is the box
					// reverted.
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					// Puts back the text saved by the last Enter or the last accepted commit.
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				// Catches parse failures (FormatException, or OverflowException for huge values)
				// and anything thrown by SetMaskValue, and reacts exactly like the out-of-range
				// branch.
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the slave count text on focus, so that a rejected edit can be undone.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
		}

		/// <summary>
		/// Commits the slave count when Return is pressed, using the same check, encoding and write
		/// as the Leave handler below.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Only Return commits. Any other key returns at once and leaves the text unchecked
				// until Return or focus loss.
				if (e.KeyCode != Keys.Return)
				{
					return;
				}
				// The non-short-circuit & evaluates both conversions. The accepted range is 0 to
				// 255 inclusive, matching one byte.
				if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0)
				{
					// The monitor is released in finally, so an exception from SetMaskValue still
					// frees the lock before the outer catch shows the message.
					Monitor.Enter(this);
					try
					{
					// The text is parsed again, this time as an integer. "3.5" passes the double
					// check above, but Convert.ToInt64 then throws FormatException and the catch
					// reverts the box. The shift moves the count into the high byte: 5 becomes
					// 1280 (0x0500) and 255 becomes 65280, which still fits in a ushort.
					ushort mask = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
					// The mask 65280 (0xFF00) covers only the high byte at index 28 plus
					// FA_MB_OFFSET, which matches the shifted count; the low byte is outside the
					// mask.
					SetMaskValue(65280L, mask, 28 + FA_MB_OFFSET);
					lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
					// Leaving here skips the error message below, which is reached only when the
					// range check fails.
					return;
				}
				string text = "Only number (0 -> 255)";
				string caption = "Number of slave";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Number of slave";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the KeyDown check and write on focus loss, so a count already committed with
		/// Return is written a second time when the box is left.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0)
				{
					Monitor.Enter(this);
					try
					{
					// Same encoding as the Return path: for example, 12 is shifted to 3072
					// (0x0C00) before it is masked into the high byte.
					ushort num = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
					SetMaskValue(65280L, num, 28 + FA_MB_OFFSET);
					lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					// An out-of-range count shows the message captioned "Number of slave" and
					// restores lastvalue.
					string text = "Only number (0 -> 255)";
					string caption = "Number of slave";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Number of slave";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the humidity correction text on focus, for the revert in its KeyDown and Leave
		/// handlers.
		/// </summary>
		private void Tb_ControllerSettings_SetRhCorrection_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_SetRhCorrection.Text;
		}

		/// <summary>
		/// Commits the humidity correction on Return. The value must lie between -50 and +50
		/// inclusive and is stored in hundredths at index 39 plus FA_MB_OFFSET.
		/// </summary>
		private void Tb_ControllerSettings_SetRhCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return)
				{
					return;
				}
				// The && short-circuits, so a value below -50 fails without the second conversion.
				// Both bounds are inclusive: -50 and 50 pass, 50.01 does not.
				if (Convert.ToDouble(Tb_ControllerSettings_SetRhCorrection.Text) >= -50.0 && Convert.ToDouble(Tb_ControllerSettings_SetRhCorrection.Text) <= 50.0)
				{
					Monitor.Enter(this);
					// Scaling example: 12.5 becomes 1250 and -50 becomes -5000; the full
					// sixteen-bit mask is used, as for the temperature fields.
					long num = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SetRhCorrection.Text) * 100.0);
					SetMaskValue(65535L, num, 39 + FA_MB_OFFSET);
					lastvalue = Tb_ControllerSettings_SetRhCorrection.Text;
					Monitor.Exit(this);
					// Returns after a successful write, so the out-of-range message is not shown.
					return;
				}
				string text = "Only number (-50 -> +50)";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_SetRhCorrection.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (-50 -> +50)";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_SetRhCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the humidity correction on focus loss, with the same range, scaling and index as
		/// the Return path.
		/// </summary>
		private void Tb_ControllerSettings_SetRhCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_SetRhCorrection.Text) >= -50.0 && Convert.ToDouble(Tb_ControllerSettings_SetRhCorrection.Text) <= 50.0)
				{
					// Here the monitor is taken without try/finally. Keep Enter and Exit paired if
					// this block is changed.
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SetRhCorrection.Text) * 100.0);
					SetMaskValue(65535L, num, 39 + FA_MB_OFFSET);
					lastvalue = Tb_ControllerSettings_SetRhCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-50 -> +50)";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_SetRhCorrection.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-50 -> +50)";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_SetRhCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the temperature correction text on focus, before either commit path can overwrite
		/// it.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}

		/// <summary>
		/// Commits the temperature correction on Return. Unlike the fixed windows, its bounds come
		/// from valuemaxreltempcorr and valueminreltempcorr, which are read fresh each time.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return)
				{
					return;
				}
				// With min <= max, a value below min makes both sides true and the XOR false, and
				// a value above max makes both false. The accepted range is therefore min <= x <=
				// max inclusive. If either bound cannot be converted to double, the catch shows
				// the message.
				if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
				{
					Monitor.Enter(this);
					// Stored in hundredths, like the other temperature fields: -1.25 becomes -125.
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
					// Written across all sixteen bits at index 11 plus FA_MB_OFFSET.
					SetMaskValue(65535L, num, 11 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
					return;
				}
				// The message joins the two bound values as they stand, so it reflects the limits
				// in force when the check ran.
				string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the temperature correction on focus loss, using the same configurable bounds and
		/// index 11.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same XOR window as the Return path: accepted only when the text is between the
				// two configured bounds inclusive.
				if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
					SetMaskValue(65535L, num, 11 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the day heating set point text on focus.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the day heating set point on Return, using the same -200 &lt; x &lt;= 199.99
		/// window and hundredths scaling as the sensor correction.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return)
				{
					return;
				}
				// XOR window: 21.5 passes with only the first side true; -200 fails with both
				// sides true; 200 fails with both sides false.
				if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
					// 21.5 is written as 2150 at index 14 plus FA_MB_OFFSET.
					SetMaskValue(65535L, num, 14 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
					return;
				}
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the day heating set point on focus loss, with the same window, scaling and index
		/// 14 as the Return path.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, num, 14 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the night heating set point text on focus.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the night heating set point on Return; it differs from day heating only in its
		/// index, 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return)
				{
					return;
				}
				if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
					// 18 is written as 1800 at index 15 plus FA_MB_OFFSET.
					SetMaskValue(65535L, num, 15 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
					return;
				}
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the night heating set point on focus loss, checked and written the same way as
		/// on Return.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, num, 15 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression heating set point text on focus.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the depression heating set point on Return: same window and scaling, at index
		/// 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return)
				{
					return;
				}
				if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
					// For example, 10.05 becomes 1005 at index 16 plus FA_MB_OFFSET.
					SetMaskValue(65535L, num, 16 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
					return;
				}
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the depression heating set point on focus loss, with the same check and write as
		/// on Return.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, num, 16 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the day cooling set point text on focus.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Commits the day cooling set point on Return: same window and scaling, at index 17.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return)
				{
					return;
				}
				if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
					// 26 is written as 2600 at index 17 plus FA_MB_OFFSET.
					SetMaskValue(65535L, num, 17 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					Monitor.Exit(this);
					return;
				}
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the day cooling set point on focus loss, with the same check and write as on
		/// Return.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
					SetMaskValue(65535L, num, 17 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the night cooling set point text on focus.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
		}

		/// <summary>
		/// Commits the night cooling set point on Return: same window and scaling, at index 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Return)
				{
					return;
				}
				if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
					// 28.25 is written as 2825 at index 18 plus FA_MB_OFFSET.
					SetMaskValue(65535L, num, 18 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					Monitor.Exit(this);
					return;
				}
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the night cooling set point on focus loss. Non-numeric text takes the catch path
		/// and is reverted.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
					SetMaskValue(65535L, num, 18 + FA_MB_OFFSET);
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression cooling set point text in lastvalue on focus, for any later revert
		/// of this box.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
		}
	}
}
