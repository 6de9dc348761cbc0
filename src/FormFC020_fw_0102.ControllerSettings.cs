/*
 * Turns edits in the controller-settings fields of the form into masked writes through
 * SetMaskValue, each to a fixed index with a fixed mask and a fixed scale. Most numeric boxes
 * follow the same cycle: the Enter handler saves the current text in the shared lastvalue field,
 * then the KeyDown handler (Return only) or the Leave handler parses the text and range-checks it.
 * A valid entry is scaled to an integer, written under a lock on the form, and becomes the new
 * lastvalue. An invalid or unparsable entry shows a message box and restores lastvalue. Checkbox
 * and radio-button handlers write single bits, but only while allowwrite is true.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using System.Threading;

namespace Caldelio
{
	public partial class FormFC020_fw_0102 : System.Windows.Forms.Form
	{
		private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				// The XOR is true only when the first test holds and the second fails, so accepted
				// values are above -200 and at most 199.99. For example 150 gives true ^ false and
				// is accepted, -200 gives true ^ true and is rejected, and 250 gives false ^ false
				// and is rejected.
				if ((Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200))
				{
					Monitor.Enter((object)this);
					// Scales to hundredths, so 12.34 becomes 1234; Convert.ToInt64 rounds to the
					// nearest integer rather than truncating.
					this.value = Convert.ToInt64((Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text)) * 100);
					// Writes the scaled value under the full 16-bit mask at index 37, then records
					// the accepted text as the value to restore on a later failed edit.
					this.SetMaskValue(0xFFFF, this.value, 37);
					this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					// Both the out-of-range branch and the parse-failure catch put back lastvalue,
					// which holds whichever text was last saved by any box's Enter handler or by a
					// successful commit.
					DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
					this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the text present on entry so that a rejected edit can be put back.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
		}

		/// <summary>
		/// Only the Return key commits; other keys fall through without parsing, so typing partial
		/// text raises no error.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Uses a non-short-circuit AND, so both bounds are tested against the parsed
					// double and the accepted range is 1 to 255 inclusive, fractions included.
					if (((Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) <= 255) & ((Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) >= 1))
					{
						Monitor.Enter((object)this);
						// The number is rounded and shifted into the upper byte, matching the
						// 0xFF00 mask at index 42. For example "2.6" passes the range test, rounds
						// to 3, and 3 << 8 gives 768 (0x0300); 255 << 8 gives 0xFF00, which still
						// fits the ushort cast.
						this.SetMaskValue(0xFF00, ((ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8)), 42);
						this.lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						DialogResult res = MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
						this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Repeats the Return-key validation and write, so the value is committed whichever way
		/// editing ends.
		/// </summary>
		private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
		{
			try
			{
				if (((Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) <= 255) & ((Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) >= 1))
				{
					Monitor.Enter((object)this);
					this.SetMaskValue(0xFF00, ((ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8)), 42);
					this.lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					DialogResult res = MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
					this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
			}
		}


		/// <summary>
		/// Saves the pot-correction text on entry for restoring after a rejected edit.
		/// </summary>
		private void TbPotCorr_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_PotCorrrection.Text;
		}
		/// <summary>
		/// Commits the pot correction when focus leaves the box.
		/// </summary>
		private void TbPotCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				// Both '.' and ',' are replaced by the same sign text before parsing, so "1.5" and
				// "1,5" become one string and parse alike.
				double temp = Convert.ToDouble(this.Tb_ControllerSettings_PotCorrrection.Text.Replace(".", sign).Replace(",", sign));
				// Accepts 0 through 655.35 inclusive; scaled by 100, the top value 655.35 rounds
				// to 65535, the largest number the 0xFFFF mask holds.
				if ((temp <= 655.35) & (temp >= 0))
				{
					Monitor.Enter((object)this);
					// Hundredths again: 1.23 becomes 123 at index 31.
					this.value = Convert.ToInt64((temp) * 100);
					this.SetMaskValue(0xFFFF, this.value, 31);
					this.lastvalue = this.Tb_ControllerSettings_PotCorrrection.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					DialogResult res = MessageBox.Show("Only number (1 -> 655.35)", "Pot. correction", MessageBoxButtons.OK);
					this.Tb_ControllerSettings_PotCorrrection.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (1 -> 655.35)", "Pot. correction", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_PotCorrrection.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Same parse, range and write as the Leave handler, triggered by Return.
		/// </summary>
		private void TbPotCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					double temp = Convert.ToDouble(this.Tb_ControllerSettings_PotCorrrection.Text.Replace(".", sign).Replace(",", sign));
					if ((temp <= 655.35) & (temp >= 0))
					{
						Monitor.Enter((object)this);
						this.value = Convert.ToInt64((temp) * 100);
						this.SetMaskValue(0xFFFF, this.value, 31);
						this.lastvalue = this.Tb_ControllerSettings_PotCorrrection.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						DialogResult res = MessageBox.Show("Only number (1 -> 655.35)", "Pot. correction", MessageBoxButtons.OK);
						this.Tb_ControllerSettings_PotCorrrection.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (1 -> 655.35)", "Pot. correction", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_PotCorrrection.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the minimum-pot text on entry.
		/// </summary>
		private void TbMinPotCorr_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_MinPotCorr.Text;
		}
		/// <summary>
		/// Commits the minimum pot value on Return, scaled to tenths instead of hundredths.
		/// </summary>
		private void TbMinPotCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					double temp = Convert.ToDouble(this.Tb_ControllerSettings_MinPotCorr.Text.Replace(".", sign).Replace(",", sign));
					// Relational operators bind tighter than ^, so this reads (temp <= 6553) ^
					// (temp <= 0). It accepts values above 0 up to 6553: for example 0 gives true
					// ^ true and is rejected, while 0.1 is accepted.
					if (temp <= 6553 ^ temp <= 0)
					{
						Monitor.Enter((object)this);
						// Tenths scaling: 12.5 becomes 125, and the top value 6553 becomes 65530,
						// which stays within the 0xFFFF mask written at index 37.
						this.value = Convert.ToInt64((temp) * 10);
						this.SetMaskValue(0xFFFF, this.value, 37);
						this.lastvalue = this.Tb_ControllerSettings_MinPotCorr.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						DialogResult res = MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. min", MessageBoxButtons.OK);
						this.Tb_ControllerSettings_MinPotCorr.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. min", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_MinPotCorr.Text = this.lastvalue;
			}
			
		}
		/// <summary>
		/// Leave counterpart of the minimum-pot Return handler, with the same range, scale and
		/// index.
		/// </summary>
		private void TbMinPotCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				double temp = Convert.ToDouble(this.Tb_ControllerSettings_MinPotCorr.Text.Replace(".", sign).Replace(",", sign));
				if (temp <= 6553 ^ temp <= 0)
				{
					Monitor.Enter((object)this);
					this.value = Convert.ToInt64((temp) * 10);
					this.SetMaskValue(0xFFFF, this.value, 37);
					this.lastvalue = this.Tb_ControllerSettings_MinPotCorr.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					DialogResult res = MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. min", MessageBoxButtons.OK);
					this.Tb_ControllerSettings_MinPotCorr.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. min", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_MinPotCorr.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Commits the maximum pot value on Return, using the same tenths scaling and range as the
		/// minimum.
		/// </summary>
		private void TbMaxPotCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					double temp = Convert.ToDouble(this.Tb_ControllerSettings_MaxPotCorr.Text.Replace(".", sign).Replace(",", sign));
					if (temp <= 6553 ^ temp <= 0)
					{
						Monitor.Enter((object)this);
						this.value = Convert.ToInt64((temp) * 10);
						// Maximum pot writes to index 39 with the full 16-bit mask.
						this.SetMaskValue(0xFFFF, this.value, 39);
						this.lastvalue = this.Tb_ControllerSettings_MaxPotCorr.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						DialogResult res = MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. max", MessageBoxButtons.OK);
						this.Tb_ControllerSettings_MaxPotCorr.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. max", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_MaxPotCorr.Text = this.lastvalue;
			}

		}
		/// <summary>
		/// Leave counterpart of the maximum-pot Return handler.
		/// </summary>
		private void TbMaxPotCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				double temp = Convert.ToDouble(this.Tb_ControllerSettings_MaxPotCorr.Text.Replace(".", sign).Replace(",", sign));
				if (temp <= 6553 ^ temp <= 0)
				{
					Monitor.Enter((object)this);
					this.value = Convert.ToInt64((temp) * 10);
					this.SetMaskValue(0xFFFF, this.value, 39);
					this.lastvalue = this.Tb_ControllerSettings_MaxPotCorr.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					DialogResult res = MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. max", MessageBoxButtons.OK);
					this.Tb_ControllerSettings_MaxPotCorr.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. max", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_MaxPotCorr.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the maximum-pot text on entry.
		/// </summary>
		private void TbMaxPotCorr_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_MaxPotCorr.Text;
		}

		/// <summary>
		/// Saves the temperature-step text on entry.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
		}

		/// <summary>
		/// Commits the temperature step on Return.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					double temp = Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text.Replace(".", sign).Replace(",", sign));
					// Accepts 0 through 2.55; times 100 this gives 0 to 255, which fits the
					// one-byte mask.
					if ((temp <= 2.55) & (temp >= 0))
					{
						Monitor.Enter((object)this);
						// Rounding matters here: 0.29 * 100 evaluates in double to slightly under
						// 29, and Convert.ToInt64 rounds it to 29 where a cast would give 28.
						this.value = Convert.ToInt64((temp) * 100);
						// The low byte (mask 0xFF) of index 38 holds the temperature step, while
						// the time-schedule step handlers write the high byte of the same index.
						this.SetMaskValue(0xFF, this.value, 38);
						this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						DialogResult res = MessageBox.Show("Only number (0.0 -> 2.55)", "Temperature step", MessageBoxButtons.OK);
						this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (0.0 -> 2.55)", "Temperature step", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the temperature-step Return handler.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
		{
			try
			{
				double temp = Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text.Replace(".", sign).Replace(",", sign));
				if ((temp <= 2.55) & (temp >= 0))
				{
					Monitor.Enter((object)this);
					this.value = Convert.ToInt64((temp) * 100);
					this.SetMaskValue(0xFF, this.value, 38);
					this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					DialogResult res = MessageBox.Show("Only number (0.0 -> 2.55)", "Temperature step", MessageBoxButtons.OK);
					this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (0.0 -> 2.55)", "Temperature step", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the time-schedule-step text on entry.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
		}

		/// <summary>
		/// Commits the time-schedule step on Return.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The range test parses with Convert.ToInt64(string), which accepts whole
					// numbers only, so text such as "1.5" throws and lands in the catch branch
					// with the range message.
					if ((Convert.ToInt64(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToInt64(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
					{
						Monitor.Enter((object)this);
						// The text is parsed again through double and rounded; after the integer
						// check above this yields the same whole number.
						this.value = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text));
						// Shifting by 8 places the step in the upper byte of index 38, leaving the
						// low byte to the temperature step. For example 15 becomes 0x0F00, and
						// with a temperature step of 1.25 (0x7D) the two together read 0x0F7D.
						this.SetMaskValue(0xFF00, (this.value << 8), 38);
						this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						DialogResult res = MessageBox.Show("Only number (0 -> 255)", "Time schedule step", MessageBoxButtons.OK);
						this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (0 -> 255)", "Time schedule step", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the time-schedule-step Return handler, with the same integer-only
		/// range test.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToInt64(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToInt64(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
				{
					Monitor.Enter((object)this);
					this.value = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text));
					this.SetMaskValue(0xFF00, (this.value << 8), 38);
					this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					DialogResult res = MessageBox.Show("Only number (0 -> 255)", "Time schedule step", MessageBoxButtons.OK);
					this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (0 -> 255)", "Time schedule step", MessageBoxButtons.OK);
				this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// While allowwrite is false, toggling the checkbox writes nothing, so the control state
		/// can change without a write.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
				{
					// Bit 1 serves as both mask and value; the three show-mode checkboxes use bits
					// 1, 2 and 4 of index 40, so each affects only its own bit.
					this.SetMaskValue(1, 1, 40);
				}
				else
				{
					this.SetMaskValue(1, 0, 40);
				}
			}
		}

		/// <summary>
		/// Show-mode checkbox for bit 2 of index 40, gated by allowwrite like the others.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
				{
					this.SetMaskValue(2, 2, 40);
				}
				else
				{
					this.SetMaskValue(2, 0, 40);
				}
			}

		}

		 

		/// <summary>
		/// Show-mode checkbox for bit 4 of index 40.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
				{
					this.SetMaskValue(4, 4, 40);
				}
				else
				{
					this.SetMaskValue(4, 0, 40);
				}
			}
		}

		/// <summary>
		/// The bit is inverted relative to the radio button: checking 2-pipe clears bit 128 of
		/// index 28, and unchecking it sets the bit.
		/// </summary>
		private void RbFancoilType2pipe_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (this.Rb_ControllerType_FancoilType_2pipe.Checked == true)
				{
					this.SetMaskValue(128, 0, 28);
				}
				else
				{
					this.SetMaskValue(128, 128, 28);
				}
			}
		}

		 

		/// <summary>
		/// Saves the day heating setpoint text on entry.
		/// </summary>
		private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.TbSetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the day heating setpoint on Return, using the same culture-dependent parse and
		/// range as the outside-temperature correction.
		/// </summary>
		private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepted range is above -200 up to 199.99: -199.5 passes, and -200 fails
					// because both comparisons are true.
					if ((Convert.ToDouble(this.TbSetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetDayHeatingTemp.Text) <= -200))
					{
						Monitor.Enter((object)this);
						this.value = Convert.ToInt64((Convert.ToDouble(this.TbSetDayHeatingTemp.Text)) * 100);
						// Day setpoint in hundredths at index 14; 21.5 is written as 2150.
						this.SetMaskValue(0xFFFF, this.value, 14);
						this.lastvalue = this.TbSetDayHeatingTemp.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.TbSetDayHeatingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbSetDayHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the day setpoint Return handler.
		/// </summary>
		private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(this.TbSetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetDayHeatingTemp.Text) <= -200))
				{
					Monitor.Enter((object)this);
					this.value = Convert.ToInt64((Convert.ToDouble(this.TbSetDayHeatingTemp.Text)) * 100);
					this.SetMaskValue(0xFFFF, this.value, 14);
					this.lastvalue = this.TbSetDayHeatingTemp.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.TbSetDayHeatingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbSetDayHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the night heating setpoint text on entry.
		/// </summary>
		private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.TbSetNightHeatingTemp.Text;
		}

		private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(this.TbSetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetNightHeatingTemp.Text) <= -200))
					{
						Monitor.Enter((object)this);
						this.value = Convert.ToInt64((Convert.ToDouble(this.TbSetNightHeatingTemp.Text)) * 100);
						// Night setpoint in hundredths at index 15.
						this.SetMaskValue(0xFFFF, this.value, 15);
						this.lastvalue = this.TbSetNightHeatingTemp.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.TbSetNightHeatingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbSetNightHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the night setpoint Return handler, writing index 15.
		/// </summary>
		private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(this.TbSetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetNightHeatingTemp.Text) <= -200))
				{
					Monitor.Enter((object)this);
					this.value = Convert.ToInt64((Convert.ToDouble(this.TbSetNightHeatingTemp.Text)) * 100);
					this.SetMaskValue(0xFFFF, this.value, 15);
					this.lastvalue = this.TbSetNightHeatingTemp.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.TbSetNightHeatingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbSetNightHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression heating setpoint text on entry.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.TbSetDepressionHeatingTemp.Text;
		}

		private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(this.TbSetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetDepressionHeatingTemp.Text) <= -200))
					{
						Monitor.Enter((object)this);
						this.value = Convert.ToInt64((Convert.ToDouble(this.TbSetDepressionHeatingTemp.Text)) * 100);
						// Depression setpoint in hundredths at index 16; 16.0 is written as 1600.
						this.SetMaskValue(0xFFFF, this.value, 16);
						this.lastvalue = this.TbSetDepressionHeatingTemp.Text;
						Monitor.Exit((object)this);
					}
					else
					{
						DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.TbSetDepressionHeatingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbSetDepressionHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the depression setpoint Return handler, writing index 16.
		/// </summary>
		private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(this.TbSetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.TbSetDepressionHeatingTemp.Text) <= -200))
				{
					Monitor.Enter((object)this);
					this.value = Convert.ToInt64((Convert.ToDouble(this.TbSetDepressionHeatingTemp.Text)) * 100);
					this.SetMaskValue(0xFFFF, this.value, 16);
					this.lastvalue = this.TbSetDepressionHeatingTemp.Text;
					Monitor.Exit((object)this);
				}
				else
				{
					DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.TbSetDepressionHeatingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbSetDepressionHeatingTemp.Text = this.lastvalue;
			}
		}
	}
	 
}
