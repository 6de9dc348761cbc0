/*
 * Validates entries typed into the controller-settings and temperature text boxes, scales each one
 * to an integer and writes it to a numbered register through SetMaskValue or SetValue, while a
 * radio button sets or clears one bit. Each text box has up to three handlers: Enter saves the
 * current text in the shared lastvalue field, a Return key press commits the entry, and Leave
 * commits it again when focus moves away. A valid entry is written under a lock on the form and
 * becomes the new lastvalue. An invalid or unparsable entry shows a message and puts lastvalue
 * back into the box. The scratch fields shortvalue and ushortvalue carry the converted number into
 * the write call.
 */
using System;
using System.Windows.Forms;
using ESG.WinControls;


using System.Threading;

namespace Caldelio
{
	public partial class Form_id_0334_fw_0107 : Form
	{
		/// <summary>
		/// Commits the time schedule step only when Return is pressed; other keys fall through
		/// without touching the register or lastvalue.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
					{
						// The lock covers the register write and the lastvalue update together, so
						// any other code that locks on the form cannot run between them.
						Monitor.Enter(this);
						// Convert.ToInt64 rounds to the nearest whole number before the shift, so
						// 12 becomes 12 << 8 = 3072 (0x0C00) and 255 becomes 0xFF00. The value
						// only ever has bits set inside mask 0xFF00.
						ushort value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						// Register 38 is also written by the temperature step handlers with mask
						// 0xFF. The two settings go through complementary masks of the same
						// register.
						SetMaskValue(0xFF00, value, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						// A parsable number outside 0..255 is rejected, and the box shows the last
						// committed or entered text again.
						MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Repeats the Return-key logic when focus leaves. It does not compare against lastvalue,
		/// so a value already committed with Return is validated and written again here.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
				{
					Monitor.Enter(this);
					ushort value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					SetMaskValue(0xFF00, value, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the text shown when the box gains focus, so a rejected entry can be undone.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}
		
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true only when exactly one comparison holds. Any value of 0 or
					// below makes both sides true, and any value above 255 makes both false, so
					// the accepted range is above 0 up to 255. For example, 0 is rejected and 0.6
					// is accepted.
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
					{
						Monitor.Enter(this);
						// An entry of 0.6 rounds to 1 and shifts to 0x0100. The maximum of 255
						// gives 0xFF00.
						ushort value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						// The edit return time uses the bits of register 41 under mask 0xFF00.
						SetMaskValue(0xFF00, value, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		
		private void Tb_ControllerSettings_EditReturnTime_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Uses the same XOR range as the Return-key handler, so the Leave path accepts and
				// rejects exactly the same entries.
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
				{
					Monitor.Enter(this);
					ushort value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					SetMaskValue(0xFF00, value, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the text on focus so a rejected temperature step can be restored.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}
		
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The range is 0 to 2.55 inclusive, which fits the byte under mask 0xFF once
					// it is scaled by 100.
					if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
					{
						Monitor.Enter(this);
						// The entry is stored in hundredths. 2.55 * 100 evaluates to
						// 254.99999999999997 in double arithmetic, and Convert.ToInt64 rounds it
						// to 255 rather than truncating it to 254. Likewise 0.5 becomes 50.
						ushort value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
						// Shares register 38 with the time schedule step but is written through
						// mask 0xFF, the part that mask leaves free.
						SetMaskValue(0xFF, value, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		
		private void Tb_ControllerSettings_TemperatureStep_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
				{
					Monitor.Enter(this);
					// Uses the same scaling as the Return-key handler: hundredths, rounded to the
					// nearest whole number.
					ushort value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
					SetMaskValue(0xFF, value, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the sensor correction text on focus for use when an entry is rejected.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}
		
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Using the XOR, a value of -200 or below makes both sides true and is
					// rejected, and a value above 199.99 makes both false. The accepted range is
					// therefore above -200 up to 199.99.
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
					{
						Monitor.Enter(this);
						// The value is converted to signed hundredths. The range check keeps the
						// result between -20000 and 19999, well inside Int16, so Convert.ToInt16
						// cannot overflow here. For example, -1.25 becomes -125.
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
						// Unlike the masked writes, this passes the signed Int16 straight to
						// SetValue for register 36.
						SetValue(shortvalue, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
		
		private void Tb_ControllerSettings_TempSensorCorr_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Applies the same validation and write to register 36 when focus leaves, even if
				// Return already committed the value.
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
				{
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
					SetValue(shortvalue, 36);
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the outdoor sensor correction text on focus.
		/// </summary>
		private void Tb_ControllerSettings_OutTempSensorCorr_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
		}
		
		private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)
					{
						Monitor.Enter(this);
						// Uses the same hundredths scaling and signed range as the indoor sensor
						// correction. An entry of 3.5 becomes 350.
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
						// The outdoor correction goes to register 37, next to the indoor
						// correction in register 36.
						SetValue(shortvalue, 37);
						lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
						Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
				Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// The Leave handler mirrors the Return-key path and writes register 37 again when focus
		/// moves away.
		/// </summary>
		private void Tb_ControllerSettings_OutTempSensorCorr_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)
				{
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
					SetValue(shortvalue, 37);
					lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
					Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
				Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Radio buttons raise CheckedChanged both when they become checked and when another button
		/// in their group takes over. Both cases reach this handler, so the bit follows the
		/// button's state.
		/// </summary>
		private void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// While allowwrite is false, the button's state changes on screen only and register 25
			// is left untouched.
			if (allowwrite)
			{
				if (Rb_ControllerSettings_DIFunction_Window.Checked)
				{
					// Sets only bit 0x1000 of register 25 and passes the mask so the other bits
					// are not part of the value.
					SetMaskValue(0x1000, 0x1000, 25);
				}
				else
				{
					// Clears the same bit with a zero value under mask 0x1000 when the window
					// option is deselected.
					SetMaskValue(0x1000, 0x0, 25);
				}
			}
		}
		
		/// <summary>
		/// Saves the relative correction text on focus so an invalid entry can be reverted.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}
		
		private void Tb_Temperature_SetTempCorrection_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The bounds come from the valuemaxreltempcorr and valueminreltempcorr fields,
					// not from constants, and both ends are inclusive. Each field is parsed again
					// on every check.
					if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) && Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
					{
						Monitor.Enter(this);
						// The entry is converted to signed hundredths for register 11. For
						// example, -1.5 becomes -150. Convert.ToInt16 throws if the bounds allow a
						// value whose hundredths fall outside Int16, and that exception lands in
						// the catch block.
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
						SetValue(shortvalue, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch (Exception exc)
			{
				// Reached when the entry or either bound text cannot be parsed. The message is
				// built from the same two bound fields.
				MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Leave applies the same field-based bounds and write to register 11.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) && Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
				{
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
					SetValue(shortvalue, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the day setpoint text on focus so a rejected entry can be restored.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}
		
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR gives an accepted range of above -200 up to 199.99.
					if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						// The setpoint is stored in hundredths across the whole of register 14:
						// 21.5 becomes 2150. A negative entry is stored in two's complement.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
						SetMaskValue(0xFFFF, ushortvalue, 14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Re-validates and rewrites register 14 on focus loss using the same XOR range and scaling
		/// as the Return-key path.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the night setpoint text on focus.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}
		
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						// This uses the same scaling as the day setpoint. -0.5 becomes -50, which
						// is stored as the unsigned bit pattern 65486 (0xFFCE).
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
						// The night setpoint takes all of register 15 under mask 0xFFFF.
						SetMaskValue(0xFFFF, ushortvalue, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Writes the night setpoint to register 15 again when focus leaves, with the same checks.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the depression setpoint text on focus.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}
		
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						// This setpoint is scaled the same way and written to register 16.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
						SetMaskValue(0xFFFF, ushortvalue, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Repeats the depression setpoint write to register 16 on focus loss.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Unlike the other Enter handlers, this one saves the text into valueminreltempcorr rather
		/// than lastvalue. The lower bound used by the relative temperature correction handlers is
		/// therefore whatever this box held when it last gained focus.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(System.Object sender, System.EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}
	}
}
