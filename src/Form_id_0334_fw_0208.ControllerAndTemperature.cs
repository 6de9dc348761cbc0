/*
 * Validates numbers typed into the form's controller-setting and temperature text boxes, scales
 * each accepted value to an integer, and passes it to SetMaskValue or SetValue together with a
 * fixed index. Enter handlers copy the current text into the shared lastvalue field. KeyDown
 * handlers act only on Return, and Leave handlers repeat the same check when focus moves away. An
 * accepted entry becomes the new lastvalue, while a rejected or unparsable one shows a message box
 * and puts lastvalue back. Writes run under a lock on the form, and a radio button sets or clears
 * one bit through SetMaskValue when allowwrite is set.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
	public partial class Form_id_0334_fw_0208 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Commits the time schedule step only when Return is pressed, and any other key has no
		/// effect. An accepted value from 0 to 255 is rounded and moved into the high byte, so 12.6
		/// rounds to 13 and is sent as 13 &lt;&lt; 8 = 0x0D00 (3328) with mask 0xff00 for index 38.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 &
						Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
					{
						// Locks the form object around the shared ushortvalue field and the write,
						// so other code that locks this same form instance cannot interleave with
						// them.
						Monitor.Enter(this);
						// Convert.ToInt64 rounds to the nearest integer, with halves going to the
						// even neighbour, so 2.5 becomes 2 and 3.5 becomes 4 before the shift.
						ushortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8));
						// Index 38 is shared with the temperature step, which passes mask 0x00ff,
						// so the two fields use opposite bytes of the same 16-bit value.
						SetMaskValue(0xff00, ushortvalue, 38);
						// Storing the accepted text makes it the value that is put back after the
						// next rejected entry.
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
						// Puts lastvalue back so the rejected text does not stay in the box.
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (Exception exp)
			{
				// Reached for text that cannot be parsed, such as letters or an empty box, and it
				// shows the same message as an out-of-range number.
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check and write as the Return handler when focus leaves the box, so a
		/// value typed without pressing Return is still committed. After Return, the value is
		/// written a second time on leaving.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 &
						Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8));
					SetMaskValue(0xff00, ushortvalue, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text present when the box gains focus, and the KeyDown and Leave handlers
		/// restore it after a rejected entry.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}

		/// <summary>
		/// Return-key commit for the edit return time, which writes the high byte of index 41 under
		/// mask 0xff00.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Exclusive-or is true only when exactly one comparison holds. At 0 or below
					// both hold, and above 255 neither holds, so the accepted values are greater
					// than 0 and at most 255. For example, 30 passes and is sent as 30 << 8 =
					// 0x1E00.
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^
						Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
					{
						Monitor.Enter(this);
						// Rounds to a whole number before the shift, so 7.4 becomes 7 and is sent
						// as 0x0700.
						ushortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8));
						SetMaskValue(0xff00, ushortvalue, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the Return handler, with the same exclusive-or range test and the
		/// same write to index 41.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^
					Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8));
					SetMaskValue(0xff00, ushortvalue, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus so a rejected temperature step can be undone.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}

		/// <summary>
		/// Accepts 0 to 2.55 inclusive, scales by 100 into one byte and writes the low byte of
		/// index 38, so 1.25 becomes 125 (0x7D).
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 &
						Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
					{
						Monitor.Enter(this);
						// Multiplying before rounding matters because 2.55 * 100 is slightly below
						// 255 in floating point. Convert.ToInt64 rounds it to 255 instead of
						// cutting it to 254.
						ushortvalue = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
						// Mask 0x00ff selects the low byte of index 38, and the high byte holds
						// the time schedule step.
						SetMaskValue(0x00ff, ushortvalue, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same range test and low-byte write as the Return handler, run when focus leaves the box.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 &
					Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
					SetMaskValue(0x00ff, ushortvalue, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus for restoring after a rejected sensor correction.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}

		/// <summary>
		/// Sensor correction accepts values above -200 up to 199.99 and is stored in hundredths as
		/// a signed 16-bit value, so -1.5 becomes -150.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Exclusive-or range test: at -200 or below both comparisons hold and the
					// entry is rejected, and above 199.99 neither holds.
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^
						Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
					{
						Monitor.Enter(this);
						// Convert.ToInt16 rounds to the nearest integer. Every accepted entry
						// scales into -20000 to 19999, which fits in Int16, so this conversion
						// does not overflow.
						shortvalue = (System.Convert.ToInt16((System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100)));
						// Unlike the masked byte writes, SetValue receives the signed short with
						// no mask, here with index 36.
						SetValue(shortvalue, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart with the same exclusive-or range and the same write of hundredths to
		/// index 36.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^
					Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
				{
					Monitor.Enter(this);
					shortvalue = (System.Convert.ToInt16((System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100)));
					SetValue(shortvalue, 36);
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus for restoring after a rejected outside sensor correction.
		/// </summary>
		private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
		}

		/// <summary>
		/// Same range, scaling and rounding as the sensor correction handlers, but the value goes
		/// to index 37 instead of 36. For example, 2.345 becomes 234.5 and rounds to 234.
		/// </summary>
		private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^
						Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)
					{
						Monitor.Enter(this);
						shortvalue = (System.Convert.ToInt16((System.Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100)));
						SetValue(shortvalue, 37);
						lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
						Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
				Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart, writing the same hundredths value to index 37.
		/// </summary>
		private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^
					Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)
				{
					Monitor.Enter(this);
					shortvalue = (System.Convert.ToInt16((System.Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100)));
					SetValue(shortvalue, 37);
					lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
					Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
				Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Acts only while allowwrite is true. When it is false, a change of the radio button
		/// passes nothing to SetMaskValue.
		/// </summary>
		private void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Checked passes 0x1000 and unchecked passes 0x0000, both under mask 0x1000 for
				// index 25, so only that single bit is set or cleared.
				if (Rb_ControllerSettings_DIFunction_Window.Checked)
				{
					SetMaskValue(0x1000, 0x1000, 25);
				}
				else
				{
					SetMaskValue(0x1000, 0x0000, 25);
				}
			}
		}

		/// <summary>
		/// Saves the text on focus for restoring after a rejected temperature correction.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}

		/// <summary>
		/// The bounds come from the strings valueminreltempcorr and valuemaxreltempcorr, which are
		/// parsed on every check and are both inclusive. If either string is not a number, the
		/// exception goes to the catch block and the user sees the same message.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) &
						Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
					{
						Monitor.Enter(this);
						// Scales to hundredths and rounds, so -0.75 becomes -75, then writes it
						// without a mask to index 11.
						shortvalue = (System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100)));
						SetValue(shortvalue, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The message is built from the raw bound strings, so it shows them
						// exactly as they are stored.
						DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart that checks against the same string bounds and writes to index 11.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) &
					Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
				{
					Monitor.Enter(this);
					shortvalue = (System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100)));
					SetValue(shortvalue, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus for restoring after a rejected day setpoint.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// The day setpoint has the same range as the sensor corrections, but it writes the full
		/// 16-bit value through SetMaskValue with mask 0xffff at index 14.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The check accepts values from above -200 up to 199.99.
					if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
						Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						// A negative entry is stored in two's complement. For example, 21.5 gives
						// 2150 (0x0866).
						ushortvalue = unchecked((ushort)System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100)));
						SetMaskValue(0xffff, ushortvalue, 14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart with the same range test and the same full-word write to index 14.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
					Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					// Negative case: -5.5 gives -550, and the unchecked cast turns it into 64986
					// (0xFDDA).
					ushortvalue = unchecked((ushort)System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100)));
					SetMaskValue(0xffff, ushortvalue, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus for restoring after a rejected night setpoint.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Night setpoint uses the same range and two's complement conversion as the day setpoint
		/// and is written to index 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
						Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						ushortvalue = unchecked((ushort)System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100)));
						SetMaskValue(0xffff, ushortvalue, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart, writing the full word to index 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
					Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100)));
					SetMaskValue(0xffff, ushortvalue, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus for restoring after a rejected depression setpoint.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Depression setpoint uses the same range and two's complement conversion as the day
		/// setpoint and is written to index 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
						Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						ushortvalue = unchecked((ushort)System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100)));
						SetMaskValue(0xffff, ushortvalue, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart, writing the full word to index 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
					Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100)));
					SetMaskValue(0xffff, ushortvalue, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exp)
			{
				DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// When the box gains focus, copies its text into valueminreltempcorr, which the
		/// temperature correction handlers parse as their lower bound. Unlike the other Enter
		/// handlers, it does not change lastvalue.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}
	}
}
