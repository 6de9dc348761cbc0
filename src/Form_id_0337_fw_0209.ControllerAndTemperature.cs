using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
	public partial class Form_id_0337_fw_0209 : Form
	{
		/// <summary>
		/// Commits the time schedule step when Return is pressed. The accepted range of 0 to 255
		/// fits one byte, which is what lets this field share register 38 with the temperature
		/// step.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			// Any exception in this block, whether from parsing, conversion or the register write,
			// ends in the catch below, which shows the same message as an out-of-range value.
			try
			{
				// Only Return commits from the keyboard; every other key is ignored here. Leaving
				// the box commits through the Leave handler.
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
					{
						// Taking the form's monitor makes the scaling, the write and the lastvalue
						// update one unit against any other thread that locks the same form, since
						// the scratch fields and lastvalue are shared by every handler.
						Monitor.Enter(this);
						// The value goes in the high byte of register 38. For example, 12 becomes
						// 12 << 8 = 3072 (0x0C00). Convert.ToInt64 rounds to the nearest integer,
						// with halves going to the even neighbour, so 12.5 gives 12 and 13.5 gives
						// 14.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						// Mask 65280 (0xFF00) leaves the low byte alone. That byte holds the
						// temperature step, which is written into the same register 38, so both
						// fields can be edited without overwriting each other.
						this.SetMaskValue(65280L, value, 38);
						// lastvalue is updated only after the write, so a later rejected entry
						// restores the last value that was written.
						this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Time sched. step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						// lastvalue is the text saved on Enter or by the last successful write, so
						// after a rejection the box again shows a value that matches what was last
						// sent.
						this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// This is reached for unparsable text, for a value that overflows a conversion, or
				// for an exception thrown by SetMaskValue, and the user sees the range message in
				// every case.
				string text = "Only number (0 -> 255)";
				string caption = "Time sched. step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// This repeats the Return path so that moving focus away also commits or rejects the
		/// entry.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{
				// This is the same 0 to 255 check as the Return path. For example, 12.7 passes and
				// is written as 13 << 8 = 3328 (0x0D00), because Convert.ToInt64 rounds before the
				// shift.
				if (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
				{
					Monitor.Enter(this);
					// The packing must match the KeyDown handler exactly. If the scaling changes
					// in one handler, change it in the other too, or the two ways of committing
					// would write different values.
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					this.SetMaskValue(65280L, value, 38);
					// Recording the committed text lets a later rejected entry in this box fall
					// back to it.
					this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 255)";
					string caption = "Time sched. step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					// Restoring lastvalue here means a rejected entry never stays on screen as if
					// it had been sent.
					this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Time sched. step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// These Enter handlers keep the text as it was when the box got focus, so a rejected entry
		/// can be put back.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
		}

		/// <summary>
		/// Commits the edit return time on Return, writing only the high byte of register 41.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
					{
						Monitor.Enter(this);
						// This is the same high-byte packing as the schedule step, but into
						// register 41. For example, 30 becomes 7680 (0x1E00).
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						// 65280 is 0xFF00. The value was already shifted left by 8, so its low
						// byte is always zero and only the masked high byte carries the setting.
						this.SetMaskValue(65280L, value, 41);
						this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Edit return time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Edit return time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Runs when focus leaves the edit return time box and repeats the Return path for register
		/// 41.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					// This uses the same mask and register as the Return path, so either way of
					// committing leaves the register in the same state.
					this.SetMaskValue(65280L, value, 41);
					this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 255)";
					string caption = "Edit return time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 255)";
				string caption = "Edit return time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
			}
		}

		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
		}

		/// <summary>
		/// Commits the temperature step on Return. It shares register 38 with the time schedule
		/// step and uses the complementary low-byte mask.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The limits are checked on the unscaled number, so 2.55 passes while 2.56 is
					// rejected before it could scale to 256 and spill out of the low byte.
					if (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// The step is stored in hundredths in the low byte of register 38. For
						// example, 0.5 becomes 50 and 2.55 becomes 255, which is the largest value
						// a byte holds. That is why the upper limit is 2.55.
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
						// Mask 255 (0x00FF) keeps the time schedule step in the high byte of
						// register 38.
						this.SetMaskValue(255L, value, 38);
						this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 2,55)";
						string caption = "Temperature step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Temperature step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Commits the temperature step when focus leaves the box, with the same check and packing
		/// as the Return path.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
		{
			try
			{
				// This is the same check as the Return path. For example, 1.2 passes and is
				// written as 120 (0x78) into the low byte.
				if (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0)
				{
					Monitor.Enter(this);
					// Multiplying by 100 before Convert.ToInt64 rounds to the nearest hundredth.
					// For example, 1.234 gives 123.4, which is written as 123, so digits beyond
					// two decimal places are dropped.
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0);
					// Mask 255 matches the KeyDown handler, so the high byte written by the time
					// schedule step survives a commit from either path.
					this.SetMaskValue(255L, value, 38);
					this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2,55)";
					string caption = "Temperature step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Temperature step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
			}
		}

		private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
		}

		/// <summary>
		/// Commits the room sensor correction on Return as a signed hundredths value. SetValue is
		/// given the short and the register number, with no mask.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// The correction is stored as a signed 16-bit value in hundredths. For
						// example, -1.25 becomes -125 and 199.99 becomes 19999, both within the
						// short range. Convert.ToInt16 rounds, and it throws OverflowException
						// outside -32768..32767, which lands in the catch.
						this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
						// Register 36 holds the room sensor correction; the outdoor sensor uses
						// register 37.
						this.SetValue(this.shortvalue, 36);
						// lastvalue is updated only after SetValue returns. If the write throws,
						// the catch puts the previous text back instead.
						this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Temp sensor corr.";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Temp sensor corr.";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Commits the room sensor correction when focus leaves the box, repeating the Return path
		/// for register 36.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)
				{
					Monitor.Enter(this);
					// shortvalue is a shared scratch field. It is written and used inside the
					// lock, so other handlers that take the same lock cannot change it between the
					// conversion and SetValue.
					this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0);
					this.SetValue(this.shortvalue, 36);
					this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Temp sensor corr.";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Temp sensor corr.";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
			}
		}

		private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
		}

		/// <summary>
		/// Commits the outdoor sensor correction on Return. It follows the room sensor handler step
		/// for step, differing only in register 37 and the caption.
		/// </summary>
		private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// This scales the same way as the room sensor correction but writes to
						// register 37.
						this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) * 100.0);
						this.SetValue(this.shortvalue, 37);
						this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Out temp sensor corr";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Out temp sensor corr";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Commits the outdoor sensor correction when focus leaves the box.
		/// </summary>
		private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200.0)
				{
					Monitor.Enter(this);
					this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_OutTempSensorCorr.Text) * 100.0);
					// Register 37 here must match the KeyDown handler's register, so that both
					// commit paths write to the same place.
					this.SetValue(this.shortvalue, 37);
					this.lastvalue = this.Tb_ControllerSettings_OutTempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Out temp sensor corr";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Out temp sensor corr";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_ControllerSettings_OutTempSensorCorr.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Writes the window function bit of register 25 whenever the radio button's Checked state
		/// changes. CheckedChanged also fires when the button becomes unchecked, which is why there
		/// are two branches.
		/// </summary>
		private void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(object sender, EventArgs e)
		{
			// allowwrite gates device writes. When it is false, a change to Checked, for example
			// while the form is being filled from device data, is not sent back.
			if (this.allowwrite)
			{
				if (this.Rb_ControllerSettings_DIFunction_Window.Checked)
				{
					// Bit 4096 (0x1000, bit 12) of register 25 holds the window function for the
					// digital input. The mask changes only that bit and leaves the other bits of
					// the register as they are.
					this.SetMaskValue(4096L, 4096L, 25);
				}
				else
				{
					// Writing 0 under mask 4096 clears bit 12 only. For example, a register value
					// of 0x1003 becomes 0x0003.
					this.SetMaskValue(4096L, 0L, 25);
				}
			}
		}

		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
		}

		/// <summary>
		/// Commits the relative set temperature correction on Return. The range is checked against
		/// the limit strings held in valueminreltempcorr and valuemaxreltempcorr rather than
		/// against fixed numbers.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The limits come from the valueminreltempcorr and valuemaxreltempcorr strings
					// and are parsed on every check. A limit string that is not a number throws
					// here and is reported through the catch, the same as bad input.
					if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) & Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(this.valueminreltempcorr))
					{
						Monitor.Enter(this);
						// This is scaled to signed hundredths for register 11. For example, -2.5
						// becomes -250.
						this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
						// Register 11 takes the signed short through SetValue, the same way the
						// sensor corrections do.
						this.SetValue(this.shortvalue, 11);
						this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The message is built from the current limit strings, so it always shows
						// the same bounds that the check used.
						string text = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// The catch builds the same message from the limit strings. For example, limits of
				// -5 and 5 produce the text Only number (-5 ->5), and a limit that does not parse
				// appears in the message exactly as stored.
				string text = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Commits the set temperature correction when focus leaves the box, with the same limits
		/// and scaling as the Return path.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				// Each limit is parsed afresh, so a new valueminreltempcorr takes effect at the
				// next check with no other step. For example, with limits of -5 and 5, an entry of
				// -2.5 passes and 6 is rejected.
				if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) & Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(this.valueminreltempcorr))
				{
					Monitor.Enter(this);
					// -2.5 * 100 = -250 fits a short. Convert.ToInt16 throws OverflowException for
					// any product outside -32768..32767, and that exception goes to the catch.
					this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0);
					this.SetValue(this.shortvalue, 11);
					this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
			}
		}

		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the day heating setpoint on Return as a full 16-bit word in register 14 through
		/// SetMaskValue.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// The setpoint is sent as a hundredths value over the whole of register
						// 14. For example, 21.5 becomes 2150; a negative result is stored in two's
						// complement.
						this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0));
						// Mask 65535 replaces all 16 bits of the register.
						this.SetMaskValue(65535L, this.ushortvalue, 14);
						this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Commits the day heating setpoint when focus leaves the box.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					// unchecked keeps the short-to-ushort cast from throwing even when overflow
					// checking is on. For example, -5 gives -500, which is stored as 65036
					// (0xFE0C).
					this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0));
					// The full mask 65535 matches the KeyDown handler, so both paths replace the
					// whole word of register 14.
					this.SetMaskValue(65535L, this.ushortvalue, 14);
					this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
			}
		}

		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the night heating setpoint on Return. For example, 18 becomes 1800 (0x0708).
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0));
						// The night setpoint uses the same scaling as the day setpoint but writes
						// to register 15.
						this.SetMaskValue(65535L, this.ushortvalue, 15);
						this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Commits the night heating setpoint when focus leaves the box.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					// For example, 16.25 becomes 1625 (0x0659), the same result the Return path
					// writes.
					this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0));
					this.SetMaskValue(65535L, this.ushortvalue, 15);
					this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
			}
		}

		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the depression heating setpoint on Return. For example, 12 becomes 1200
		/// (0x04B0).
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0));
						// The depression setpoint uses the same scaling but writes to register 16.
						this.SetMaskValue(65535L, this.ushortvalue, 16);
						this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Commits the depression heating setpoint when focus leaves the box.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					this.ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0));
					// Register 16 and mask 65535 here must stay equal to the Return path's values.
					this.SetMaskValue(65535L, this.ushortvalue, 16);
					this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// The lower limit for the set temperature correction is taken from this box's text when it
		/// gains focus. The correction check then reads that stored text.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			// The text is stored without parsing, so a non-numeric limit is found only when a
			// correction is checked, and it then goes to that check's catch.
			this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
		}

		/// <summary>
		/// lastvalue is one field shared by every text box, so it holds whatever the most recently
		/// focused box saved or committed.
		/// </summary>
		private string lastvalue;

		/// <summary>
		/// The radio-button handler writes register 25 only while this is true.
		/// </summary>
		private bool allowwrite;

		/// <summary>
		/// The text of this box is parsed and written as hundredths to register 14.
		/// </summary>
		private TextBox Tb_Temperature_SetDayHeatingTemp;

		/// <summary>
		/// The text of this box is parsed, checked against the stored limit strings and written as
		/// signed hundredths to register 11.
		/// </summary>
		private TextBox Tb_Temperature_SetTempCorrection;

		/// <summary>
		/// The text of this box is parsed and written as hundredths to register 16.
		/// </summary>
		private TextBox Tb_Temperature_SetDepressionHeatingTemp;

		/// <summary>
		/// The text of this box is parsed and written as hundredths to register 15.
		/// </summary>
		private TextBox Tb_Temperature_SetNightHeatingTemp;

		/// <summary>
		/// The lower limit for the set temperature correction, kept as text from
		/// Tb_Temperature_MinRelativeTempCorrection on Enter and parsed on every check.
		/// </summary>
		private string valueminreltempcorr;

		/// <summary>
		/// The text of this box becomes valueminreltempcorr when the box gains focus.
		/// </summary>
		private TextBox Tb_Temperature_MinRelativeTempCorrection;

		private string valuemaxreltempcorr;

		private TextBox Tb_ControllerSettings_SuperLongPushTime;

		/// <summary>
		/// The value of this box goes into the high byte of register 38.
		/// </summary>
		private TextBox Tb_ControllerSettings_TimeSchedStep;

		/// <summary>
		/// The value of this box goes into the high byte of register 41.
		/// </summary>
		private TextBox Tb_ControllerSettings_EditReturnTime;

		/// <summary>
		/// The value of this box goes into the low byte of register 38, in hundredths.
		/// </summary>
		private TextBox Tb_ControllerSettings_TemperatureStep;

		/// <summary>
		/// The value of this box goes to register 36 as signed hundredths.
		/// </summary>
		private TextBox Tb_ControllerSettings_TempSensorCorr;

		/// <summary>
		/// The value of this box goes to register 37 as signed hundredths.
		/// </summary>
		private TextBox Tb_ControllerSettings_OutTempSensorCorr;

		/// <summary>
		/// ushortvalue and shortvalue are shared scratch fields. They are written inside the
		/// Monitor section just before each register write.
		/// </summary>
		private ushort ushortvalue;

		/// <summary>
		/// The signed scratch value for the SetValue writes to registers 11, 36 and 37.
		/// </summary>
		private short shortvalue;

		/// <summary>
		/// The Checked state of this button maps to bit 12 of register 25.
		/// </summary>
		private RadioButton Rb_ControllerSettings_DIFunction_Window;
	}
}
