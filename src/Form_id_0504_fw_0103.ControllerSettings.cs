/*
 * Turns operator edits in the controller-settings controls into masked writes through
 * SetMaskValue. Each numeric text box has three handlers that work together. Enter copies the box
 * text into the shared lastvalue field. KeyDown on Return and Leave on focus loss parse the text,
 * check its range, scale it to an integer and pass it to SetMaskValue with a mask and an index. A
 * rejected or unparsable entry shows a message box and puts lastvalue back into the box. Several
 * settings share one index and split it by byte: mask 0xFF takes the low byte, and mask 0xFF00
 * takes a value shifted left by eight.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
	public partial class Form_id_0504_fw_0103 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Maps the three combo item texts to the codes 0, 1 and 2. The code goes into the low byte
		/// of index 42, selected by mask 0xFF.
		/// </summary>
		private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(Object sender, System.EventArgs e)
		{
			// Nothing is written unless allowwrite is true, so a selection change made while the
			// flag is clear leaves index 42 alone.
			if (allowwrite)
			{
				// The match is on the exact displayed text, so item text that equals none of the
				// three strings writes nothing. The three checks are separate ifs, and at most one
				// of them can match a given text.
				if (Cb_ControllerSettings_QuickEditMode.Text == "None")
				{
					SetMaskValue(0xFFL, 0L, 42);
				}
				if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
				{
					SetMaskValue(0xFFL, 1L, 42);
				}
				if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
				{
					SetMaskValue(0xFFL, 2L, 42);
				}
			}
		}

		/// <summary>
		/// Saves the text as it was before editing. lastvalue is one field shared by every text box
		/// on the form, so a later restore puts back this box's text only if this box's Enter ran
		/// most recently.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_Enter(System.Object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ShowTime.Text;
		}

		/// <summary>
		/// Only the Return key does anything; every other key passes through untouched. Any
		/// exception thrown while parsing or writing lands in the catch, which shows the range
		/// message and restores lastvalue.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// Scales to tenths before writing. For example, 2.5 becomes 25, and the
						// upper limit 25.5 becomes 255, which is the largest value the low byte
						// behind mask 0xFF can hold. Convert.ToInt64 rounds to the nearest integer
						// rather than truncating.
						var value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0);
						// The low byte of index 41 holds this value. The high byte of the same
						// index belongs to EditReturnTime, and mask 0xFF keeps the two settings in
						// separate bits.
						SetMaskValue(0xFFL, value, 41);
						// lastvalue is updated only after the write, so a later bad entry in this
						// box restores the value that was last accepted.
						lastvalue = Tb_ControllerSettings_ShowTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25.5)";
						string caption = "Show time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						// Puts the pre-edit text back so the box never keeps a value that was not
						// written.
						Tb_ControllerSettings_ShowTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25.5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the KeyDown validation and write, but without a key check. Pressing Return and
		/// then leaving the box therefore writes the same value twice.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					var value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0);
					SetMaskValue(0xFFL, value, 41);
					lastvalue = Tb_ControllerSettings_ShowTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25.5)";
					string caption = "Show time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_ShowTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25.5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the current long-push text into the shared lastvalue before the user edits it.
		/// </summary>
		private void Tb_ControllerSettings_LongPushTime_Enter(Object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_LongPushTime.Text;
		}

		/// <summary>
		/// Handles Return only. It writes the tenths-scaled value into the low byte of index 43,
		/// for example 0.8 becomes 8.
		/// </summary>
		private void Tb_ControllerSettings_LongPushTime_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// Scaling by ten turns 25.5 into 255, so the whole accepted range fits the
						// low byte that mask 0xFF selects.
						var value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0);
						// Index 43 is shared. Its low byte is set here, and its high byte by
						// SuperLongPushTime through mask 0xFF00.
						SetMaskValue(0xFFL, value, 43);
						lastvalue = Tb_ControllerSettings_LongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_LongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Validates and writes on focus loss with the same range and scaling as the Return path.
		/// </summary>
		private void Tb_ControllerSettings_LongPushTime_Leave(Object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					var value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0);
					SetMaskValue(0xFFL, value, 43);
					lastvalue = Tb_ControllerSettings_LongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25,5)";
					string caption = "Long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_LongPushTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the current super-long-push text into the shared lastvalue.
		/// </summary>
		private void Tb_ControllerSettings_SuperLongPushTime_Enter(Object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
		}

		private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// Scales to tenths and then shifts into the high byte. For example, 1.2
						// becomes 12, and 12 << 8 gives 3072 (0x0C00). The maximum 25.5 becomes
						// 255 << 8, which is 65280 and still fits the UInt16 cast.
						var value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
						// Mask 0xFF00 covers exactly the bits that the shifted value occupies,
						// which leaves the long-push low byte of index 43 as it was.
						SetMaskValue(0xFF00L, value, 43);
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Super long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same high-byte write as the Return path, triggered when focus leaves the box.
		/// </summary>
		private void Tb_ControllerSettings_SuperLongPushTime_Leave(Object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					var value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
					SetMaskValue(0xFF00L, value, 43);
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25,5)";
					string caption = "Super long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the P band text into the shared lastvalue.
		/// </summary>
		private void Tb_ControllerSettings_PBand_Enter(Object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_PBand.Text;
		}

		private void Tb_ControllerSettings_PBand_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Replacing commas with dots and parsing with the invariant culture makes
					// "12,5" and "12.5" both read as 12.5 whatever the system culture is. The
					// accepted range is 0 to 6553.5.
					if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0d)
					{
						Monitor.Enter(this);
						// Scales to tenths with no byte cast, because this setting uses a full
						// 16-bit mask. For example, 123.4 becomes 1234, and 6553.5 becomes 65535,
						// which fills mask 0xFFFF at index 26.
						var value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10.0);
						SetMaskValue(0xFFFFL, value, 26);
						lastvalue = Tb_ControllerSettings_PBand.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 6553,5)";
						string caption = "P band";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_PBand.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 65535)";
				string caption = "P band";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}

		/// <summary>
		/// Validates and writes on focus loss with the same culture-independent parsing and tenths
		/// scaling.
		/// </summary>
		private void Tb_ControllerSettings_PBand_Leave(Object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0d)
				{
					Monitor.Enter(this);
					var value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10.0);
					SetMaskValue(0xFFFFL, value, 26);
					lastvalue = Tb_ControllerSettings_PBand.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 6553,5)";
					string caption = "P band";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_PBand.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 65535)";
				string caption = "P band";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Enter(Object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Iconst.Text;
		}

		private void Tb_ControllerSettings_Iconst_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0 to 65535 and parses with the current system culture.
					if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535d & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0d)
					{
						Monitor.Enter(this);
						// No scaling is applied; the value is stored as a whole number.
						// Convert.ToInt64 rounds a fractional entry, so 12.6 is written as 13.
						var value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
						// The whole 16 bits of index 27 come from this one setting.
						SetMaskValue(0xFFFFL, value, 27);
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 65535)";
						string caption = "I const";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 65535)";
				string caption = "I const";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		/// <summary>
		/// Writes the same whole-number value to index 27 when focus leaves the box.
		/// </summary>
		private void Tb_ControllerSettings_Iconst_Leave(Object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535d & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0d)
				{
					Monitor.Enter(this);
					var value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
					SetMaskValue(0xFFFFL, value, 27);
					lastvalue = Tb_ControllerSettings_Iconst.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 65535)";
					string caption = "I const";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_Iconst.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 65535)";
				string caption = "I const";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the time schedule step text into the shared lastvalue.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Enter(Object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}

		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0 to 255. The number is parsed as a double, so a fractional entry is
					// rounded before it is shifted.
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0d)
					{
						Monitor.Enter(this);
						// The whole number is shifted into the high byte. For example, 5 becomes
						// 1280 (0x0500).
						var value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						// Index 38 is shared. Its high byte is set here, and its low byte by
						// TemperatureStep through mask 0xFF.
						SetMaskValue(0xFF00L, value, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Time sched. step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Time sched. step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Writes the high byte of index 38 when focus leaves the box.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Leave(Object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255d & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0d)
				{
					Monitor.Enter(this);
					var value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					SetMaskValue(0xFF00L, value, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 255)";
					string caption = "Time sched. step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Time sched. step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the edit return time text into the shared lastvalue.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Enter(Object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}

		private void Tb_ControllerSettings_EditReturnTime_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255d ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0d)
					{
						Monitor.Enter(this);
						// The value goes into the high byte of index 41. For example, 30 becomes
						// 7680 (0x1E00). The low byte of index 41 holds the show time.
						var value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						SetMaskValue(0xFF00L, value, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Edit return time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Edit return time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check and high-byte write for index 41 on focus loss.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Leave(Object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255d ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0d)
				{
					Monitor.Enter(this);
					var value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					SetMaskValue(0xFF00L, value, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 255)";
					string caption = "Edit return time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Edit return time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the temperature step text into the shared lastvalue.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Enter(Object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}

		private void Tb_ControllerSettings_TemperatureStep_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0 to 2.55. Commas and dots are both read as the decimal point under
					// the invariant culture.
					if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0.0)
					{
						Monitor.Enter(this);
						// Scales to hundredths so the range fits one byte. For example, 0.25
						// becomes 25, which is written into the low byte of index 38.
						var value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100.0);
						SetMaskValue(0xFFL, value, 38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Writes the same hundredths value to the low byte of index 38 on focus loss.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(Object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0.0)
				{
					Monitor.Enter(this);
					var value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100.0);
					SetMaskValue(0xFFL, value, 38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the sensor correction text into the shared lastvalue.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Enter(Object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}

		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200.0)
					{
						Monitor.Enter(this);
						// Scales to hundredths for the 16-bit mask at index 36. For example, 1.5
						// becomes 150, and a negative entry such as -1.5 reaches SetMaskValue as
						// -150.
						var value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100.0);
						SetMaskValue(0xFFFFL, value, 36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
		}
	}
}
