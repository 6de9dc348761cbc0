/*
 * Validates controller-setting and temperature text boxes and, when the text is in range, turns it
 * into an integer that is passed to SetMaskValue along with a bit mask and a numeric index. The
 * boxes share one cycle. An Enter handler saves the current text in the shared field lastvalue,
 * and pressing Return or leaving the box then parses the text, checks its range and writes the
 * value. A rejected or unparsable entry shows a modal message and puts lastvalue back, while an
 * accepted entry becomes the new lastvalue. Every SetMaskValue call here runs while holding the
 * monitor on the form instance.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_050A_fw_0103 : Form
	{
		/// <summary>
		/// Accepts 0 to 255 inclusive and puts the whole number in the high byte. For example,
		/// "12.6" rounds to 13 in Convert.ToInt64, and 13 &lt;&lt; 8 = 3328 (0x0D00), which matches
		/// the mask 65280 (0xFF00). Index 38 is also written by the temperature step handlers,
		/// which use the low-byte mask 255.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
				{
					// Locking the form instance makes this write wait for any other code holding
					// the same monitor.
					Monitor.Enter(this);
					// The shift always fits in a ushort because the value is at most 255: 255 << 8
					// = 65280.
					ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					SetMaskValue(65280L, num, 38);
					// Storing the committed text makes it the value restored after a later bad
					// entry in this box.
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 255)";
					string caption = "Time sched. step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					// The text is restored only after the modal box is dismissed, so the rejected
					// entry does not stay visible.
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				// Parse failures such as empty text or letters end up here and get the same
				// message and revert as an out-of-range number.
				string text = "Only number (0 -> 255)";
				string caption = "Time sched. step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus so the KeyDown and Leave handlers can restore it. lastvalue is
		/// one field shared by all boxes, so it only belongs to the box that most recently gained
		/// focus or committed a value.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}

		/// <summary>
		/// Acts only on Return. Other keys fall through without validation or a write.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR makes the accepted range 0 < x <= 255. For 100, true ^ false passes.
					// For 0 or -5, true ^ true fails. For 300, false ^ false fails.
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
					{
						Monitor.Enter(this);
						// Uses the same encoding as the time schedule step: the value is rounded,
						// shifted into the high byte and written with mask 0xFF00, but at index
						// 41.
						ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						SetMaskValue(65280L, num, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Edit return time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Edit return time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the Return handler's check and write when focus moves away, so a value already
		/// confirmed with Return is passed to SetMaskValue again on leaving.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
				{
					Monitor.Enter(this);
					ushort num = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					SetMaskValue(65280L, num, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 255)";
					string caption = "Edit return time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Edit return time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Captures the text before editing so an invalid step can be reverted.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}

		/// <summary>
		/// Accepts 0 to 2.55 and stores hundredths in the low byte. "1,25" and "1.25" both become
		/// 1.25 × 100 = 125, written with mask 255 (0x00FF) at index 38, the index whose high byte
		/// holds the time schedule step.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Replacing commas with dots and parsing with the invariant culture accepts
					// either separator on any locale. The upper bound 2.55 keeps 100 times the
					// value within one byte (255).
					if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0.0)
					{
						Monitor.Enter(this);
						// Convert.ToInt64 rounds to the nearest integer instead of truncating, so
						// a product with floating-point error such as 114.99999 still gives 115.
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 100.0);
						SetMaskValue(255L, num, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Applies the same invariant-culture check and low-byte write as the Return handler,
		/// triggered when focus leaves.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) >= 0.0)
				{
					Monitor.Enter(this);
					ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 100.0);
					SetMaskValue(255L, num, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the sensor correction text for restoring after a rejected entry.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}

		/// <summary>
		/// Writes the sensor correction in hundredths with the full 16-bit mask at index 36. The
		/// comma is replaced before invariant parsing, as in the temperature step box.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts -200 < x <= 199.99. At -200 both sides are true, so the
					// value is rejected. -199.99 gives true ^ false and passes, and 200 gives
					// false ^ false and fails.
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= -200.0)
					{
						Monitor.Enter(this);
						// The value stays a signed long: -1.5 becomes -150 and 199.99 becomes
						// 19999, both passed with mask 65535 (0xFFFF).
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 100.0);
						SetMaskValue(65535L, value, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the same sensor correction when focus moves away, using the Return handler's
		/// range and encoding.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 100.0);
					SetMaskValue(65535L, value, 36);
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the slave-count text so a bad entry can be undone.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
		}

		/// <summary>
		/// Puts the slave count in the high byte at index 28, using the same 0xFF00 scheme as the
		/// time schedule step.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The range check parses the text as a double, so "12.5" passes it. The later
					// Convert.ToInt64(string) then rejects the fractional text with a
					// FormatException.
					if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// The try/finally releases the monitor even when that parse throws. The
						// exception then reaches the outer catch, which shows the message and
						// restores lastvalue.
						try
						{
						ushort num = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
						SetMaskValue(65280L, num, 28);
						lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Number of slave";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Number of slave";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check and high-byte write as the Return handler, including the monitor
		/// release in finally.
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
					ushort num = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
					SetMaskValue(65280L, num, 28);
					lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string text = "Only number (0 -> 255)";
					string caption = "Number of slave";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Number of slave";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the relative correction text before it is edited.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}

		/// <summary>
		/// The bounds come from the fields valueminreltempcorr and valuemaxreltempcorr, converted
		/// to double on each check. The value is written in hundredths with mask 0xFFFF at index
		/// 11.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Because the minimum is compared with <, the XOR accepts min <= x <= max,
					// both ends inclusive. Below min gives true ^ true, and above max gives false
					// ^ false. The text is parsed with the current culture and no comma
					// replacement.
					if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
						SetMaskValue(65535L, value, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The message is built from the bounds each time, so it shows whatever
						// limits those fields hold at that moment.
						string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Validates against the same field-based bounds and writes to index 11 when focus leaves.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100.0);
					SetMaskValue(65535L, value, 11);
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
			catch (Exception ex)
			{
				string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the day heating setpoint text so it can be restored.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// The day heating setpoint accepts -200 &lt; x &lt;= 199.99 through the XOR and is stored
		/// in hundredths, so 21.5 becomes 2150, written with mask 0xFFFF at index 14.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Parsed with the current culture and no comma replacement, so the accepted
					// separator follows the machine settings, unlike the sensor correction box.
					if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
						SetMaskValue(65535L, value, 14);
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
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same range check and index 14 write when focus leaves.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 14);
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
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the night heating setpoint text for reverting.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Same rules and hundredths encoding as the day setpoint, written at index 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
						SetMaskValue(65535L, value, 15);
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
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the night setpoint at index 15 when focus leaves, with the same XOR range.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 15);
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
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression heating setpoint text for reverting.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Same range and encoding as the day and night setpoints, written at index 16. For
		/// example, -5.25 is passed as -525.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
						SetMaskValue(65535L, value, 16);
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
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Commits the depression setpoint at index 16 when focus leaves.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 16);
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
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the day cooling setpoint text so a later rejected entry can be reverted.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}
	}
}
