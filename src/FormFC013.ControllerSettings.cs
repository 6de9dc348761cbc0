/*
 * Checks what the operator types into the controller-settings and temperature text boxes. Each
 * accepted value is scaled to an integer and passed to SetMaskValue with a bit mask and a fixed
 * index. Enter handlers copy the current text into the shared lastvalue field. KeyDown handlers,
 * which react to Return only, and Leave handlers parse the text, check its range and write it,
 * running the same code, so a value confirmed with Return is written again when focus leaves. A
 * rejected or unparsable entry shows a message box and restores the box from lastvalue, and
 * accepted writes update lastvalue while holding the form's monitor.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs;
using ESG.Graphs.Implementation;

namespace Caldelio
{
	public partial class FormFC013 : Form
	{
		/// <summary>
		/// Runs when focus leaves the super long push time box. It accepts 0 to 25.5, turns the
		/// value into whole tenths and shifts it into the upper byte. Example: 12.3 becomes 123,
		/// then 31488 (0x7B00), which lines up with the 0xFF00 mask passed to SetMaskValue for
		/// index 43. On rejection the box is set back to whatever lastvalue holds at that moment.
		/// </summary>
		private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, System.EventArgs e)
		{
			#region SUPER LONG PUSH TIME
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
				{
					// Locking the form instance serialises this write and the lastvalue update
					// with any other code that locks the same form.
					System.Threading.Monitor.Enter(this);
					// Convert.ToInt64 on a double rounds to the nearest integer with ties to even
					// rather than truncating. So 0.25 gives 2.5, which becomes 2, and 25.5 gives
					// 255, the largest value the upper byte can hold.
					UInt16 writedata = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text))* 10)<<8);
					SetMaskValue(0xFF00, writedata, 43);
					// lastvalue changes only after the write call has returned, so a later
					// rejection rolls back to the most recently accepted or focused text.
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					String text = "Only number (0 -> 25,5)";
					String caption = "Super long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					// Putting back the previous text keeps the box from showing a value that was
					// never written.
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 25,5)";
				String caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
			#endregion
		}
		/// <summary>
		/// Records the text the box holds when it gains focus, so the KeyDown and Leave handlers
		/// can restore it. lastvalue is a single field shared by every box in this file, so it
		/// holds a meaningful value only for the box that most recently gained focus or accepted a
		/// write.
		/// </summary>
		private void Tb_ControllerSettings_PBand_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_PBand.Text;
		}
		/// <summary>
		/// Parses and writes only when Return is pressed. Any other key leaves the handler without
		/// parsing, so half-typed text is never rejected while the user is still editing.
		/// </summary>
		private void Tb_ControllerSettings_PBand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		#region PBAND
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The limit of 6553.5 follows from storing tenths: 6553.5 × 10 = 65535, the
					// largest unsigned 16-bit value, which fills the whole word selected by mask
					// 0xFFFF at index 26.
					if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						// Example: 12.5 becomes 125. The result stays a long and is handed over
						// without narrowing.
						long writedata = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) * 10);
						SetMaskValue(0xFFFF, writedata, 26);
						lastvalue = Tb_ControllerSettings_PBand.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						String text = "Only number (0 -> 6553,5)";
						String caption = "P band";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_PBand.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 65535)";
				String caption = "P band";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}

		#endregion
		}

		/// <summary>
		/// Runs when focus leaves the P band box, with the same validation, scaling and write as
		/// the Return path, so an entry already confirmed with Return is written a second time.
		/// </summary>
		private void Tb_ControllerSettings_PBand_Leave(object sender, System.EventArgs e)
		{
		#region PBAND
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					long writedata = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_PBand.Text)) * 10);
					SetMaskValue(0xFFFF, writedata, 26);
					lastvalue = Tb_ControllerSettings_PBand.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					String text = "Only number (0 -> 6553,5)";
					String caption = "P band";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_PBand.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 65535)";
				String caption = "P band";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}

		#endregion
		}

		private void Tb_ControllerSettings_Iconst_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Iconst.Text;

		}

		private void Tb_ControllerSettings_Iconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		#region I CONST
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						// Fractional entries pass the range check and are rounded to the nearest
						// integer. For example, 100.6 is written as 101, and 100.5 is written as
						// 100 because ties go to the even value.
						long writedata = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
						SetMaskValue(0xFFFF, writedata, 27);
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						String text = "Only number (0 -> 65535)";
						String caption = "I const";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 65535)";
				String caption = "I const";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		#endregion
		}

		private void Tb_ControllerSettings_Iconst_Leave(object sender, System.EventArgs e)
		{
		#region I CONST
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					long writedata = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
					SetMaskValue(0xFFFF, writedata, 27);
					lastvalue = Tb_ControllerSettings_Iconst.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					String text = "Only number (0 -> 65535)";
					String caption = "I const";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_Iconst.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 65535)";
				String caption = "I const";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		#endregion
		}

		/// <summary>
		/// Saves the time sched. step text on focus for rollback.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}

		/// <summary>
		/// Time sched. step goes into the upper byte of the word at index 38. The temperature step
		/// handlers further down write the lower byte of the same index with mask 0x00FF, so the
		/// two settings share one word.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		#region TIME SCHED STEP
		 try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						// Example: 200 shifts to 51200 (0xC800). The UInt16 cast loses nothing,
						// because even 255 << 8 = 65280 fits in 16 bits.
						UInt16 writedata = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))<<8);
						SetMaskValue(0xFF00, writedata, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						String text = "Only number (0 -> 255)";
						String caption = "Time sched. step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 255)";
				String caption = "Time sched. step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		#endregion
		}
		/// <summary>
		/// Focus-loss counterpart that writes the same upper byte of index 38.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, System.EventArgs e)
		{
		#region TIME SCHED STEP
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					UInt16 writedata = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))<<8);
					SetMaskValue(0xFF00, writedata, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					String text = "Only number (0 -> 255)";
					String caption = "Time sched. step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 255)";
				String caption = "Time sched. step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		#endregion
		}

		/// <summary>
		/// Saves the edit return time text on focus for rollback.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;

		}

		/// <summary>
		/// Edit return time is written as a whole number into the upper byte of index 41, using the
		/// same shift-by-8 packing as the time sched. step.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		#region EDIT RETURN TIME
		 try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
					{
						System.Threading.Monitor.Enter(this);
						// Example: 30 shifts to 7680 (0x1E00), which sits inside the 0xFF00 mask.
						UInt16 writedata = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))<<8);
						SetMaskValue(0xFF00, writedata, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						String text = "Only number (0 -> 255)";
						String caption = "Edit return time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 255)";
				String caption = "Edit return time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		#endregion
		}
		/// <summary>
		/// Focus-loss counterpart that writes the same upper byte of index 41.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, System.EventArgs e)
		{
		#region EDIT RETURN TIME
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
				{
					System.Threading.Monitor.Enter(this);
					UInt16 writedata = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))<<8);
					SetMaskValue(0xFF00, writedata, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					String text = "Only number (0 -> 255)";
					String caption = "Edit return time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 255)";
				String caption = "Edit return time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		#endregion
		}

		/// <summary>
		/// Saves the temperature step text on focus for rollback.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}

		/// <summary>
		/// Temperature step is kept in hundredths in the lower byte of index 38. 2.55 × 100 = 255
		/// is the largest value that byte can hold.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		#region TEMP STEP
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= (2.55) && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						// No shift is needed because the 0x00FF mask selects the low byte.
						// Rounding to nearest matters here: 2.55 × 100 evaluates to slightly under
						// 255 in binary floating point, and a plain (long) cast would truncate it
						// to 254, while Convert.ToInt64 yields 255.
						UInt16 writedata = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)*100)));
						SetMaskValue(0x00FF, writedata, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						String text = "Only number (0 -> 2,55)";
						String caption = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 2,55)";
				String caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		#endregion
		}
		/// <summary>
		/// Focus-loss counterpart that writes the same low byte of index 38, next to the time
		/// sched. step byte.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, System.EventArgs e)
		{
		#region TEMP STEP
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= (2.55) && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					UInt16 writedata = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)*100)));
					SetMaskValue(0x00FF, writedata, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					String text = "Only number (0 -> 2,55)";
					String caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 2,55)";
				String caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		#endregion
		}

		/// <summary>
		/// Saves the sensor correction text on focus for rollback.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}
		/// <summary>
		/// Sensor correction is written in hundredths as a signed value, with mask 0x0FFFF (the
		/// same as 0xFFFF), to index 36. Example: 12.34 gives 1234 after rounding, and -1.5 gives
		/// -150, which is passed on as a negative long.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		#region TEMP SENSOR CORRECTION
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= (199.99) ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						long writedata = ((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)*100)));
						SetMaskValue(0x0FFFF, writedata, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						String text = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String text = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}

		#endregion
		}
		/// <summary>
		/// Focus-loss counterpart that writes the same hundredths value to index 36.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, System.EventArgs e)
		{
		#region TEMP SENSOR CORRECTION
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= (199.99) ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					long writedata = ((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)*100)));
					SetMaskValue(0x0FFFF, writedata, 36);
					lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					String text = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				String text = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}

		#endregion
		}

		/// <summary>
		/// Saves the number of slave text on focus for rollback.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
		}

		/// <summary>
		/// Number of slave goes into the upper byte of index 28. The try/finally around the write
		/// releases the monitor even if parsing or SetMaskValue throws, and the exception then
		/// reaches the outer catch.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		#region NUMBER OF SLAVE
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						// The range check above parses the text as a double, but this line parses
						// it as an integer. An entry such as 12.5 therefore passes the range
						// check, throws FormatException here, releases the lock in finally and
						// ends with the catch message. Example: 12 shifts to 3072 (0x0C00).
						UInt16 writedata = (UInt16)(Convert.ToInt64((Tb_ControllerSettings_NumberOfSlave.Text))<<8);
						SetMaskValue(0xFF00, writedata, 28);
						lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						String text = "Only number (0 -> 255)";
						String caption = "Number of slave";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 255)";
				String caption = "Number of slave";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		#endregion
		}
		/// <summary>
		/// Focus-loss counterpart with the same integer parsing, lock release in finally and write
		/// to the upper byte of index 28.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, System.EventArgs e)
		{
		#region NUMBER OF SLAVE
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					UInt16 writedata = (UInt16)(Convert.ToInt64((Tb_ControllerSettings_NumberOfSlave.Text))<<8);
					SetMaskValue(0xFF00, writedata, 28);
					lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					String text = "Only number (0 -> 255)";
					String caption = "Number of slave";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				String text = "Only number (0 -> 255)";
				String caption = "Number of slave";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		#endregion
		}

		/// <summary>
		/// Saves the relative temperature correction text on focus for rollback.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}

		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		#region RELATIVE TEMP CORRECTION
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
					{
						System.Threading.Monitor.Enter(this);
						// Example: 1.25 × 100 gives 125. Negative corrections stay negative in the
						// long passed to SetMaskValue.
						long writedata = ((Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100)));
						SetMaskValue(0x0FFFF, writedata, 11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// The message is built from the same two fields, so it shows the limits
						// currently in force, formatted by their own string conversion.
						String text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						String caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				String caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		#endregion
		}
		/// <summary>
		/// Focus-loss counterpart that reads the same limit fields and writes hundredths to index
		/// 11.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
		{
		#region RELATIVE TEMP CORRECTION
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
				{
					System.Threading.Monitor.Enter(this);
					long writedata = ((Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100)));
					SetMaskValue(0x0FFFF, writedata, 11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					String text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					String caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				String text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				String caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		#endregion
		}

		/// <summary>
		/// Saves the day heating temperature text on focus for rollback.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;

		}

		/// <summary>
		/// Day heating temperature is written only when Return is pressed, in hundredths to the
		/// full word at index 14. Example: 21.5 becomes 2150.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		#region SET DAY HEATING TEMPERATURE
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= (199.99) ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						long writedata = ((Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100)));
						SetMaskValue(0xFFFF, writedata, 14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						String text = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				String text = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		#endregion
		}

	}
}
