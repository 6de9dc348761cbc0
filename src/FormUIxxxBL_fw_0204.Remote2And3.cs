/*
 * Handles edits in the setup text boxes for two remotes, Rem2 and Rem3: a value, a step, a
 * minimum, a maximum and two decimal-place settings. Each Enter handler copies the box's text into
 * the shared lastvalue field. Each KeyDown handler acts only on Return, and each Leave handler
 * acts when focus moves. Both parse the text as a double, check a range, scale it and call
 * SetValue or SetMaskValue while holding the monitor lock on the form. The two step boxes share
 * the step3 register by bytes, and the Rem2 ShowPlace and SetPlace boxes share decplaces5. A
 * rejected or unparsable entry shows a message box, and every box except the Rem3 minimum and
 * maximum then puts lastvalue back.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Drawing.Printing;
using System.Resources;
using ESG.Graphs.Implementation;


namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0204 : Form
	{
		#region method
		private void Tb_Rem2_Value_Leave(object sender, EventArgs e)
		{

			// Any exception raised inside, whether from parsing or from SetValue, ends in the same
			// range message and restore in the catch.
			try
			{
				// Accepted only when -200 < value <= 199.99: the XOR is true only when the first
				// test holds and the second fails. Text that cannot be parsed throws and is
				// handled in the catch below.
				if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
				{
					// The device write and the lastvalue update both happen while holding the lock
					// on this form.
					Monitor.Enter((object) this);
					// Scales to hundredths for the device, e.g. "12,34" becomes 1234.
					// Convert.ToInt64 rounds to the nearest integer, with halves going to even, so
					// any digits past two places are rounded away.
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
					// An entry such as -199.999 passes the check, scales to about -19999.9 and
					// rounds to -20000, so the written range runs from -20000 to 19999.
					SetValue(value, remote2);
					// A successful write makes this text the value to restore after a later
					// rejected entry.
					lastvalue = Tb_Rem2_Value.Text;
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					// Restores the text saved by the Enter handler, or by the last accepted write,
					// so the box never keeps a rejected value.
					Tb_Rem2_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus so a rejected entry can be put back. lastvalue is a single field
		/// shared by every box on this screen.
		/// </summary>
		private void Tb_Rem2_Step_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem2_Step.Text;
		}

		/// <summary>
		/// Handles Return in the Rem2 step box. After a Return commit, the later Leave parses the
		/// same text again and writes it to step3 a second time.
		/// </summary>
		private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Only Return commits. Other keys pass through untouched, and Leave performs the
				// same check again when focus moves away.
				if (e.KeyCode == Keys.Return)
				{
					// Accepted only when 0 < value <= 2.55, so zero itself is rejected. The upper
					// bound keeps the scaled value within one byte: 2.55 becomes 255.
					if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^
					    Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
					{
						// An entry as small as 0.004 passes the check, since it is above 0, but
						// scales to 0.4, which rounds to 0.
						Monitor.Enter((object) this);
						// Scaled to hundredths, e.g. 1.5 becomes 150.
						UInt16 ushortvalue = (UInt16) (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text)*100));
						// Writes only the low byte of step3. Rem3 keeps its step in the high byte
						// of the same register.
						SetMaskValue(0x00FF, ushortvalue, step3);
						lastvalue = Tb_Rem2_Step.Text;
						Monitor.Exit((object) this);
					}
					else
					{
						string message = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons);
						// After this restore, Leave later checks the restored text and, if it
						// passes, writes it to step3.
						Tb_Rem2_Step.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Step.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the KeyDown check and write for the Rem2 step box whenever focus moves, whether
		/// or not Return was pressed first.
		/// </summary>
		private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^
				    Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
				{
					Monitor.Enter((object) this);
					// Same scaling as the KeyDown path: 2.55 gives 255 and 0.01 gives 1, so an
					// accepted entry usually lands between 1 and 255.
					UInt16 ushortvalue = (UInt16) (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text)*100));
					SetMaskValue(0x00FF, ushortvalue, step3);
					lastvalue = Tb_Rem2_Step.Text;
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_Step.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Step.Text = lastvalue;
			}
		}

		private void Tb_Rem2_Min_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem2_Min.Text;
		}

		/// <summary>
		/// Same range and scaling as the value box, but written to minremote2.
		/// </summary>
		private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
					{
						Monitor.Enter((object) this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text)*100);
						// A negative limit stays signed, e.g. -12.5 becomes -1250 passed to
						// SetValue as an Int64.
						SetValue(value, minremote2);
						lastvalue = Tb_Rem2_Min.Text;
						Monitor.Exit((object) this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem2_Min.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Writes the Rem2 minimum on focus loss with the same check as KeyDown, so a value
		/// committed with Return is written a second time here.
		/// </summary>
		private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
				{
					Monitor.Enter((object) this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text)*100);
					SetValue(value, minremote2);
					lastvalue = Tb_Rem2_Min.Text;
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_Min.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Min.Text = lastvalue;
			}
		}

		private void Tb_Rem2_Max_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem2_Max.Text;
		}

		/// <summary>
		/// Same range and scaling as the value box, but written to maxremote2.
		/// </summary>
		private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same XOR range test as the value box. 250 fails both tests and -250 passes
					// both, so XOR gives false and both are rejected, while 50 passes only the
					// first and is accepted.
					if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
					{
						Monitor.Enter((object) this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text)*100);
						SetValue(value, maxremote2);
						lastvalue = Tb_Rem2_Max.Text;
						Monitor.Exit((object) this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem2_Max.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Mirrors the maximum KeyDown handler for focus loss and writes to maxremote2.
		/// </summary>
		private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
				{
					Monitor.Enter((object) this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text)*100);
					SetValue(value, maxremote2);
					lastvalue = Tb_Rem2_Max.Text;
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_Max.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_Max.Text = lastvalue;
			}
		}

		private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem2_ShowPlace.Text;
		}

		/// <summary>
		/// Handles Return in the Rem2 ShowPlace box, whose value shares decplaces5 with SetPlace.
		/// Unlike the value boxes, the range here includes both ends and is checked with &amp;&amp;
		/// rather than XOR, so 0 and 2 are both accepted.
		/// </summary>
		private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepted when the value is between 0 and 2.
					if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
					{
						// A fractional entry is rounded here, e.g. 1.6 becomes 2.
						Int16 s = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
						// Both decimal-place fields share one register, so the other box is read
						// too. If its text is unparsable, nothing is written and this box is
						// restored.
						Int16 r = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
						// Both boxes are parsed before the lock is taken, so a parse failure in
						// either throws while no lock is held. Only this box's text is
						// range-checked, and the SetPlace text is packed as parsed and rounded.
						// Convert.ToInt16 on the shifted value throws an OverflowException when
						// SetPlace is 128 or more, since 128 << 8 is 32768, beyond Int16's 32767.
						// That exception lands in the catch.
						Monitor.Enter((object) this);
						// The SetPlace value goes in the high byte and the ShowPlace value in the
						// low byte, e.g. SetPlace 1 and ShowPlace 2 give 0x0102 = 258.
						Int64 value = (Convert.ToInt16(r << 8)) + Convert.ToInt16(s);
						// Every write sends both halves, so changing one box also resends the
						// current text of the other.
						SetValue(value, decplaces5);
						lastvalue = Tb_Rem2_ShowPlace.Text;
						Monitor.Exit((object) this);
					}
					else
					{
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons);
						// A rejected ShowPlace entry returns before any packing, so decplaces5 is
						// not written.
						Tb_Rem2_ShowPlace.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_ShowPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the ShowPlace check on focus loss. If the SetPlace text cannot be parsed, the
		/// catch shows the ShowPlace range message and restores this box even when its own text is
		/// valid.
		/// </summary>
		private void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
				{
					Int16 s = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
					Int16 r = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
					Monitor.Enter((object) this);
					// For example, ShowPlace 0 with SetPlace 2 gives 0x0200 = 512.
					Int64 value = (Convert.ToInt16(r << 8)) + Convert.ToInt16(s);
					SetValue(value, decplaces5);
					lastvalue = Tb_Rem2_ShowPlace.Text;
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_ShowPlace.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_ShowPlace.Text = lastvalue;
			}
		}

		private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem2_SetPlace.Text;
		}

		private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same packing as the ShowPlace handlers, triggered from the SetPlace side.
					if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
					{
						// ShowPlace is still packed into the low byte, and SetPlace into the high
						// byte.
						Int16 s = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
						// Here the SetPlace text is the one range-checked, and the ShowPlace text
						// is taken as parsed.
						Int16 r = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
						Monitor.Enter((object) this);
						Int64 value = (Convert.ToInt16(r << 8)) + Convert.ToInt16(s);
						SetValue(value, decplaces5);
						// The shared lastvalue now holds the SetPlace text, which a later
						// rejection in any box would restore unless that box's Enter handler has
						// run since.
						lastvalue = Tb_Rem2_SetPlace.Text;
						Monitor.Exit((object) this);
					}
					else
					{
						string message = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem2_SetPlace.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_SetPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same as the SetPlace KeyDown handler but on focus loss. For example, SetPlace 1.5 rounds
		/// to 2, since halves go to even, and with ShowPlace 1 this writes 0x0201 = 513.
		/// </summary>
		private void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
				{
					Int16 s = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
					Int16 r = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
					Monitor.Enter((object) this);
					Int64 value = (Convert.ToInt16(r << 8)) + Convert.ToInt16(s);
					SetValue(value, decplaces5);
					lastvalue = Tb_Rem2_SetPlace.Text;
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_SetPlace.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem2_SetPlace.Text = lastvalue;
			}
		}

		private void Tb_Rem3_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_Value.Text;
		}

		/// <summary>
		/// Handles Return in the Rem3 value box with the same range rule and hundredths scaling as
		/// Rem2, written to remote3.
		/// </summary>
		private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
					{
						Monitor.Enter((object) this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text)*100);
						SetValue(value, remote3);
						lastvalue = Tb_Rem3_Value.Text;
						Monitor.Exit((object) this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem3_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem3_Value.Text = lastvalue;
			}
		}

		private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
				{
					Monitor.Enter((object) this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text)*100);
					SetValue(value, remote3);
					lastvalue = Tb_Rem3_Value.Text;
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem3_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem3_Value.Text = lastvalue;
			}
		}

		private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_Step.Text;
		}

		private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same 0 < value <= 2.55 rule as the Rem2 step.
					if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^
					    Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
					{
						Monitor.Enter((object) this);
						// After scaling, an accepted step usually lies between 1 and 255, so
						// shifting by 8 stays within 16 bits: 255 << 8 is 65280.
						UInt16 ushortvalue = (UInt16) (Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text)*100));
						// Shifts into the high byte, e.g. 1.5 -> 150 -> 0x9600. The mask 0xFF00
						// leaves Rem2's low byte in step3 unchanged.
						shortvalue = (UInt16) (ushortvalue << 8);
						// shortvalue is a field of the form, not a local, so the shifted value
						// stays there after this call.
						SetMaskValue(0xFF00, shortvalue, step3);
						lastvalue = Tb_Rem3_Step.Text;
						Monitor.Exit((object) this);
					}
					else
					{
						string message = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons);
						Tb_Rem3_Step.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem3_Step.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the Rem3 step KeyDown handler, with the same range and
		/// high-byte placement.
		/// </summary>
		private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^
				    Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
				{
					Monitor.Enter((object) this);
					// Scales and shifts in one expression, giving the same result as the KeyDown
					// path.
					UInt16 ushortvalue = (UInt16) (Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text)*100) << 8);
					// This path uses the local ushortvalue rather than the shortvalue field, so
					// the field keeps what the KeyDown path last stored.
					SetMaskValue(0xFF00, ushortvalue, step3);
					lastvalue = Tb_Rem3_Step.Text;
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem3_Step.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				Tb_Rem3_Step.Text = lastvalue;
			}
		}

		private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_Min.Text;
		}

		/// <summary>
		/// Commits the Rem3 minimum to minremote3 on Return with the same check and scaling as the
		/// Rem2 limits.
		/// </summary>
		private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
					{
						Monitor.Enter((object) this);
						// Same scaling as the other limits, written to minremote3.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text)*100);
						SetValue(value, minremote3);
						// The lastvalue saved on Enter is kept, and the text is not reset here.
						Monitor.Exit((object) this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						// On rejection the typed text stays in the box; only a warning is shown.
						result = MessageBox.Show(message, caption, buttons);
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				// Empty or unparsable text also stays in the box after this warning, so Leave
				// parses it again when focus moves and shows the warning a second time.
				result = MessageBox.Show(message, caption, buttons);
			}
		}

		private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				// For example, -200 is rejected: both tests hold, and true XOR true is false.
				if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
				{
					Monitor.Enter((object) this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text)*100);
					SetValue(value, minremote3);
					// lastvalue is left as saved on Enter, so it still holds the text from before
					// this edit.
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
			}
		}

		private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_Max.Text;
		}

		/// <summary>
		/// Commits the Rem3 maximum to maxremote3 on Return with the same check and scaling as the
		/// Rem3 minimum.
		/// </summary>
		private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^
					    Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
					{
						Monitor.Enter((object) this);
						// Same scaling as the other limits, written to maxremote3.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text)*100);
						SetValue(value, maxremote3);
						// As with the Rem3 minimum, the shared lastvalue is not updated after a
						// successful write.
						Monitor.Exit((object) this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						// On rejection the typed text stays in the box; only a warning is shown.
						result = MessageBox.Show(message, caption, buttons);
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
			}
		}

		private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^
				    Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
				{
					Monitor.Enter((object) this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text)*100);
					// For example, 199.99 scales to 19999 written to maxremote3.
					SetValue(value, maxremote3);
					Monitor.Exit((object) this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					// As in the minimum Leave handler, the rejected text stays in the box and only
					// the message is shown.
					result = MessageBox.Show(message, caption, buttons);
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
			}
		}

		/// <summary>
		/// Saves the text on focus for restoring after a rejected entry.
		/// </summary>
		private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_ShowPlace.Text;
		}

		#endregion
	}
}
