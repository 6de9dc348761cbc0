/*
 * Validates temperature limits and a manual overheat level typed into text boxes, scales them into
 * 16-bit words and passes them to SetMaskValue with a target number. It also reloads the controls
 * of a tab page from the driver when the selected tab changes. The numeric boxes share a pattern:
 * Enter keeps the current text, Return or Leave parses and range-checks the entry, and a rejected
 * or unparsable entry shows a message box and puts the kept text back. Writes run under
 * Monitor.Enter(this) because they pass through the shared ushortvalue field. The allowwrite flag
 * is cleared while a page loads, so the change handlers guarded by it do not send the loaded
 * values back out.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class Form_id_0337_fw_0208 : Form
	{
		/// <summary>
		/// Confirms the minimum relative correction on Return. The text is parsed with the current
		/// culture, so the decimal separator must match that culture. Empty or non-numeric text
		/// throws and ends in the catch block, which restores valueminreltempcorr, the last
		/// accepted text.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true only for values at most 0 but above -200. For example, -5
					// gives true ^ false and passes, -250 gives true ^ true and 3 gives false ^
					// false, so both of those are rejected.
					if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
					{
						// The lock spans conversion to write, so another handler using ushortvalue
						// under the same lock cannot change it in between.
						Monitor.Enter(this);
						// Multiplying by -100 turns the non-positive entry into a non-negative
						// count of hundredths, so -5.25 becomes 525. Convert.ToUInt16 rounds to
						// nearest with ties to even, and the accepted range keeps the result
						// between 0 and 20000.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
						// The full mask 65535 passes all 16 bits of the word. The number 32
						// selects the register, as 33, 34, 35, 30 and 31 do for the other limits.
						SetMaskValue(65535L, ushortvalue, 32);
						// Updated only after the write, so a later rejection restores the value
						// that was actually sent.
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						// A numeric but out-of-range entry lands here, and the box is reset rather
						// than left showing the rejected text.
						string text = "Only number (-199,99 -> 0)";
						string caption = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				// Reached when parsing fails, for example on empty text or letters. Recovery is
				// the same as for an out-of-range number.
				string text = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}
		/// <summary>
		/// Runs the same check and write when focus moves away. A value confirmed with Return is
		/// therefore written a second time on leaving, and an invalid entry cannot stay in the box.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
					SetMaskValue(65535L, ushortvalue, 32);
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> 0)";
					string caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}
		/// <summary>
		/// Remembers the text on entry so a rejected edit can be reverted to it. Each accepted
		/// write also replaces it.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
		}
		/// <summary>
		/// Same flow as the minimum correction, but for non-negative values and without the sign
		/// flip.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts values from 0 up to and including 199.99. Negative values
					// are rejected. For example, 5.25 is written as 525 to register 33.
					if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
					{
						Monitor.Enter(this);
						// Convert.ToUInt16 rounds the hundredths with ties to even, so 12.345
						// gives 1234.5 and then 1234. The accepted range keeps the product within
						// 0 to 19999.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
						SetMaskValue(65535L, ushortvalue, 33);
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 199,99)";
						string caption = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}
		/// <summary>
		/// Repeats the Return validation, so leaving the box also commits or reverts the entry.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
				{
					Monitor.Enter(this);
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
					SetMaskValue(65535L, ushortvalue, 33);
					valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 199,99)";
					string caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}
		/// <summary>
		/// lastvalue is one field shared by this box and the other user, external, tracing and
		/// overheat boxes. It holds the right text only while this box has focus, which is why
		/// Enter refreshes it.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
		}
		/// <summary>
		/// Writes the minimum user setting to register 34 under the same scaling and restore rules
		/// as the maximum.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts values above -200 up to and including 199.99. The value is
					// scaled by 100 into register 34. A negative product is stored in two's
					// complement.
					if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// Convert.ToInt16 rounds to nearest with ties to even, so -12.345 gives
						// -1234.5 and then -1234, which the unchecked cast stores as 64302. The
						// accepted range keeps every product inside the Int16 range.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0));
						SetMaskValue(65535L, ushortvalue, 34);
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Same validation and write as on Return, performed when focus leaves.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0));
					SetMaskValue(65535L, ushortvalue, 34);
					lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Captures the text for reverting this box; lastvalue is shared with the neighbouring
		/// boxes.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
		}
		/// <summary>
		/// Identical to the minimum user setting apart from the target, register 35.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts values above -200 up to 199.99. For example, 150 passes, while -200
					// and 200 are both rejected.
					if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0));
						SetMaskValue(65535L, ushortvalue, 35);
						lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave-time duplicate of the Return handler for register 35.
		/// </summary>
		private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0));
					SetMaskValue(65535L, ushortvalue, 35);
					lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the text that a rejected edit is restored to.
		/// </summary>
		private void Tb_Temperature_MaxExternalTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MaxExternalTemp.Text;
		}
		private void Tb_Temperature_MaxExternalTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The upper bound here is 199.0, so 199.5 gives false ^ false and is rejected.
					// Values above -200 up to 199 pass.
					if (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199.0 ^ Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100.0));
						// Scaled by 100 and stored as a two's-complement word, so -3.5 becomes
						// -350 and is written as 65186 to register 30.
						SetMaskValue(65535L, ushortvalue, 30);
						lastvalue = Tb_Temperature_MaxExternalTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MaxExternalTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MaxExternalTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Repeats the Return validation when focus leaves, again with the 199.0 upper bound.
		/// </summary>
		private void Tb_Temperature_MaxExternalTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199.0 ^ Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100.0));
					SetMaskValue(65535L, ushortvalue, 30);
					lastvalue = Tb_Temperature_MaxExternalTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MaxExternalTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MaxExternalTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Stores the text that a rejected entry is reverted to.
		/// </summary>
		private void Tb_Temperature_MaxTracingExternalTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
		}
		/// <summary>
		/// Same handling as the maximum external temperature, but written to register 31.
		/// </summary>
		private void Tb_Temperature_MaxTracingExternalTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199.0 ^ Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// For example, 45 becomes 4500 and is stored as is; only negative products
						// change under the unchecked cast.
						ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100.0));
						SetMaskValue(65535L, ushortvalue, 31);
						lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave-time copy of the Return path for register 31.
		/// </summary>
		private void Tb_Temperature_MaxTracingExternalTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199.0 ^ Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100.0));
					SetMaskValue(65535L, ushortvalue, 31);
					lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
			}
		}
		/// <summary>
		/// Reloads the controls of the newly selected page. The checks are independent ifs on
		/// distinct indexes, so exactly one matches for indexes 0 to 8 and none matches any other.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Page 3 loads without clearing allowwrite, unlike the other pages.
			if (tabControl1.SelectedIndex == 3)
			{
				temperature();
			}
			if (tabControl1.SelectedIndex == 5)
			{
				// Clearing allowwrite first stops the guarded SelectedIndexChanged and
				// CheckedChanged handlers from passing the displayed values back through
				// SetMaskValue. It is set again once loading returns.
				allowwrite = false;
				outputs();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 0)
			{
				allowwrite = false;
				presencemode();
				allowedmodes();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 2)
			{
				allowwrite = false;
				readnastaveni();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 6)
			{
				allowwrite = false;
				serialport();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 4)
			{
				allowwrite = false;
				inputss();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 1)
			{
				allowwrite = false;
				allowedoperationsmodes();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 7)
			{
				allowwrite = false;
				readBacklight();
				allowwrite = true;
			}
			if (tabControl1.SelectedIndex == 8)
			{
				allowwrite = false;
				RHsett();
				allowwrite = true;
			}
		}
		/// <summary>
		/// Fills the backlight page from four words. Word 142 holds on/off flags, and words 143 to
		/// 145 each hold two byte-sized values.
		/// </summary>
		private void readBacklight()
		{
			// Each word is read in the same three steps: register the variable for the number,
			// have the driver update the status item, then read mStatus.
			CreateAndRegisterVariables(142);
			mDriver.UpdateItem(mStatusItem);
			long @int = this.mStatus.GetInt64((ValueSelection)0, out this.attributes, (ValueTransformation)2);
			// Bit 0 drives the mode, bit 1 the LCD, bit 2 the knob and bit 3 the afterglow. A set
			// bit selects item 1 and a clear bit item 0, so a value of 5 gives 1, 0, 1, 0.
			if ((@int & 1L) > 0L)
			{
				Cb_Backlight_Mode.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Mode.SelectedIndex = 0;
			}
			if ((@int & 2L) > 0L)
			{
				Cb_Backlight_LCD.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_LCD.SelectedIndex = 0;
			}
			if ((@int & 4L) > 0L)
			{
				Cb_Backlight_Knob.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Knob.SelectedIndex = 0;
			}
			if ((@int & 8L) > 0L)
			{
				Cb_Backlight_Afterglow.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Afterglow.SelectedIndex = 0;
			}
			CreateAndRegisterVariables(143);
			mDriver.UpdateItem(mStatusItem);
			@int = this.mStatus.GetInt64((ValueSelection)0, out this.attributes, (ValueTransformation)2);
			// The low byte goes to the box named High and the high byte, taken with mask 65280 and
			// a shift of 8, to the box named Low. For example, 0x1E64 shows 100 and 30.
			double lcdIntensityHigh = Convert.ToDouble(@int & 255L);
			Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", lcdIntensityHigh);
			double lcdIntensityLow = Convert.ToDouble((@int & 65280L) >> 8);
			Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", lcdIntensityLow);
			CreateAndRegisterVariables(144);
			mDriver.UpdateItem(mStatusItem);
			@int = this.mStatus.GetInt64((ValueSelection)0, out this.attributes, (ValueTransformation)2);
			double knobIntensityHigh = Convert.ToDouble(@int & 255L);
			Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", knobIntensityHigh);
			double knobIntensityLow = Convert.ToDouble((@int & 65280L) >> 8);
			Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", knobIntensityLow);
			CreateAndRegisterVariables(145);
			mDriver.UpdateItem(mStatusItem);
			@int = this.mStatus.GetInt64((ValueSelection)0, out this.attributes, (ValueTransformation)2);
			// Word 145 splits the same way: the low byte is the LCD afterglow and the high byte is
			// the knob afterglow.
			double lcdAfterglow = Convert.ToDouble(@int & 255L);
			Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", lcdAfterglow);
			double knobAfterglow = Convert.ToDouble((@int & 65280L) >> 8);
			Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", knobAfterglow);
			// Sets allowwrite itself, although the tab handler also sets it after this returns.
			allowwrite = true;
		}
		/// <summary>
		/// Shows the value in word 141 as a signed number of hundredths with two decimals.
		/// </summary>
		private void RHsett()
		{
			CreateAndRegisterVariables100(141, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes runtimeValueAttributes;
			// The cast to short reads the low 16 bits as signed, so a raw 65286 becomes -250
			// before the division.
			int num = (short)this.m100Variables[0].GetInt64((ValueSelection)0, out runtimeValueAttributes, (ValueTransformation)2);
			// Dividing by 100 and formatting with F2 turns -250 into -2.50, using the current
			// culture's decimal separator.
			double correction = Convert.ToDouble(num) / 100.0;
			TbRHCorr.Text = string.Format("{0:F2}", correction);
		}
		/// <summary>
		/// Sets or clears only bit 5 (mask 32) of register 40 to match the check box. It writes
		/// nothing while a page load has allowwrite cleared.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
				{
					SetMaskValue(32L, 32L, 40);
				}
				else
				{
					SetMaskValue(32L, 0L, 40);
				}
			}
		}
		/// <summary>
		/// Maps the chosen text onto bit 8 (mask 256) of register 25. Any text other than the two
		/// exact strings leaves the bit as it is.
		/// </summary>
		private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
		{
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
		/// Bit 10 (mask 1024) of register 25 is cleared for normally closed and set for normally
		/// open. Any other text writes nothing.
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
		/// Checking the box sets bit 1 (mask 2) of register 9 and also forces the level in register
		/// 10 to 100. Unchecking clears only the bit and leaves the level unchanged.
		/// </summary>
		private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Outputs_ManualOverHeat.Checked)
				{
					SetMaskValue(2L, 2L, 9);
					// The text is set first so that the box and lastvalue agree with the 100 that
					// is written.
					Tb_Outputs_ManualOverHeat_Value.Text = "100";
					Monitor.Enter(this);
					// Mask 255 passes only the low byte, which is enough for 0 to 100.
					ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(255L, num, 10);
					lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(2L, 0L, 9);
				}
			}
		}
		/// <summary>
		/// Saves the text used to restore a rejected level.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
		}
		/// <summary>
		/// Confirms the manual overheat level on Return, and the level is written as a whole
		/// number.
		/// </summary>
		private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts values above -0.1 up to 100. For example, -0.05 passes, while -0.1
					// and 100.5 are rejected.
					if (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
					{
						Monitor.Enter(this);
						// Convert.ToInt64 rounds to nearest with ties to even, so 42.5 gives 42,
						// 42.6 gives 43 and -0.05 gives 0.
						ushort num = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
						SetMaskValue(255L, num, 10);
						lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
			}
		}
	}
}
