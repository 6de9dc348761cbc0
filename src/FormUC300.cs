using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUC300 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Commits the time schedule step when Return is pressed; any other key leaves both the box
		/// and the stored value unchanged.
		/// </summary>
		void Tb_ControllerSettings_TimeSchedStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0) {
						// The scaling and the write happen while holding the monitor on the form
						// instance, which is the same lock every other commit handler here takes.
						Monitor.Enter(this);
						// Convert.ToInt64 rounds the double to the nearest integer before the
						// shift moves it into the upper byte. For example, 200 becomes 200 << 8 =
						// 51200 (0xC800), and 12.6 rounds to 13, giving 0x0D00.
						ushort setValue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8));
						// The 0xFF00 mask targets the upper byte of index 38. The temperature step
						// handlers write the lower byte of the same index with mask 0xFF, so the
						// two settings share one 16-bit word.
						SetMaskValue(0xFF00, setValue, 38);
						// Only a value that was actually written becomes the fallback that later
						// rejected input is restored to.
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
						// Rejected input is replaced with the text saved in lastvalue, so the box
						// goes back to its last accepted or entered content.
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}

			} catch (Exception ex) {
				// This path handles text that is not a number. It shows the same message as the
				// range check and restores the previous text.
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}

		}

		/// <summary>
		/// Same validation and write as the KeyDown handler, but it runs when focus leaves the box,
		/// so a value committed with Return is written a second time on leaving.
		/// </summary>
		void Tb_ControllerSettings_TimeSchedStep_Leave(System.Object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0) {
					Monitor.Enter(this);
					ushort setValue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8));
					SetMaskValue(0xFF00, setValue, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			} catch (Exception ex) {
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text present when the box gains focus, so an invalid edit can be undone.
		/// </summary>
		void Tb_ControllerSettings_EditReturnTime_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;

		}

		/// <summary>
		/// Commits the edit return time on Return, writing it into the upper byte of index 41.
		/// </summary>
		void Tb_ControllerSettings_EditReturnTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					// The XOR of the two comparisons accepts x only when x <= 255 holds and x <= 0
					// does not. For example, 0 gives true ^ true = false and is rejected, 10 gives
					// true ^ false = true and is accepted, and 300 gives false ^ false = false and
					// is rejected.
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0) {
						Monitor.Enter(this);
						// Rounded and shifted the same way as the schedule step; for example, 30
						// becomes 30 << 8 = 7680 (0x1E00).
						ushort setValue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8));
						// The 0xFF00 mask targets only the upper byte of index 41.
						SetMaskValue(0xFF00, setValue, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}

			} catch (Exception ex) {
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check and write when focus leaves the edit return time box.
		/// </summary>
		void Tb_ControllerSettings_EditReturnTime_Leave(System.Object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0) {
					Monitor.Enter(this);
					ushort setValue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8));
					SetMaskValue(0xFF00, setValue, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			} catch (Exception ex) {
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the temperature step text when the box gains focus, so it can be restored on
		/// rejection.
		/// </summary>
		void Tb_ControllerSettings_TemperatureStep_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;

		}

		/// <summary>
		/// Commits the temperature step on Return as a value in hundredths in the lower byte of
		/// index 38.
		/// </summary>
		void Tb_ControllerSettings_TemperatureStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					// The 0 to 2.55 range keeps the value in hundredths between 0 and 255, so it
					// fits the 8-bit field.
					if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0) {
						Monitor.Enter(this);
						// The value is multiplied by 100 and Convert.ToInt64 rounds it to the
						// nearest integer. For example, 2.55 becomes 255 (0xFF), and 0.504 becomes
						// 50.4, which rounds to 50.
						ushort setValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
						// The 0xFF mask writes only the lower byte of index 38, leaving the upper
						// byte set by the time schedule step handlers.
						SetMaskValue(0xFF, setValue, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}

			} catch (Exception ex) {
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}

		}

		/// <summary>
		/// Runs the same check and write when focus leaves the temperature step box.
		/// </summary>
		void Tb_ControllerSettings_TemperatureStep_Leave(System.Object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0) {
					Monitor.Enter(this);
					ushort setValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
					SetMaskValue(0xFF, setValue, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			} catch (Exception ex) {
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}

		}


		/// <summary>
		/// Saves the sensor correction text when the box gains focus, so a rejected edit can be
		/// undone.
		/// </summary>
		void Tb_ControllerSettings_TempSensorCorr_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;

		}


		/// <summary>
		/// Commits the temperature sensor correction on Return as a signed value in hundredths
		/// written to index 36 with SetValue.
		/// </summary>
		void Tb_ControllerSettings_TempSensorCorr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					// The XOR accepts x when -200 < x <= 199.99. For example, -200 gives true ^
					// true = false and is rejected, -1.5 gives true ^ false = true and is
					// accepted, and 250 gives false ^ false = false and is rejected.
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200) {
						Monitor.Enter(this);
						// Convert.ToInt16 rounds the value in hundredths to the nearest integer.
						// For example, -1.5 becomes -150 and 199.99 becomes 19999. Within the
						// accepted range the result fits a short; any conversion exception is
						// handled by the catch block.
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
						// Written through the shared shortvalue field, which is only read while
						// the monitor is held.
						SetValue(shortvalue, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}

			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}

		}



		/// <summary>
		/// Runs the same check and write when focus leaves the sensor correction box.
		/// </summary>
		void Tb_ControllerSettings_TempSensorCorr_Leave(System.Object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200) {
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
					SetValue(shortvalue, 36);
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}

		}

		/// <summary>
		/// Saves the outdoor sensor correction text when the box gains focus, so it can be restored
		/// on rejection.
		/// </summary>
		void Tb_ControllerSettings_OutTempSensorCorr_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;

		}


		/// <summary>
		/// Same range and scaling as the indoor sensor correction, but the result is written to
		/// index 37.
		/// </summary>
		void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200) {
						Monitor.Enter(this);
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
						// Index 37 is the only difference from the indoor correction handlers,
						// which write index 36.
						SetValue(shortvalue, 37);
						lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
						Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
					}
				}

			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
				Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
			}

		}



		/// <summary>
		/// Runs the same check and write when focus leaves the outdoor sensor correction box.
		/// </summary>
		void Tb_ControllerSettings_OutTempSensorCorr_Leave(System.Object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200) {
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
					SetValue(shortvalue, 37);
					lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
					Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
				}
			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
				Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
			}

		}

		/// <summary>
		/// CheckedChanged fires both when the button becomes checked and when it becomes unchecked,
		/// so the two branches set or clear bit 0x1000 of index 25 to match the button.
		/// </summary>
		void Rb_ControllerSettings_DIFunction_Window_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// While allowwrite is false, toggling the button only changes the form and nothing is
			// written.
			if (this.allowwrite) {
				if (Rb_ControllerSettings_DIFunction_Window.Checked) {
					// Mask and value are both 0x1000, so only bit 12 of index 25 is set.
					SetMaskValue(0x1000, 0x1000, 25);
				} else {
					// A value of 0 under mask 0x1000 clears that same bit.
					SetMaskValue(0x1000, 0x0, 25);
				}
			}
		}


		/// <summary>
		/// Saves the relative temperature correction text when the box gains focus, so a rejected
		/// edit can be restored.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;

		}


		/// <summary>
		/// Commits the relative temperature correction on Return, checking it against limits held
		/// as strings rather than fixed numbers.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					// Both bounds are parsed from strings on every check. If either limit string
					// is not a number, the exception goes to the catch block and the edit is
					// rejected even when the entered text is valid.
					if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)) {
						Monitor.Enter(this);
						// Scaled to hundredths and rounded by Convert.ToInt16; for example, -0.75
						// becomes -75.
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
						// Written as a signed value to index 11 with SetValue, not through a mask.
						SetValue(shortvalue, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					} else {
						// The message is built from the current limit strings, so it shows the
						// same bounds the check used.
						MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}

			} catch (Exception ex) {
				MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}

		}



		/// <summary>
		/// Runs the same limit check and write when focus leaves the relative correction box.
		/// </summary>
		void Tb_Temperature_SetTempCorrection_Leave(System.Object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)) {
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
					SetValue(shortvalue, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			} catch (Exception ex) {
				MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}

		}


		/// <summary>
		/// Saves the day heating setpoint text when the box gains focus, so it can be restored on
		/// rejection.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;

		}

		/// <summary>
		/// Commits the day heating setpoint on Return as a full 16-bit word at index 14.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					// The XOR accepts -200 < x <= 199.99, the same window as the sensor
					// corrections, so the value in hundredths fits a short before it is
					// reinterpreted as unsigned.
					if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200) {
						Monitor.Enter(this);
						// The setpoint is scaled to hundredths, for example 21.5 becomes 2150; a
						// negative value is sent as its 16-bit two's complement.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
						SetMaskValue(0xFFFF, ushortvalue, 14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}

			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}

		}



		/// <summary>
		/// Runs the same check and write for the day setpoint when focus leaves the box.
		/// </summary>
		void Tb_Temperature_SetDayHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200) {
					Monitor.Enter(this);
					// Converted to a 16-bit two's-complement pattern in the same way as the
					// KeyDown handler, then written under the full 0xFFFF mask.
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}

		}


		/// <summary>
		/// Saves the night heating setpoint text when the box gains focus, so a rejected edit can
		/// be undone.
		/// </summary>
		void Tb_Temperature_SetNightHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;

		}

		/// <summary>
		/// Commits the night heating setpoint on Return as a full word at index 15, using the same
		/// window and scaling as the day setpoint.
		/// </summary>
		void Tb_Temperature_SetNightHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200) {
						Monitor.Enter(this);
						// unchecked lets a negative short become its unsigned bit pattern. For
						// example, -5.5 becomes -550, which is written as 64986 (0xFDDA).
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
						// The 0xFFFF mask covers the whole word at index 15.
						SetMaskValue(0xFFFF, ushortvalue, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}

			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}

		}



		/// <summary>
		/// Runs the same check and write for the night setpoint when focus leaves the box.
		/// </summary>
		void Tb_Temperature_SetNightHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200) {
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}

		}


		/// <summary>
		/// Saves the depression heating setpoint text when the box gains focus, so it can be
		/// restored on rejection.
		/// </summary>
		void Tb_Temperature_SetDepressionHeatingTemp_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;

		}

		/// <summary>
		/// Commits the depression heating setpoint on Return as a full word at index 16, with the
		/// same window and two's-complement scaling as the day and night setpoints.
		/// </summary>
		void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				if (e.KeyCode == Keys.Return) {
					if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200) {
						Monitor.Enter(this);
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
						// Index 16 is the only difference from the night setpoint handlers, which
						// write index 15.
						SetMaskValue(0xFFFF, ushortvalue, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					} else {
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}

			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}

		}



		/// <summary>
		/// Runs the same check and write for the depression setpoint when focus leaves the box.
		/// </summary>
		void Tb_Temperature_SetDepressionHeatingTemp_Leave(System.Object sender, System.EventArgs e)
		{
			try {
				if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200) {
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
					SetMaskValue(0xFFFF, ushortvalue, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				} else {
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			} catch (Exception ex) {
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}

		}

		/// <summary>
		/// Copies this box's text into valueminreltempcorr, the lower bound that the relative
		/// correction handlers parse. It does not set lastvalue, and the bound is the text as it
		/// stood when the box gained focus.
		/// </summary>
		void Tb_Temperature_MinRelativeTempCorrection_Enter(System.Object sender, System.EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

		}
	}
}
