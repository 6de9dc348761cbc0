/*
 * Validates setpoint and correction values typed into the temperature tab and writes each one to
 * its own module register through SetMaskValue. Each field has three handlers. Enter stores the
 * current text as a restore value. KeyDown on Return and Leave then parse the text, check a fixed
 * range, scale it to hundredths, write it with a full 16-bit mask and store the text as the new
 * restore value. Text that is out of range or cannot be parsed shows a message box and puts the
 * restore value back. Seven fields share lastvalue, while the two relative correction limits keep
 * valueminreltempcorr and valuemaxreltempcorr, which temperature() also fills when it reads the
 * values back.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_F04B_fw_0134 : Form
	{
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			// Remembers the text on entry so that a rejected or unparsable entry can be put back.
			// This buffer is shared with the other setpoint fields, which is safe only because a
			// single box has focus at a time.
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Commits the entry when Return is pressed. Other keys fall through without any check, and
		/// the same commit also runs on Leave.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			// One catch handles every exception in the try, whether it comes from parsing, scaling
			// or the write. So an exception thrown during SetMaskValue ends the same way as bad
			// input: the range message is shown and lastvalue is restored.
			try
			{
				// Only Return commits here. Typing is not validated until Return is pressed or
				// focus leaves the box.
				if (e.KeyCode == Keys.Return)
				{
					// The XOR of the two comparisons is true only when the value is above -200 and
					// at most 199.99, so it works as a single range check. Text that does not
					// parse throws and ends in the catch below.
					if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
					{
						// The lock on the form serializes the shared ushortvalue field and the
						// write with any other code that locks this form.
						Monitor.Enter(this);
						// The setpoint goes to the device in hundredths of a degree: 21.5 becomes
						// 2150. Convert.ToInt16 rounds a fractional product to the nearest whole
						// number instead of truncating it.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
						// Writes the scaled value to item 14 with the full 16-bit mask. Each
						// setpoint field uses its own index, from 14 to 19, then 32, 33 and 34.
						SetMaskValue(65535L, ushortvalue, 14);
						// The restore value is updated only after the write call returns, so a
						// failed write leaves the previous accepted text in place.
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						// This branch is reached for parsable numbers outside the window. For 250,
						// 250 <= 199.99 is false and 250 <= -200 is false, so the XOR is false.
						// For -200 itself both comparisons are true, so the XOR is false again.
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						// MessageBox.Show blocks until OK is pressed, so the text below is
						// restored only after the user closes the box.
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						// Puts back the last accepted text so that the box never keeps a value
						// that was not written.
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the Return handling when focus leaves, so a value is validated and written even
		/// if Return was never pressed. After a commit by Return, leaving the box writes the same
		/// value a second time.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
			// Leave has no key filter and runs on every focus loss. If Return was rejected
			// earlier, the box already holds lastvalue again, so leaving writes that earlier
			// accepted value once more.
			try
			{
				// Text that parses to NaN fails both comparisons. The XOR is then false, and the
				// value is rejected like an out-of-range number.
				if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
				{
					// Monitor locks are reentrant, so this thread does not block if it already
					// holds the form's lock.
					Monitor.Enter(this);
					// A negative setpoint is reinterpreted as an unsigned word: -20.00 gives
					// -2000, which is stored as 63536. The (short) cast in temperature() turns it
					// back into -2000, which shows as -20.00.
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
					// SetMaskValue reads register 14 again before it writes. If that read reports
					// the Communication quality bit, it shows Set error! and returns without
					// writing and without throwing, so the lines after this call still run.
					SetMaskValue(65535L, ushortvalue, 14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					// The restore value is the last text accepted by any field that shares
					// lastvalue. Enter on this box sets it, so in normal focus flow it holds this
					// box's own text.
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Every setpoint box assigns lastvalue on Enter. Code that commits one box's value must
		/// therefore run while that box still has focus, before another box's Enter overwrites the
		/// buffer.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}

		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// This is the same window as the day heating field, -200 < value <= 199.99.
					// For example, 199.99 is accepted and 199.991 is rejected.
					if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// The multiplication can carry binary error: 0.29 * 100 gives
						// 28.999999999999996. Convert.ToInt16 rounds this to 29, where a plain
						// cast would give 28.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
						// Night heating setpoint, item 15.
						SetMaskValue(65535L, ushortvalue, 15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// This is the Leave counterpart for register 15. It repeats the check, scaling and write
		/// of the Return path, so a value typed here and left by Tab or a mouse click is still
		/// written.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
					// Register 15 is read back by temperature() at index 4 of the block that
					// starts at 11, so the write and the display use the same word.
					SetMaskValue(65535L, ushortvalue, 15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// This is the third heating setpoint, register 16, shown by temperature() from index 5 of
		/// the block at 11.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// The same encoding as the other setpoints applies: -5.25 becomes -525 and
						// is stored as 65011 in the unsigned word.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
						// Setback heating setpoint, item 16.
						SetMaskValue(65535L, ushortvalue, 16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus loss commits register 16 with the same rules as Return. A rejected value restores
		/// the shared lastvalue, not a value specific to this field.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
					SetMaskValue(65535L, ushortvalue, 16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// The cooling setpoints use the same fixed window and scaling as the heating ones. Each
		/// field is checked only against its own range, not against any other setpoint.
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
					if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// Day cooling goes to register 17, which temperature() reads at index 6 of
						// the block at 11.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
						// Day cooling setpoint, item 17.
						SetMaskValue(65535L, ushortvalue, 17);
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave for register 17 follows the same steps as the Return path above.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
					SetMaskValue(65535L, ushortvalue, 17);
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Night cooling uses register 18, read back at index 7 of the block at 11.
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
					if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// With the full mask, SetMaskValue clears the low 16 bits of the word it
						// just read and ORs in the new value. No bit of the old setpoint survives,
						// for example 2150 replaced by 1800 leaves exactly 1800.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
						// Night cooling setpoint, item 18.
						SetMaskValue(65535L, ushortvalue, 18);
						lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leaving the night cooling box commits register 18. After a Return commit, this writes
		/// the same value a second time.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
					SetMaskValue(65535L, ushortvalue, 18);
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Setback cooling is register 19, the last word of the block 11..19 that temperature()
		/// reads; it appears there at index 8.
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
					if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// The scaled value goes to register 19. A setback of -10 becomes -1000,
						// which is stored as 64536.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
						// Setback cooling setpoint, item 19.
						SetMaskValue(65535L, ushortvalue, 19);
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave for register 19 applies the same window, scaling and restore as the Return path.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
					SetMaskValue(65535L, ushortvalue, 19);
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}

		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			// The correction limits keep their own restore buffers instead of the shared one, so
			// each holds that field's last accepted text.
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}

		/// <summary>
		/// The minimum correction limit accepts only zero or negative numbers and restores from its
		/// own buffer, valueminreltempcorr, not from lastvalue.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR makes this a range test: it holds only for -200 < value <= 0, so a
					// positive correction is rejected and 0 is accepted.
					if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
					{
						// Negating the product keeps it non-negative across the accepted range: 0
						// gives 0 and -199.99 gives 19999. Convert.ToUInt16 therefore does not
						// overflow for any value that passes the check.
						Monitor.Enter(this);
						// The device takes this limit as a positive magnitude in hundredths, so
						// the sign is flipped while scaling: -1.5 becomes 150.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
						// Minimum relative correction, item 32.
						SetMaskValue(65535L, ushortvalue, 32);
						// The raw typed text is kept, not reformatted. A later restore shows -1.5
						// as typed rather than the -1.50 that temperature() would display.
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						// This branch is reached for positive numbers and for -200 or below. For
						// 0.5, 0.5 <= 0 is false and 0.5 <= -200 is false, so the XOR is false.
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
				string message = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Leave for register 32 applies the same sign flip, so typing -2 and tabbing away writes
		/// 200.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
				{
					Monitor.Enter(this);
					// temperature() divides by -100 when it reads register 32, so 200 written here
					// shows as -2.00 after the next read.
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
				string message = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// The maximum correction limit keeps its own buffer, valuemaxreltempcorr. temperature()
		/// also sets this buffer from the value read from register 33.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
		{
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
		}

		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR holds for -0.01 < value <= 199.99, which in practice means 0 up to
					// 199.99 in hundredths.
					if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01)
					{
						// Here the write sits inside try/finally, so the lock is released even
						// when the conversion or the write throws. The exception then reaches the
						// outer catch, which shows the message and restores the text.
						Monitor.Enter(this);
						try
						{
						// A positive limit is sent unchanged in hundredths: 2.5 becomes 250.
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
						// Maximum relative correction, item 33.
						SetMaskValue(65535L, ushortvalue, 33);
						// The buffer changes only after SetMaskValue returns. If an exception is
						// thrown, the finally still runs and the text is restored from the
						// previous buffer value.
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						// Rejected values here include 200 and anything at or below -0.01. For
						// -0.01, both comparisons are true, so the XOR is false.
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
				string message = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Leave for register 33 uses the same window, -0.01 &lt; value &lt;= 199.99, as the Return
		/// path.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -0.01)
				{
					Monitor.Enter(this);
					try
					{
					// Small negative values that pass the check can still round below zero. For
					// example, -0.009 gives -0.9, which rounds to -1, and Convert.ToUInt16 throws
					// OverflowException, so the outer catch restores the text.
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
					SetMaskValue(65535L, ushortvalue, 33);
					valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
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
				string message = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// The minimum user temperature shares lastvalue with the setpoints. It is restored from
		/// whatever this box held on Enter.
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
					// Same range check and scaling as the setpoints. The minimum user temperature
					// is written to item 34.
					if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// Accepted input scales to no more than 19999 and no less than -20000,
						// which lies inside the short range of -32768 to 32767, so Convert.ToInt16
						// does not overflow here.
						ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
						// Item 34 holds the minimum user temperature in hundredths: 16 becomes
						// 1600.
						SetMaskValue(65535L, ushortvalue, 34);
						// The accepted text becomes the restore value only after the write to
						// register 34.
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						// This restores the shared buffer, which Enter on this box last filled.
						Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				// Text that cannot be parsed ends here with the same message and restore as an
				// out-of-range value.
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
			}
		}
	}
}
