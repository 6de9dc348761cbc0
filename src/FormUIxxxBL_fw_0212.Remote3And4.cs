/*
 * Validates numbers typed into the step, minimum, maximum, value and decimal-place text boxes of
 * two remote channels, then writes them as integers through SetValue or SetMaskValue. Each box
 * follows the same cycle. Its Enter handler stores the current text in the shared lastvalue field.
 * Its KeyDown handler (on Return only) and its Leave handler then parse, range-check and write the
 * value while holding the form's monitor. Decimal amounts are multiplied by 100 and rounded, step
 * values are placed in one byte of a 16-bit word, and a channel's two decimal-place boxes are
 * packed into one word. On rejection a message box appears; the step, value and decimal-place
 * handlers then put back the saved text, while the minimum and maximum handlers leave the text as
 * typed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0212 : Form
	{
		private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				long num = 0L;
				if (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0)
				{
					// The monitor is taken on the form itself, so this write is serialized with
					// any other code that locks the same form.
					Monitor.Enter(this);
					// Scales to hundredths and shifts the result into the upper byte, the bits
					// that mask 65280 (0xFF00) covers. Example: 1.5 gives 150, and 150 << 8 =
					// 38400. 2.55 * 100 lands just under 255 in floating point, but
					// Convert.ToInt64 rounds to nearest, so the result is still 255 rather than
					// 254.
					num = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0) << 8;
					this.SetMaskValue(65280L, (ushort)num, this.step3);
					// Records the accepted text, so a later rejection in this box restores this
					// value and not the text saved on Enter.
					this.lastvalue = this.Tb_Rem3_Step.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					// Puts back the text saved when the box gained focus. lastvalue is shared by
					// every box, so it holds the text of whichever box was entered last.
					this.Tb_Rem3_Step.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				 string text = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem3_Step.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus, but the Rem3 minimum handlers never read it back, so a rejected
		/// minimum stays in the box as typed.
		/// </summary>
		private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem3_Min.Text;
		}

		/// <summary>
		/// Acts only on Return and lets other keys pass untouched. It accepts values above -200 up
		/// to 199.99 through the same exactly-one-true XOR test and writes hundredths to
		/// minremote3. On rejection it only shows the message. Leaving the box afterwards runs the
		/// same write again.
		/// </summary>
		private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					long value = 0L;
					if (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// Example: -12.34 becomes -1234. Rounding to nearest absorbs a product
						// that lands a hair above or below the whole number.
						value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
						this.SetValue(value, this.minremote3);
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Runs the same check and write as the Return path when focus moves away, so a value
		/// already confirmed with Return is sent a second time.
		/// </summary>
		private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				long value = 0L;
				if (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0)
				{
					Monitor.Enter(this);
					value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
					this.SetValue(value, this.minremote3);
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Saves the maximum's text on focus; the maximum handlers do not restore it on rejection.
		/// </summary>
		private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem3_Max.Text;
		}

		/// <summary>
		/// Writes the Rem3 maximum to maxremote3 on Return. It uses the same scaling by 100 and the
		/// same range (above -200 up to 199.99) as the minimum, and it does not check the maximum
		/// against the minimum.
		/// </summary>
		private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					long value = 0L;
					if (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200.0)
					{
						Monitor.Enter(this);
						value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0);
						this.SetValue(value, this.maxremote3);
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Runs the maximum's Return-key check and write when the box loses focus.
		/// </summary>
		private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				long value = 0L;
				if (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200.0)
				{
					Monitor.Enter(this);
					value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0);
					this.SetValue(value, this.maxremote3);
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
			}
		}
		/// <summary>
		/// Saves the decimal-places text so a rejected entry can be put back.
		/// </summary>
		private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
		}

		private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			bool locked = false;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					long value = 0L;
					// Both bounds are tested here. Convert.ToInt64 then rounds any
					// fraction to a whole number before packing.
					if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						locked = true;
						short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
						// The set-place text is read here without a range check; only the
						// set-place box's own handlers enforce 0 to 2.
						short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
						// The set count goes in the high byte and the show count in the low byte.
						// Example: set 1 and show 2 give 256 + 2 = 258. Convert.ToInt16 throws if
						// the shifted value exceeds 32767, and the catch handles that case.
						value = (long)(Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace));
						this.SetValue(value, this.decplaces6);
						this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
						// Compares the raw text, so an accepted entry such as 1.6 or 2.0 is
						// written but leaves MaxLength unchanged. Each extra decimal place allows
						// one more character in the value box.
						if (this.Tb_Rem3_ShowPlace.Text == "2")
						{
							this.Tb_Rem3_Value.MaxLength = 7;
						}
						else if (this.Tb_Rem3_ShowPlace.Text == "1")
						{
							this.Tb_Rem3_Value.MaxLength = 6;
						}
						else if (this.Tb_Rem3_ShowPlace.Text == "0")
						{
							this.Tb_Rem3_Value.MaxLength = 5;
						}
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
						this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				if (locked)
				{
					Monitor.Exit(this);
				}
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Runs the Return handler's packing, MaxLength update and lock release on error when the
		/// box loses focus.
		/// </summary>
		private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
		{
			bool locked = false;
			try
			{
				long value = 0L;
				if (Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					locked = true;
					short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
					short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
					value = (long)(Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace));
					this.SetValue(value, this.decplaces6);
					this.lastvalue = this.Tb_Rem3_ShowPlace.Text;
					if (this.Tb_Rem3_ShowPlace.Text == "2")
					{
						this.Tb_Rem3_Value.MaxLength = 7;
					}
					else if (this.Tb_Rem3_ShowPlace.Text == "1")
					{
						this.Tb_Rem3_Value.MaxLength = 6;
					}
					else if (this.Tb_Rem3_ShowPlace.Text == "0")
					{
						this.Tb_Rem3_Value.MaxLength = 5;
					}
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				if (locked)
				{
					Monitor.Exit(this);
				}
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem3_ShowPlace.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the set-place text so a rejected entry can be restored.
		/// </summary>
		private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem3_SetPlace.Text;
		}

		/// <summary>
		/// Mirrors the show-place handler from the other box: it re-reads the show-place text,
		/// packs the same word into decplaces6 and records this box's text. It does not change the
		/// value box's MaxLength.
		/// </summary>
		private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			bool locked = false;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					long value = 0L;
					if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						locked = true;
						short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
						short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
						// Uses the same layout as the show-place path, so either box rewrites both
						// bytes from the current texts of the two boxes.
						value = (long)(Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace));
						this.SetValue(value, this.decplaces6);
						this.lastvalue = this.Tb_Rem3_SetPlace.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
						this.Tb_Rem3_SetPlace.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				if (locked)
				{
					Monitor.Exit(this);
				}
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem3_SetPlace.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Runs the set-place Return-key check and write when the box loses focus.
		/// </summary>
		private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
		{
			bool locked = false;
			try
			{
				long value = 0L;
				if (Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem3_SetPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					locked = true;
					short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_ShowPlace.Text));
					short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_SetPlace.Text));
					value = (long)(Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace));
					this.SetValue(value, this.decplaces6);
					this.lastvalue = this.Tb_Rem3_SetPlace.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					this.Tb_Rem3_SetPlace.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				if (locked)
				{
					Monitor.Exit(this);
				}
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem3_SetPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the Rem4 value text so it can be restored after a rejection.
		/// </summary>
		private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem4_Value.Text;
		}
		/// <summary>
		/// Writes the Rem4 value on Return. It accepts values above -200 up to 199.99 and writes
		/// hundredths to remote4. Unlike the minimum and maximum handlers, it records the accepted
		/// text and restores the saved text on rejection.
		/// </summary>
		private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					long value = 0L;
					if (Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200.0)
					{
						Monitor.Enter(this);
						value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100.0);
						this.SetValue(value, this.remote4);
						this.lastvalue = this.Tb_Rem4_Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
						this.Tb_Rem4_Value.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem4_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Runs the Return handler's check and write on focus loss, so both run when the user
		/// presses Return and then tabs out.
		/// </summary>
		private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				long value = 0L;
				if (Convert.ToDouble(this.Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Value.Text) <= -200.0)
				{
					Monitor.Enter(this);
					value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Value.Text) * 100.0);
					this.SetValue(value, this.remote4);
					this.lastvalue = this.Tb_Rem4_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					this.Tb_Rem4_Value.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem4_Value.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the Rem4 step text so it can be restored after a rejection.
		/// </summary>
		private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem4_Step.Text;
		}

		/// <summary>
		/// Writes the Rem4 step on Return; the XOR test accepts values above 0 up to 2.55.
		/// </summary>
		private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					ushort num = 0;
					if (Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0.0)
					{
						Monitor.Enter(this);
						// Unlike the Rem3 step, there is no shift: the hundredths go into the low
						// byte that mask 255 covers. Example: 0.75 gives 75. The accepted range
						// keeps the result at most 255, so the ushort cast loses no bits.
						num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100.0);
						this.SetMaskValue(255L, num, this.step4);
						this.lastvalue = this.Tb_Rem4_Step.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
						this.Tb_Rem4_Step.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem4_Step.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Runs the Rem4 step's Return-key check and write on focus loss.
		/// </summary>
		private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				ushort num = 0;
				if (Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem4_Step.Text) <= 0.0)
				{
					Monitor.Enter(this);
					num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Step.Text) * 100.0);
					this.SetMaskValue(255L, num, this.step4);
					this.lastvalue = this.Tb_Rem4_Step.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					this.Tb_Rem4_Step.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem4_Step.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the Rem4 minimum's text, which its handlers do not restore on rejection.
		/// </summary>
		private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem4_Min.Text;
		}

		/// <summary>
		/// Writes the Rem4 minimum to minremote4 on Return, with the same range and scaling as the
		/// Rem3 minimum and no text restore on rejection.
		/// </summary>
		private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					long value = 0L;
					if (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0)
					{
						Monitor.Enter(this);
						value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0);
						this.SetValue(value, this.minremote4);
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Runs the Rem4 minimum's Return-key check and write on focus loss.
		/// </summary>
		private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				long value = 0L;
				if (Convert.ToDouble(this.Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Min.Text) <= -200.0)
				{
					Monitor.Enter(this);
					value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Min.Text) * 100.0);
					this.SetValue(value, this.minremote4);
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Saves the Rem4 maximum's text, which its handlers do not restore on rejection.
		/// </summary>
		private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem4_Max.Text;
		}

		/// <summary>
		/// Writes the Rem4 maximum to maxremote4 on Return, with the same range, scaling and
		/// message as the minimum.
		/// </summary>
		private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					long value = 0L;
					if (Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200.0)
					{
						Monitor.Enter(this);
						value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100.0);
						this.SetValue(value, this.maxremote4);
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					}
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Runs the Rem4 maximum's Return-key check and write on focus loss.
		/// </summary>
		private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				long value = 0L;
				if (Convert.ToDouble(this.Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem4_Max.Text) <= -200.0)
				{
					Monitor.Enter(this);
					value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_Max.Text) * 100.0);
					this.SetValue(value, this.maxremote4);
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
			}
		}
		/// <summary>
		/// Saves the Rem4 show-place text so a rejected entry can be put back.
		/// </summary>
		private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
		}

		/// <summary>
		/// Packs the Rem4 set and show counts into one word, with the set count in the high byte,
		/// and writes it to decplaces7. Unlike the Rem3 handler, it leaves the Rem4 value box's
		/// MaxLength alone. The locked flag lets the catch release the monitor only if it was
		/// taken, for example when the set-place text fails to parse.
		/// </summary>
		private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			bool locked = false;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						locked = true;
						short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
						short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
						// Example: set 2 and show 0 give 512 + 0 = 512.
						long value = (long)(Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace));
						this.SetValue(value, this.decplaces7);
						this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
						this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
					}
				}
			}
			catch (Exception)
			{
				if (locked)
				{
					Monitor.Exit(this);
				}
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Runs the Rem4 show-place Return-key packing and write on focus loss, with the same lock
		/// release on error.
		/// </summary>
		private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
		{
			bool locked = false;
			try
			{
				if (Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					locked = true;
					short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
					short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
					long value = (long)(Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace));
					this.SetValue(value, this.decplaces7);
					this.lastvalue = this.Tb_Rem4_ShowPlace.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
					this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
				}
			}
			catch (Exception)
			{
				if (locked)
				{
					Monitor.Exit(this);
				}
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				DialogResult dialogResult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
				this.Tb_Rem4_ShowPlace.Text = this.lastvalue;
			}
		}

		/// <summary>
		/// Saves the Rem4 set-place text into the shared lastvalue field on focus.
		/// </summary>
		private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem4_SetPlace.Text;
		}
	}
}
