/*
 * Validates typed temperature values in the form's text boxes and passes each accepted value to
 * SetMaskValue. Each box follows one path: an Enter handler saves its current text, a KeyDown
 * handler commits on Return, and a Leave handler commits when focus moves away. A commit parses
 * the text as a double, checks it against a range, scales it to a whole number of hundredths and
 * calls SetMaskValue with an index fixed per box, then saves the accepted text. A failed range
 * check, parse or call shows a message box and writes the saved text back into the box. Most boxes
 * share one saved-text field, lastvalue, while the two relative-correction boxes each keep their
 * own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;


namespace Caldelio
{
	public partial class FormFC013_fw_0104 : Form
	{
	
		/// <summary>
		/// Saved text for the minimum relative correction box, written by its Enter handler and
		/// after each accepted commit, and put back into the box when input is rejected.
		/// </summary>
		private string valueminreltempcorr;
		/// <summary>
		/// Saved text for the maximum relative correction box, kept the same way as
		/// valueminreltempcorr but only by that box's handlers.
		/// </summary>
		private string valuemaxreltempcorr;
		/// <summary>
		/// Saved text shared by the setpoint and user-settings boxes, so it holds whatever the most
		/// recent of their Enter handlers or commits stored, regardless of which of those boxes
		/// that was.
		/// </summary>
		private string lastvalue;

		private TextBox Tb_Temperature_SetDayHeatingTemp;
		private TextBox Tb_Temperature_SetDayCoolingTemp;
		private TextBox Tb_Temperature_SetDepressionCoolingTemp;
		private TextBox Tb_Temperature_MaxRelativeTempCorrection;
		private TextBox Tb_Temperature_SetDepressionHeatingTemp;
		private TextBox Tb_Temperature_SetNightHeatingTemp;
		private TextBox Tb_Temperature_MaxUserSettingsTemp;
		private TextBox Tb_Temperature_SetNightCoolingTemp;
		private TextBox Tb_Temperature_MinRelativeTempCorrection;
		private TextBox Tb_Temperature_MinUserSettingsTemp;
		

				/// <summary>
				/// Commits the day heating setpoint when focus leaves the box; on rejection it
				/// restores lastvalue, which as a shared field holds the text stored most recently
				/// by any box that uses it.
				/// </summary>
				private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= (0.0 - 200.0)))
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					// Returning here keeps a rejected value from reaching SetMaskValue and from
					// replacing the saved text.
					return;
				}
				lock (this)
				{
				// Scales to hundredths, so 21.5 becomes 2150 and -150.25 becomes -15025.
				// Convert.ToInt64 rounds to the nearest integer instead of truncating, so 0.29 *
				// 100, which is 28.999999999999996 as a double, still gives 29.
				long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
				// Index 14 belongs to this box; its Return and Leave routes pass the same index,
				// so both make the same call for the same text.
				SetMaskValue(65535L, temperature_SetpointCirc, 14);
				// Saved text is updated only after SetMaskValue returns; if the call throws, the
				// catch restores the earlier saved text instead.
				lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
				}
			}
			catch (Exception)
			{
				// Parse failures and exceptions from SetMaskValue both end here with the same
				// message and restore.
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the night heating text on entry so a rejected edit can be undone back to it.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Only Return is acted on; other keys pass through unchecked. Return commits without
		/// moving focus, so leaving the box later validates and sends the same value a second time.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Unlike the Leave handlers, the condition is not negated here: the valid
					// range (above -200, at most 199.99) takes the first branch.
					if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= (0.0 - 200.0))
					{
						lock (this)
						{
						long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
						SetMaskValue(65535L, temperature_SetpointCirc, 15);
						lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
						}
						// Leaving the lock block through return still releases the form's monitor.
						return;
					}
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Same check, scaling and index 15 as the Return route for this box.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= (0.0 - 200.0)))
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					return;
				}
				lock (this)
				{
				long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
				SetMaskValue(65535L, temperature_SetpointCirc, 15);
				lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression heating text on entry into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the depression heating setpoint on Return, using index 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= (0.0 - 200.0))
					{
						// Monitor.Enter on the form takes the same monitor that lock(this) uses in
						// the Leave handlers, so both routes hold one form-wide lock while
						// converting and sending.
						Monitor.Enter(this);
						long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
						SetMaskValue(65535L, temperature_SetpointCirc, 16);
						lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
						return;
					}
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Leave route for depression heating; same range and index 16 as on Return.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= (0.0 - 200.0)))
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					return;
				}
				lock (this)
				{
				long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
				SetMaskValue(65535L, temperature_SetpointCirc, 16);
				lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the day cooling text on entry into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Commits the day cooling setpoint on Return with index 17; range and scaling match the
		/// heating boxes.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= (0.0 - 200.0))
					{
						Monitor.Enter(this);
						long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
						SetMaskValue(65535L, temperature_SetpointCirc, 17);
						lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
						Monitor.Exit(this);
						return;
					}
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}
				/// <summary>
				/// Leave route for day cooling, index 17.
				/// </summary>
				private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= (0.0 - 200.0)))
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					return;
				}
				lock (this)
				{
				long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
				SetMaskValue(65535L, temperature_SetpointCirc, 17);
				lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}
		

		/// <summary>
		/// Saves the night cooling text on entry into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
		}

		/// <summary>
		/// Commits the night cooling setpoint on Return with index 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= (0.0 - 200.0))
					{
						Monitor.Enter(this);
						long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
						SetMaskValue(65535L, temperature_SetpointCirc, 18);
						lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
						Monitor.Exit(this);
						return;
					}
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Leave route for night cooling, index 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= (0.0 - 200.0)))
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
					return;
				}
				lock (this)
				{
				long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
				SetMaskValue(65535L, temperature_SetpointCirc, 18);
				lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression cooling text on entry into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
		}

		/// <summary>
		/// Commits the depression cooling setpoint on Return with index 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= (0.0 - 200.0))
					{
						Monitor.Enter(this);
						long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
						SetMaskValue(65535L, temperature_SetpointCirc, 19);
						lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
						Monitor.Exit(this);
						return;
					}
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Leave route for depression cooling, index 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= (0.0 - 200.0)))
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					return;
				}
				lock (this)
				{
				long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
				SetMaskValue(65535L, temperature_SetpointCirc, 19);
				lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}
			
		/// <summary>
		/// Uses its own field rather than lastvalue, so entering this box does not overwrite the
		/// text the setpoint boxes would restore.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
		}

		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same XOR form with an upper bound of 0: values above -200 and at most 0
					// pass, so -3 passes (true ^ false), 0.5 fails (false ^ false) and -250 fails
					// (true ^ true).
					if (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= (0.0 - 200.0))
					{
						lock (this)
						{
						// Multiplies by -100, so the accepted negative input turns into a
						// non-negative count of hundredths: -1.5 becomes 150 and 0 stays 0.
						long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * (0.0 - 100.0));
						SetMaskValue(65535L, temperature_SetpointCirc, 32);
						this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
						}
						return;
					}
					MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
					this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
				this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
			}
		}
		
		/// <summary>
		/// Leave route for the minimum correction with the same bound, negative scaling and index
		/// 32, restoring from valueminreltempcorr.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= (0.0 - 200.0)))
				{
					MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
					this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
					return;
				}
				lock (this)
				{
				long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * (0.0 - 100.0));
				SetMaskValue(65535L, temperature_SetpointCirc, 32);
				valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
				this.Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}
		
		/// <summary>
		/// Saves the maximum correction text into its own field rather than lastvalue.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Commits the maximum correction on Return; unlike the minimum box it scales by +100, so
		/// 2.5 becomes 250, and it uses index 33.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// True only when the value is at least 0 and at most 199.99, as the message
					// shows.
					if (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
					{
						Monitor.Enter(this);
						// Input is already known to be 0 to 199.99 here, so the result falls
						// between 0 and 19999.
						long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
						SetMaskValue(65535L, temperature_SetpointCirc, 33);
						this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
						Monitor.Exit(this);
						return;
					}
					MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
			}
		}
		
		/// <summary>
		/// Leave route for the maximum correction, restoring from valuemaxreltempcorr on rejection.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same rule as on Return: 0 up to 199.99.
				if (!(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0))
				{
					MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
					return;
				}
				lock (this)
				{
				long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
				SetMaskValue(65535L, temperature_SetpointCirc, 33);
				valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Saves the minimum user-settings text on entry into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
		}

		/// <summary>
		/// Commits the minimum user-settings value on Return with index 34, using the same range
		/// and scaling as the setpoints.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= (0.0 - 200.0))
					{
						Monitor.Enter(this);
						long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
						SetMaskValue(65535L, temperature_SetpointCirc, 34);
						lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
						Monitor.Exit(this);
						return;
					}
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave route for the minimum user-settings value, index 34.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= (0.0 - 200.0)))
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					return;
				}
				lock (this)
				{
				long temperature_SetpointCirc = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
				SetMaskValue(65535L, temperature_SetpointCirc, 34);
				
				lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}
		
		
		
		/// <summary>
		/// Saves the maximum user-settings text on entry into the shared lastvalue, replacing
		/// whatever another box stored there.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
		}

	}
}
