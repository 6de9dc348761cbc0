/*
 * Handles edits in the form's remote-setting text boxes. Each handler parses the box text as a
 * double and checks it against a fixed range. It converts accepted text to an integer and writes
 * it through SetValue or SetMaskValue to a target field such as remote2, minremote3, step3 or
 * decplaces5. Enter handlers copy the box text into the shared lastvalue field, and in most
 * handlers a rejected or unparsable entry shows a message box and puts that saved text back.
 * KeyDown handlers act only on the Return key, Leave handlers run the same check when focus moves
 * away, and every write happens while holding a Monitor lock on the form itself.
 */
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0206 : Form
	{
		/// <summary>
		/// Keeps the byte-shifted Rem3 step word built by the Rem3 step Return handler, which
		/// passes it to SetMaskValue right after storing it.
		/// </summary>
		private ushort shortvalue;
		private TextBox Tb_Rem2_Value;
		private TextBox Tb_Rem3_Value;
		/// <summary>
		/// The SetPlace and ShowPlace values of a remote are packed together into one word, with
		/// set place in the high byte and show place in the low byte.
		/// </summary>
		private TextBox Tb_Rem1_SetPlace;
		private TextBox Tb_Rem1_ShowPlace;
		private TextBox Tb_Rem2_SetPlace;
		private TextBox Tb_Rem2_ShowPlace;
		/// <summary>
		/// Step entries are in units where 0.01 maps to 1 in the written byte.
		/// </summary>
		private TextBox Tb_Rem2_Step;
		private TextBox Tb_Rem2_Max;
		private TextBox Tb_Rem2_Min;
		private TextBox Tb_Rem3_Step;
		private TextBox Tb_Rem3_Max;
		private TextBox Tb_Rem3_Min;
		/// <summary>
		/// Runs when focus leaves the Rem1 set-place box. A value from 0 to 2 inclusive is combined
		/// with the current Rem1 show-place text and written to decplaces4. Anything else,
		/// including text that is not a number in the current culture, shows a message and restores
		/// lastvalue.
		/// </summary>
		private void Tb_Rem1_SetPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				// This accepts any number from 0 to 2.0. The value is truncated to a whole number by
				// the short casts below.
				if (Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem1_SetPlace.Text) >= 0)
				{
					// Locks on the form and releases in the finally block, so the lock is freed
					// even when parsing the show-place text or SetValue throws; the exception then
					// reaches the outer catch.
					Monitor.Enter(this);
					try
					{
					// Convert.ToInt64 rounds to the nearest whole number with ties to even before
					// the short cast, so 1.6 gives 2 and 0.5 gives 0. The show-place text gets no
					// range check here; if it is not a number, the catch restores the set-place
					// box.
					short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_ShowPlace.Text));
					short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem1_SetPlace.Text));
					// Set place goes into the high byte and show place into the low byte: set
					// place 2 and show place 1 give 2 << 8 = 512, plus 1, so 513 (0x0201) is
					// written.
					long value = (long)Convert.ToInt16((int)setPlace << 8) + (long)Convert.ToInt16((int)showPlace);
					this.SetValue(value, this.decplaces4);
					// Recording the accepted text means a later rejected entry rolls back to this
					// value rather than to the text seen on Enter.
					this.lastvalue = this.Tb_Rem1_SetPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string text = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					// lastvalue is one field shared by every box, so this restores the text most
					// recently recorded by any Enter handler or accepted write.
					this.Tb_Rem1_SetPlace.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem1_SetPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the text on focus so the KeyDown and Leave handlers can restore it after a
		/// rejected entry.
		/// </summary>
		private void Tb_Rem2_Value_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem2_Value.Text;
		}
		private void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// The XOR is true only when exactly one comparison holds, which limits accepted
				// values to above -200.0 and up to 199.99. So 150 passes (true ^ false), -200
				// fails (true ^ true) and 250 fails (false ^ false).
				if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Value.Text) <= -200.0))
				{
					Monitor.Enter(this);
					// The value is sent in hundredths, with Convert.ToInt64 rounding the scaled
					// double to the nearest integer: 12.34 becomes 1234 and -150.5 becomes -15050.
					long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Value.Text) * 100.0);
					this.SetValue(value, this.remote2);
					this.lastvalue = this.Tb_Rem2_Value.Text;
					Monitor.Exit(this);
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_Value.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Applies the same range test and hundredths conversion as the Return handler, without a
		/// key check, so leaving the box commits or rejects the text.
		/// </summary>
		private void Tb_Rem2_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Value.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Value.Text) * 100.0);
					this.SetValue(value, this.remote2);
					this.lastvalue = this.Tb_Rem2_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_Value.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_Value.Text = this.lastvalue;
			}
		}
		private void Tb_Rem2_Step_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem2_Step.Text;
		}
		/// <summary>
		/// Writes the Rem2 step in hundredths into the low byte of step3 when Return is pressed.
		/// </summary>
		private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// By the same XOR pattern, accepted steps are above 0.0 and up to 2.55. An entry
				// of exactly 0 makes both comparisons true and is rejected, and negative values
				// are rejected too.
				if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 0.0))
				{
					Monitor.Enter(this);
					// 2.55 times 100 is 254.99999999999997 as a double, and Convert.ToInt64 rounds
					// it to 255, so the largest step fits exactly in one byte; 0.01 gives 1.
					ushort mask = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Step.Text) * 100.0);
					// 255 (0x00FF) marks the low byte, where the scaled step of 1 to 255 sits; the
					// Rem3 handlers use 0xFF00 on the same step3 target.
					this.SetMaskValue(255L, mask, this.step3);
					this.lastvalue = this.Tb_Rem2_Step.Text;
					Monitor.Exit(this);
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_Step.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_Step.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Same check and low-byte write as the Rem2 step Return handler, run when focus leaves the
		/// box.
		/// </summary>
		private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem2_Step.Text) <= 0.0)
				{
					Monitor.Enter(this);
					ushort mask = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Step.Text) * 100.0);
					this.SetMaskValue(255L, mask, this.step3);
					this.lastvalue = this.Tb_Rem2_Step.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_Step.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_Step.Text = this.lastvalue;
			}
		}
		private void Tb_Rem2_Min_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem2_Min.Text;
		}
		/// <summary>
		/// Writes the Rem2 minimum in hundredths to minremote2 on Return, using the same accepted
		/// range as the Rem2 value box.
		/// </summary>
		private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200.0))
				{
					Monitor.Enter(this);
					// For example, -5.25 becomes -525.
					long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100.0);
					this.SetValue(min, this.minremote2);
					this.lastvalue = this.Tb_Rem2_Min.Text;
					Monitor.Exit(this);
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_Min.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_Min.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss counterpart of the Rem2 minimum Return handler, with the same range, scaling
		/// and rollback.
		/// </summary>
		private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Min.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Min.Text) * 100.0);
					this.SetValue(min, this.minremote2);
					this.lastvalue = this.Tb_Rem2_Min.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_Min.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_Min.Text = this.lastvalue;
			}
		}
		private void Tb_Rem2_Max_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem2_Max.Text;
		}
		/// <summary>
		/// Writes the Rem2 maximum in hundredths to maxremote2 on Return.
		/// </summary>
		private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0))
				{
					Monitor.Enter(this);
					// 199.99 becomes 19999, the largest value the range test lets through; entries
					// just above -200, such as -199.996, round to -20000.
					long max = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0);
					this.SetValue(max, this.maxremote2);
					this.lastvalue = this.Tb_Rem2_Max.Text;
					Monitor.Exit(this);
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_Max.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_Max.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Same range test and maxremote2 write as the Return handler, triggered by focus leaving
		/// the box.
		/// </summary>
		private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem2_Max.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long max = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_Max.Text) * 100.0);
					this.SetValue(max, this.maxremote2);
					this.lastvalue = this.Tb_Rem2_Max.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_Max.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_Max.Text = this.lastvalue;
			}
		}
		private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
		}
		/// <summary>
		/// Rebuilds the decplaces5 word on Return from the Rem2 show-place box, which is
		/// range-checked, and the Rem2 set-place box, which is read as is.
		/// </summary>
		private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// This accepts any number from 0 to 2.0, and the same packed word is built from both
				// Rem2 place fields. Editing either field rewrites both bytes at decplaces5.
				if (e.KeyCode == Keys.Return && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
					// A set-place text that is not a number throws here, and the catch then
					// restores the show-place box, not the set-place box.
					short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
					// Show place 2 with set place 0 gives 0 + 2 = 2; show place 0 with set place 1
					// gives 256.
					long value = (long)Convert.ToInt16((int)setPlace << 8) + (long)Convert.ToInt16((int)showPlace);
					this.SetValue(value, this.decplaces5);
					this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss version of the show-place Return handler, with the same inclusive 0 to 2 test
		/// rather than the XOR pattern used by the value boxes.
		/// </summary>
		private void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
					short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
					long value = (long)Convert.ToInt16((int)setPlace << 8) + (long)Convert.ToInt16((int)showPlace);
					this.SetValue(value, this.decplaces5);
					this.lastvalue = this.Tb_Rem2_ShowPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string text = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_ShowPlace.Text = this.lastvalue;
			}
		}
		private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem2_SetPlace.Text;
		}
		/// <summary>
		/// Same packing as the show-place handlers, but here the range test applies to the
		/// set-place text and the show-place text is read unchecked.
		/// </summary>
		private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
					// A set place of 1.5 rounds to 2 (ties to even), so 2 << 8 = 512 lands in the
					// high byte.
					short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
					long value = (long)Convert.ToInt16((int)setPlace << 8) + (long)Convert.ToInt16((int)showPlace);
					this.SetValue(value, this.decplaces5);
					this.lastvalue = this.Tb_Rem2_SetPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_SetPlace.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_SetPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss version of the set-place Return handler. Both handlers write the full word,
		/// so the show-place byte is resent unchanged.
		/// </summary>
		private void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Rem2_SetPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					short showPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_ShowPlace.Text));
					short setPlace = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem2_SetPlace.Text));
					long value = (long)Convert.ToInt16((int)setPlace << 8) + (long)Convert.ToInt16((int)showPlace);
					this.SetValue(value, this.decplaces5);
					this.lastvalue = this.Tb_Rem2_SetPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string text = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem2_SetPlace.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem2_SetPlace.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Saves the Rem3 value text for rollback into the same lastvalue field that every Enter
		/// handler writes.
		/// </summary>
		private void Tb_Rem3_Value_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem3_Value.Text;
		}
		/// <summary>
		/// Rem3 counterpart of the Rem2 value handler, with the same range and hundredths scaling,
		/// writing to remote3.
		/// </summary>
		private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0))
				{
					Monitor.Enter(this);
					// For example, -0.5 becomes -50.
					long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
					this.SetValue(value, this.remote3);
					this.lastvalue = this.Tb_Rem3_Value.Text;
					Monitor.Exit(this);
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem3_Value.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem3_Value.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss version of the Rem3 value handler; accepted text is committed to remote3 and
		/// rejected text is rolled back to lastvalue.
		/// </summary>
		private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Value.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Value.Text) * 100.0);
					this.SetValue(value, this.remote3);
					this.lastvalue = this.Tb_Rem3_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem3_Value.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem3_Value.Text = this.lastvalue;
			}
		}
		private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem3_Step.Text;
		}
		/// <summary>
		/// Sends the Rem3 step into the high byte of step3 on Return; the range test matches the
		/// Rem2 step box, above 0 and up to 2.55.
		/// </summary>
		private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0))
				{
					Monitor.Enter(this);
					// The hundredths value is shifted into the high byte before the ushort cast:
					// 1.00 gives 100 << 8 = 25600 (0x6400) and 2.55 gives 65280 (0xFF00).
					ushort step = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0) << 8);
					this.shortvalue = step;
					// 65280 is 0xFF00, the high-byte mask that pairs with the shifted step.
					this.SetMaskValue(65280L, this.shortvalue, this.step3);
					this.lastvalue = this.Tb_Rem3_Step.Text;
					Monitor.Exit(this);
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem3_Step.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem3_Step.Text = this.lastvalue;
			}
		}
		/// <summary>
		/// Same high-byte write on focus loss, passing the local word straight to SetMaskValue
		/// without updating shortvalue.
		/// </summary>
		private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(this.Tb_Rem3_Step.Text) <= 0.0)
				{
					Monitor.Enter(this);
					ushort step = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Step.Text) * 100.0) << 8);
					this.SetMaskValue(65280L, step, this.step3);
					this.lastvalue = this.Tb_Rem3_Step.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					this.Tb_Rem3_Step.Text = this.lastvalue;
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
				this.Tb_Rem3_Step.Text = this.lastvalue;
			}
		}
		private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem3_Min.Text;
		}
		/// <summary>
		/// Writes the Rem3 minimum in hundredths to minremote3 on Return. Unlike the Rem2 boxes,
		/// this handler leaves lastvalue untouched on success and does not reset the box text after
		/// a rejection.
		/// </summary>
		private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0))
				{
					Monitor.Enter(this);
					long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
					this.SetValue(min, this.minremote3);
					Monitor.Exit(this);
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					// The rejected text stays in the box after the message is closed.
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				}
			}
			catch (Exception ex)
			{
				// A parse failure also leaves the text as typed; only the message is shown.
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
			}
		}
		/// <summary>
		/// Focus-loss version of the Rem3 minimum handler, with the same range and the same
		/// handling of rejected text.
		/// </summary>
		private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Min.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long min = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Min.Text) * 100.0);
					this.SetValue(min, this.minremote3);
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
			}
		}
		/// <summary>
		/// Records the Rem3 maximum text into the shared lastvalue field on focus.
		/// </summary>
		private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
		{
			this.lastvalue = this.Tb_Rem3_Max.Text;
		}
		/// <summary>
		/// Writes the Rem3 maximum in hundredths to maxremote3 on Return, with the same range test
		/// and text handling as the Rem3 minimum box.
		/// </summary>
		private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Rem3_Max.Text) <= -200.0))
				{
					Monitor.Enter(this);
					// For example, 100.5 becomes 10050.
					long max = Convert.ToInt64(Convert.ToDouble(this.Tb_Rem3_Max.Text) * 100.0);
					this.SetValue(max, this.maxremote3);
					Monitor.Exit(this);
				}
				else if (e.KeyCode == Keys.Return)
				{
					string text = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
				}
			}
			catch (Exception ex)
			{
				string text = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(text, caption, buttons);
			}
		}
	}
}
