/*
 * Turns edits to temperature setpoints, the relative correction, the minimum user temperature,
 * digital input options and manual output overrides into SetMaskValue calls, each with a bit mask,
 * a value and a numeric index. Numeric boxes follow one cycle. The Enter handler saves the text,
 * then a Return key press or leaving the box parses and range-checks it. On success the handler
 * writes the scaled value and saves the text as the new fallback; on failure it shows a message
 * and restores the saved text. Most boxes share the lastvalue field as that fallback, and these
 * numeric handlers write whether or not allowwrite is set. The combo box and check box handlers
 * write only while allowwrite is true, setting single bits or byte fields.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormFC091 : Form
	{
		/// <summary>
		/// Saves the text on focus so that a rejected edit can be rolled back. The lastvalue field
		/// is shared with the other temperature and manual value boxes, so it holds only the text
		/// of whichever box was most recently entered or committed.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Only the Return key commits; every other key passes through without parsing or
				// writing anything.
				if (e.KeyCode == Keys.Return)
				{
					if (!(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						// Rolls the box back to the text saved on Enter or on the last successful
						// commit.
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						// Scales to hundredths and rounds with Convert.ToInt64, to nearest with
						// ties to even. For example, 21.5 becomes 2150 and -5.25 becomes -525, so
						// the long passed on can be negative.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
						// Writes under mask 65535, the low 16 bits, at index 16. The day, night
						// and depression cooling boxes do the same at indexes 17, 18 and 19.
						SetMaskValue(65535L, value, 16);
						// Records the committed text, so a later bad edit rolls back to this value
						// rather than to the text present when the box was focused.
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from parsing, converting or writing ends here with the same
				// message and rollback as an out-of-range value; non-numeric text takes this path.
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the KeyDown check on focus loss with no key filter, so a value already committed
		/// with Return is parsed and written again when the box is left.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
				else
				{
					// The numeric write and the fallback update happen together while the form's
					// monitor is held.
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
					// Same mask and index as the Return path, so both commit routes write to one
					// place.
					SetMaskValue(65535L, value, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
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
		/// Saves the day cooling text into the shared lastvalue for rollback.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}

		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same XOR range as the depression heating box: accepts -200.0 < x <= 199.99.
					if (!(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
						// Index 17 holds the day cooling value in hundredths, for example 24.0
						// becomes 2400.
						SetMaskValue(65535L, value, 17);
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// The focus-loss commit for day cooling repeats the Return path and writes index 17 again.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 17);
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the night cooling text into the shared lastvalue for rollback.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
		}

		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (!(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
						// Index 18 holds the night cooling value in hundredths.
						SetMaskValue(65535L, value, 18);
						lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// The focus-loss commit for night cooling writes index 18 under the same range and
		/// scaling.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 18);
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression cooling text into the shared lastvalue for rollback.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
		}

		private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (!(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
						// Index 19 holds the depression cooling value in hundredths.
						SetMaskValue(65535L, value, 19);
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// The focus-loss commit for depression cooling writes index 19 under the same range and
		/// scaling.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 19);
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Uses its own fallback field, valueminreltempcorr, so rollback for this box is unaffected
		/// by writes to the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}

		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Here the XOR accepts 0 < x <= 655.35. At 0 or below both comparisons hold,
					// and at 700 neither does, so both are rejected, while 12.34 passes. The upper
					// end times 100 is 65535, the largest value the 16-bit mask can hold.
					if (!(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 655.35))
					{
						string text = "Only number (0 -> 655,35)";
						string caption = "Only number (0 -> 655,35)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
					}
					else
					{
						Monitor.Enter(this);
						// 12.34 becomes 1234. The accepted range keeps the result within 0..65535,
						// because tiny positives such as 0.004 scale to 0.4 and round to 0.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * 100.0);
						// Index 32 holds the relative correction in hundredths.
						SetMaskValue(65535L, value, 32);
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 655,35)";
				string caption = "Only number (0 -> 655,35)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// The focus-loss commit repeats the Return path, with rollback to valueminreltempcorr.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 655.35))
				{
					string text = "Only number (0 -> 655,35)";
					string caption = "Only number (0 -> 655,35)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
				else
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * 100.0);
					// Same mask and index as the Return path.
					SetMaskValue(65535L, value, 32);
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 655,35)";
				string caption = "Only number (0 -> 655,35)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Saves the minimum user temperature text into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
		}

		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts -200.0 < x <= 199.99, like the setpoint boxes.
					if (!(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
						// Index 34 holds the minimum user temperature in hundredths, for example
						// -10.5 becomes -1050.
						SetMaskValue(65535L, value, 34);
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// The focus-loss commit writes index 34 again under the same rules.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 34);
					lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Bit 256 of index 25 follows the DI1 regulation choice: it is set for enable and cleared
		/// for disable. Any other text writes nothing.
		/// </summary>
		private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
		{
			// While allowwrite is false, the selection change only updates the UI and nothing is
			// written.
			if (allowwrite)
			{
				if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
				{
					SetMaskValue(256L, 256L, 25);
				}
				if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
				{
					SetMaskValue(256L, 0L, 25);
				}
			}
		}

		/// <summary>
		/// Bit 512 of index 25 holds the DI2 regulation choice, with the same set-for-enable sense
		/// as DI1.
		/// </summary>
		private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
				{
					SetMaskValue(512L, 512L, 25);
				}
				if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
				{
					SetMaskValue(512L, 0L, 25);
				}
			}
		}

		/// <summary>
		/// Bit 1024 of index 25 is cleared for normally closed and set for normally open. A set bit
		/// therefore means open here, while in the regulation bits it means enabled.
		/// </summary>
		private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
				{
					SetMaskValue(1024L, 0L, 25);
				}
				if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
				{
					SetMaskValue(1024L, 1024L, 25);
				}
			}
		}

		/// <summary>
		/// Bit 2048 of index 25 holds the DI2 normal state, with the same sense as DI1.
		/// </summary>
		private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
				{
					SetMaskValue(2048L, 0L, 25);
				}
				if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
				{
					SetMaskValue(2048L, 2048L, 25);
				}
			}
		}

		/// <summary>
		/// Bit 1 of index 9 toggles the fan override. Turning it on also sets the stage box text to
		/// Stage 1, while turning it off clears only the flag and leaves the stage field as it was.
		/// </summary>
		private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Outputs_ManualOverFan.Checked)
				{
					SetMaskValue(1L, 1L, 9);
					Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
				}
				else
				{
					SetMaskValue(1L, 0L, 9);
				}
			}
		}

		/// <summary>
		/// Bit 2 of index 9 toggles the heat override. Turning it on also forces the heat value box
		/// to 100 and writes that value, as if the user had committed it. Turning it off clears
		/// only the flag and keeps the stored value.
		/// </summary>
		private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Outputs_ManualOverHeat.Checked)
				{
					SetMaskValue(2L, 2L, 9);
					Cb_Outputs_ManualOverHeat_Value.Text = "100";
					Monitor.Enter(this);
					// "100" parses to 100, which fits the ushort and the 255 mask unchanged.
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(255L, value, 10);
					// Records 100 in the shared lastvalue as the fallback for the heat value box.
					lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(2L, 0L, 9);
				}
			}
		}

		/// <summary>
		/// Bit 4 of index 9 toggles the cool override. Turning it on forces the cool value to 100
		/// in the high byte of index 10, and turning it off clears only the flag.
		/// </summary>
		private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Outputs_ManualOverCool.Checked)
				{
					SetMaskValue(4L, 4L, 9);
					Cb_Outputs_ManualOverCool_Value.Text = "100";
					Monitor.Enter(this);
					// Shifts into the high byte: 100 << 8 = 25600, which mask 65280 (0xFF00)
					// places above the heat value held in the low byte of index 10.
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
					SetMaskValue(65280L, value, 10);
					lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(4L, 0L, 9);
				}
			}
		}

		/// <summary>
		/// The fan stage sits in the high byte of index 9 (mask 65280), above the override flag
		/// bits. Off is 0, Stage 1 is 256 (1 &lt;&lt; 8), Stage 2 is 512 and Stage 3 is 768; any
		/// other text writes nothing.
		/// </summary>
		private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Outputs_ManualOverFan_Stage.Text == "Off")
				{
					SetMaskValue(65280L, 0L, 9);
				}
				if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 1")
				{
					SetMaskValue(65280L, 256L, 9);
				}
				if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 2")
				{
					SetMaskValue(65280L, 512L, 9);
				}
				if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 3")
				{
					SetMaskValue(65280L, 768L, 9);
				}
			}
		}

		/// <summary>
		/// Saves the heat value text into the shared lastvalue for rollback.
		/// </summary>
		private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
		}

		private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts -0.1 < x <= 100. A value of 150 fails both comparisons and -1
					// satisfies both, so both are rejected. A value such as -0.05 passes and
					// rounds to 0, so the byte written stays within 0..100.
					if (!(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
					{
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						// Rounds to a whole percent with ties to even, so 37.5 becomes 38 and 36.5
						// becomes 36. Within the accepted range the ushort cast loses no bits.
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
						// Mask 255 keeps the heat value in the low byte of index 10, leaving the
						// cool value in the high byte untouched.
						SetMaskValue(255L, value, 10);
						lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// The focus-loss commit for the heat value repeats the Return path and writes the low byte
		/// again.
		/// </summary>
		private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
				{
					string text = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
				}
				else
				{
					Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(255L, value, 10);
					lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
					Monitor.Exit(this);
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the cool value text into the shared lastvalue for rollback.
		/// </summary>
		private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
		}

		private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same accepted range as the heat value: -0.1 < x <= 100.
					if (!(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
					{
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
					}
					else
					{
						Monitor.Enter(this);
						// Shifts the rounded percent into the high byte, so 42 becomes 42 << 8 =
						// 10752. At the upper end, 100 gives 25600, which still fits the ushort.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
						// Mask 65280 confines the write to the high byte of index 10, so the heat
						// value in the low byte is kept.
						SetMaskValue(65280L, value, 10);
						lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
						Monitor.Exit(this);
					}
				}
			}
			catch (Exception ex)
			{
				// Parse or write failures restore the saved text, as in the heat value box.
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
			}
		}
	}
}
