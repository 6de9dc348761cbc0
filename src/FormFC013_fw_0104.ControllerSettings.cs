using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormFC013_fw_0104 : Form
	{
		/// <summary>
		/// Validates the super long push time when the box loses focus, scales it to tenths and
		/// writes it into the high byte of register 43, leaving the low byte to other settings.
		/// </summary>
		private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				// The non-short-circuit & evaluates both comparisons, so the text is parsed twice
				// here and again below. The range 0 to 25.5 is inclusive at both ends.
				if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5d & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0d)
				{
					// Locking on the form instance keeps this write and the lastvalue update from
					// interleaving with any other code that locks the same form.
					Monitor.Enter(this);
					// Example: 12.3 becomes 123, shifted to 0x7B00. The 0..25.5 range keeps the
					// tenths within one byte, so the shift never spills past 16 bits.
					// Convert.ToInt64 rounds to the nearest whole number rather than truncating.
					var commandValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10d) << 8);
					// The 0xff00 mask matches the shift above, so only the high byte of register
					// 43 is meant to change.
					this.SetMaskValue(0xff00, commandValue, 43);
					// The accepted text becomes the value restored on the next bad entry.
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
					// The lock is released only after lastvalue is updated, so the stored text and
					// the written value change together under the lock.
					Monitor.Exit(this);
				}
				else
				{
					string prompt = "Only number (0 -> 25,5)";
					string caption = "Super long push time";
					var buttons = MessageBoxButtons.OK;
					// The dialog is modal, so the text is restored only after the user dismisses
					// it.
					var result = MessageBox.Show(prompt, caption, buttons);
					// Puts back the last accepted text, so the box never keeps a value that was
					// not written.
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				// Parse failures reach here, so unparseable input gets the same message and
				// restore as an out-of-range number.
				string prompt = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}

		}



		// ---------------- 26 ----
		private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
		{
			// lastvalue is one field shared by every box in this file, so it holds the text of the
			// box most recently entered or accepted. Saving it on Enter is what lets a rejected
			// edit go back to this box's own earlier text.
			lastvalue = Tb_ControllerSettings_PBand.Text;
		}


		/// <summary>
		/// Return commits the value without leaving the box. The Leave handler below repeats the
		/// same write when focus moves on, so one edit can be sent twice.
		/// </summary>
		private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys other than Return skip the parse entirely, so half-typed text such as "-"
			// raises no message until Return or Leave.
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The inclusive upper bound 6553.5 is chosen so that times ten it lands
					// exactly on 65535, the largest 16-bit value.
					if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5d & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0d)
					{
						Monitor.Enter(this);
						// Tenths of a unit over the full 16-bit register: 6553.5 gives 65535, 12.5
						// gives 125.
						var commandValue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10d);
						// Mask 0xffff replaces all 16 bits of register 26 with the scaled value,
						// passed as a long rather than a ushort.
						this.SetMaskValue(0xffff, commandValue, 26);
						lastvalue = Tb_ControllerSettings_PBand.Text;
						Monitor.Exit(this);
					}
					else
					{
						string prompt = "Only number (0 -> 6553,5)";
						string caption = "P band";
						var buttons = MessageBoxButtons.OK;
						var result = MessageBox.Show(prompt, caption, buttons);
						Tb_ControllerSettings_PBand.Text = lastvalue;



					}
				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 65535)";
				string caption = "P band";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_PBand.Text = lastvalue;

			}

		}
		/// <summary>
		/// Runs the same check, scaling and write as the Return path above, but when focus moves
		/// away from the box, so a value is committed even without pressing Return.
		/// </summary>
		private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5d & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0d)
				{
					Monitor.Enter(this);
					var commandValue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10d);
					this.SetMaskValue(0xffff, commandValue, 26);
					lastvalue = Tb_ControllerSettings_PBand.Text;
					Monitor.Exit(this);
				}
				else
				{
					string prompt = "Only number (0 -> 6553,5)";
					string caption = "P band";
					var buttons = MessageBoxButtons.OK;
					var result = MessageBox.Show(prompt, caption, buttons);
					Tb_ControllerSettings_PBand.Text = lastvalue;



				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 65535)";
				string caption = "P band";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_PBand.Text = lastvalue;

			}

		}
		// ---------------- 27 ----
		private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Iconst.Text;
		}


		private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Whole units with no scaling, range 0 to 65535 inclusive, which spans the
					// full 16-bit register.
					if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535d & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0d)
					{
						Monitor.Enter(this);
						// A fractional entry such as 10.6 is rounded to 11 before it is written.
						var commandValue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
						// The full mask overwrites every bit of register 27.
						this.SetMaskValue(0xffff, commandValue, 27);
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
					}
					else
					{
						string prompt = "Only number (0 -> 65535)";
						string caption = "I const";
						var buttons = MessageBoxButtons.OK;
						var result = MessageBox.Show(prompt, caption, buttons);
						Tb_ControllerSettings_Iconst.Text = lastvalue;



					}
				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 65535)";
				string caption = "I const";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_Iconst.Text = lastvalue;

			}

		}
		private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535d & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0d)
				{
					Monitor.Enter(this);
					var commandValue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
					// Same full 16-bit write to register 27 as the Return path, here triggered by
					// focus leaving.
					this.SetMaskValue(0xffff, commandValue, 27);
					lastvalue = Tb_ControllerSettings_Iconst.Text;
					Monitor.Exit(this);
				}
				else
				{
					string prompt = "Only number (0 -> 65535)";
					string caption = "I const";
					var buttons = MessageBoxButtons.OK;
					var result = MessageBox.Show(prompt, caption, buttons);
					Tb_ControllerSettings_Iconst.Text = lastvalue;



				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 65535)";
				string caption = "I const";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_Iconst.Text = lastvalue;

			}

		}
		// ---------------- 38 ----
		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
		{
			// This box shares register 38 with the temperature step box, but each saves its own
			// text into lastvalue on Enter.
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}


		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Limiting to 0 to 255 keeps the shifted value within 16 bits, so 255 gives
					// 0xFF00. Fractions are rounded to the nearest whole number, with halves going
					// to the even neighbour: 2.5 gives 2 and 3.5 gives 4.
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0d)
					{
						Monitor.Enter(this);
						// Whole units, shifted into the high byte: 5 gives 0x0500.
						var commandValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						// Mask 0xff00 changes only the high byte of register 38, leaving the
						// temperature step in the low byte as it was.
						this.SetMaskValue(0xff00, commandValue, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string prompt = "Only number (0 -> 255)";
						string caption = "Time sched. step";
						var buttons = MessageBoxButtons.OK;
						var result = MessageBox.Show(prompt, caption, buttons);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;



					}
				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 255)";
				string caption = "Time sched. step";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;

			}



		}
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0d)
				{
					Monitor.Enter(this);
					// Same high-byte packing as the Return path: 200 gives 0xC800.
					var commandValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					this.SetMaskValue(0xff00, commandValue, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string prompt = "Only number (0 -> 255)";
					string caption = "Time sched. step";
					var buttons = MessageBoxButtons.OK;
					var result = MessageBox.Show(prompt, caption, buttons);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;



				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 255)";
				string caption = "Time sched. step";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;

			}



		}
		// ---------------- 41 ----
		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
		{
			// Register 41 holds the edit return time in its high byte, so this saves the text
			// before it is edited.
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}


		/// <summary>
		/// Edit return time goes into the high byte of register 41.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR of the two comparisons accepts only values above 0 up to 255. Zero
					// and negatives make both sides true, and values over 255 make both false, so
					// either case is rejected even though the message names 0 as allowed.
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255d ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0d)
					{
						Monitor.Enter(this);
						// Example: 30 gives 0x1E00.
						var commandValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						// The 0xff00 mask limits the write to the high byte of register 41.
						this.SetMaskValue(0xff00, commandValue, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string prompt = "Only number (0 -> 255)";
						string caption = "Edit return time";
						var buttons = MessageBoxButtons.OK;
						var result = MessageBox.Show(prompt, caption, buttons);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;



					}
				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 255)";
				string caption = "Edit return time";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;

			}

		}
		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
		{
			try
			{
				// Uses the same XOR range test as the Return path, so Leave rejects the same
				// inputs.
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255d ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0d)
				{
					Monitor.Enter(this);
					var commandValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					this.SetMaskValue(0xff00, commandValue, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string prompt = "Only number (0 -> 255)";
					string caption = "Edit return time";
					var buttons = MessageBoxButtons.OK;
					var result = MessageBox.Show(prompt, caption, buttons);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;



				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 255)";
				string caption = "Edit return time";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;

			}

		}



		//-------38
		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
		{
			// Register 38 is shared with the time schedule step, as the section marker above
			// shows.
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}


		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The range 0 to 2.55 inclusive, scaled by 100, spans 0 to 255, exactly one
					// byte.
					if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55d & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0d)
					{
						Monitor.Enter(this);
						// Hundredths: 0.5 gives 50 and 2.55 gives 255, the largest value a byte
						// holds. No shift is applied, because the value belongs in the low byte.
						var commandValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100d));
						// The 0xff mask leaves the time schedule step in the high byte untouched.
						this.SetMaskValue(0xff, commandValue, 38);
						// Storing the accepted text means a later bad entry in this box is
						// replaced by this value.
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string prompt = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						var buttons = MessageBoxButtons.OK;
						var result = MessageBox.Show(prompt, caption, buttons);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;



					}
				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;

			}
		}
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55d & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0d)
				{
					Monitor.Enter(this);
					// Rounding matters here: a product such as 2.55 * 100 is not exact in binary
					// floating point. Rounding to nearest still yields 255, where truncation could
					// give 254.
					var commandValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100d));
					// The low-byte mask pairs with the 0xff00 mask used by the time schedule step,
					// so the two settings never overwrite each other's byte.
					this.SetMaskValue(0xff, commandValue, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string prompt = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					var buttons = MessageBoxButtons.OK;
					var result = MessageBox.Show(prompt, caption, buttons);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;



				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;

			}
		}


		//*******36
		private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
		{
			// Register 36 holds the sensor correction, so this saves its text before the edit.
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts values strictly above -200 and up to 199.99. Anything at or
					// below -200 makes both comparisons true, and anything above 199.99 makes both
					// false.
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99d ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200d)
					{
						Monitor.Enter(this);
						// Example: -1.5 gives -150 as a long. How a negative value is packed into
						// the register is left to SetMaskValue.
						var commandValue = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100d));
						// Hundredths of the accepted range give results from about -20000 to
						// 19999, which fits a signed 16-bit value. The full mask replaces all of
						// register 36.
						this.SetMaskValue(0xffff, commandValue, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string prompt = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						var buttons = MessageBoxButtons.OK;
						var result = MessageBox.Show(prompt, caption, buttons);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;


					}
				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;

			}

		}
		private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99d ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200d)
				{
					Monitor.Enter(this);
					// Same signed hundredths as the Return path: 0.25 gives 25 and -0.25 gives
					// -25.
					var commandValue = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100d));
					this.SetMaskValue(0xffff, commandValue, 36);
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					string prompt = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					var buttons = MessageBoxButtons.OK;
					var result = MessageBox.Show(prompt, caption, buttons);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;



				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;

			}

		}



		//********28
		private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
		{
			// Register 28 holds the number of slave in its high byte, so this saves the text
			// before editing.
			lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
		}


		private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The range test parses as a double, so text such as "3.5" or "1e2" passes it
					// even though the integer parse below then decides.
					if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0d)
					{
						// The try/finally releases the lock even when the integer parse or
						// SetMaskValue throws. The outer catch then shows the message without
						// holding the lock.
						Monitor.Enter(this);
						try
						{
						// The text is parsed straight as an integer here, not through a double. An
						// entry such as "3.5" passes the range check but throws in
						// Convert.ToInt64, and the catch then restores the previous text.
						var commandValue = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
						// Example: 3 gives 0x0300. Mask 0xff00 keeps the low byte of register 28
						// as it was.
						this.SetMaskValue(0xff00, commandValue, 28);
						lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string prompt = "Only number (0 -> 255)";
						string caption = "Number of slave";
						var buttons = MessageBoxButtons.OK;
						var result = MessageBox.Show(prompt, caption, buttons);
						Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;



					}
				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 255)";
				string caption = "Number of slave";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;

			}
		}
		private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0d)
				{
					Monitor.Enter(this);
					try
					{
					// Convert.ToInt64 on the string accepts only whole-number text, so a fraction
					// that passed the double range check is rejected here by the exception path.
					var commandValue = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
					this.SetMaskValue(0xff00, commandValue, 28);
					lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string prompt = "Only number (0 -> 255)";
					string caption = "Number of slave";
					var buttons = MessageBoxButtons.OK;
					var result = MessageBox.Show(prompt, caption, buttons);
					Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;



				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (0 -> 255)";
				string caption = "Number of slave";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;

			}

		}



		// 11
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
			// Register 11 holds the set temperature correction, so this saves the text on Enter.
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}

		/// <summary>
		/// The limits are the valueminreltempcorr and valuemaxreltempcorr fields, converted on
		/// every check, so any change to those fields takes effect on the next key press or Leave.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// When min is less than or equal to max, the XOR accepts min through max
					// inclusive. A value below min makes both sides true, and one above max makes
					// both false. A limit string that does not parse throws, and the catch then
					// shows the limits and restores the text.
					if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
					{
						Monitor.Enter(this);
						// Hundredths, signed, written over the whole 16 bits of register 11.
						// Example: 0.75 gives 75.
						var commandValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100d));
						this.SetMaskValue(0xffff, commandValue, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The message is built from the limit fields exactly as stored, so it
						// shows whatever text they hold.
						string prompt = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						var buttons = MessageBoxButtons.OK;
						var result = MessageBox.Show(prompt, caption, buttons);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;


					}
				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;

			}

		}
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same limit test as the Return path. For example, with limits -5 and 5, the entry
				// 5 is accepted and 5.01 is rejected.
				if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
				{
					Monitor.Enter(this);
					// Signed hundredths: -1.25 gives -125, which the full mask writes over all of
					// register 11.
					var commandValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100d));
					this.SetMaskValue(0xffff, commandValue, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string prompt = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					string caption = "Value out of range";
					var buttons = MessageBoxButtons.OK;
					var result = MessageBox.Show(prompt, caption, buttons);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;

				}
			}
			catch (Exception ex)
			{
				string prompt = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;

			}

		}



		// 14
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			// Register 14 holds the day heating temperature, so this saves the text on Enter.
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}

		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// This accepts values above -200 and up to 199.99, with the same XOR reasoning
					// as the sensor correction check.
					if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99d ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200d)
					{
						Monitor.Enter(this);
						// Example: 21.5 gives 2150. Parsing uses the current culture, so whether a
						// comma or a point is read as the decimal separator depends on the system
						// settings.
						var commandValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100d));
						// The full mask overwrites all 16 bits of register 14 with the signed
						// hundredths value.
						this.SetMaskValue(0xffff, commandValue, 14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string prompt = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						var buttons = MessageBoxButtons.OK;
						var result = MessageBox.Show(prompt, caption, buttons);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;



					}
				}
			}
			catch (Exception ex)
			{
				// Unparseable text, including an empty box, reaches here and gets back the text
				// saved in lastvalue.
				string prompt = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				var buttons = MessageBoxButtons.OK;
				var result = MessageBox.Show(prompt, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;

			}
		}
	}
}
