/*
 * Validates numbers typed into the Rem1 and Rem2 text boxes and writes them through SetValue or
 * SetMaskValue. The handlers follow one pattern per box: Enter copies the box's text into the
 * shared lastvalue field, KeyDown acts only on the Enter key, and Leave repeats the same check
 * when focus moves away, so one accepted value can be written twice. Accepted text is parsed as a
 * double, turned into an integer, and written while the form's monitor is held. Rejected or
 * unparseable text shows a message box and, in all handlers but one, puts lastvalue back into the
 * box.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;
using ESG.RcWare.SCADA.Runtime.Shared;


namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0207 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Runs when focus leaves the Rem1 minimum box. It checks the range, writes the value
		/// scaled by 100 to minremote1, and records the accepted text in lastvalue. On a range
		/// failure or a parse failure it shows the message and restores lastvalue.
		/// </summary>
		private void Tb_Rem1_Min_Leave(object sender, System.EventArgs e)								//opusteni poleka		
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
				{
					// The lock on the form instance serializes this write with any other code that
					// locks on the same form. Monitor is reentrant, so a nested Enter on the UI
					// thread does not block.
					Monitor.Enter(this);
					
					// The value is scaled to hundredths and rounded to the nearest integer, so
					// 12.34 becomes 1234 and -150.5 becomes -15050.
					Int64 a = Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Min.Text) * 100));   
					SetValue(a, minremote1);

					// lastvalue is updated only after a successful write, so a later rejection in
					// this box restores the last accepted text rather than the text present on
					// entry.
					lastvalue = Tb_Rem1_Min.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem1_Min.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				// Any exception lands here, for example a FormatException from empty text or
				// letters. The user sees the same message as for an out-of-range number.
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem1_Min.Text = lastvalue;
			}
		}
		/// <summary>
		/// Saves the text present when the box gains focus, so that a rejected edit can be rolled
		/// back. lastvalue is one field shared by every box, so it only reflects the box that most
		/// recently got focus.
		/// </summary>
		private void Tb_Rem1_Max_Enter(object sender, System.EventArgs e)							//vstup do policka
		{
			lastvalue = Tb_Rem1_Max.Text;
		}
		/// <summary>
		/// Writes the Rem1 maximum when Enter is pressed. Every other key passes through untouched.
		/// </summary>
		private void Tb_Rem1_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)				//stisknuti klavesy
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// This is the same XOR range test: -200 < x <= 199.99.
					if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
					{
						Monitor.Enter(this);
					
						Int64 a = Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Max.Text) * 100));
						// This path writes maxremote1 but leaves lastvalue as it was on entry.
						// Only Tb_Rem1_Max_Leave updates it.
						SetValue(a, maxremote1);
					
						Monitor.Exit(this);
				
					}
					else
					{
						// Here a rejected value stays in the box after the message. The Leave
						// handler then rejects it again and restores lastvalue.
						string message = "Only number (-199,99 -> +199,99)";
						string title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
					}
				}
			}
			catch (Exception)
			{
				// A parse failure also leaves the text in place in this handler.
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
			}
		}
		/// <summary>
		/// Checks the Rem1 maximum on focus loss, writes it to maxremote1, and updates lastvalue.
		/// Invalid text is replaced with lastvalue.
		/// </summary>
		private void Tb_Rem1_Max_Leave(object sender, System.EventArgs e)								//opusteni policka
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
				{
					Monitor.Enter(this);
					
					Int64 a = Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Max.Text) * 100));
					SetValue(a, maxremote1);

					lastvalue = Tb_Rem1_Max.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem1_Max.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem1_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Remembers the Rem1 ShowPlace text for rollback.
		/// </summary>
		private void Tb_Rem1_ShowPlace_Enter(object sender, System.EventArgs e)							//vstup do policka
		{
			lastvalue = Tb_Rem1_ShowPlace.Text;
		}
		/// <summary>
		/// On the Enter key, combines Rem1 ShowPlace and SetPlace into one word and writes it to
		/// decplaces4.
		/// </summary>
		private void Tb_Rem1_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)		//stisknuti klavesy
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// Both bounds, 0 and 2, are checked here. The text must parse as a number,
					// or the catch block restores it.
					if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						try
						{

						// Fractional input that passes the 0..2 test is rounded to the nearest
						// integer, with halves going to even. So 1.4 becomes 1, 1.5 becomes 2, and
						// 0.5 becomes 0.
						Int16 A = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
						// The SetPlace box is parsed without a range check. If its text is not a
						// number, the exception reaches the outer catch, which restores this box's
						// text instead.
						Int16 B = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
						// SetPlace goes in the high byte and ShowPlace in the low byte. For
						// example, SetPlace 2 and ShowPlace 1 give (2 << 8) + 1 = 513, and
						// SetPlace 0 and ShowPlace 2 give 2.
						Int64 C = Convert.ToInt16(B << 8) + Convert.ToInt16(A);
						
						// Both ShowPlace and SetPlace write the whole packed word, so changing
						// either box resends the current value of the other.
						SetValue(C, decplaces4);

						lastvalue = Tb_Rem1_ShowPlace.Text;

				
						}
						finally
						{
						// The finally block releases the monitor even when parsing SetPlace or
						// SetValue throws, before the outer catch shows its message.
						Monitor.Exit(this);
						}
				
					}
					else
					{
						string message = "Only number (0 -> 2)";
						string title = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
						Tb_Rem1_ShowPlace.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string title = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem1_ShowPlace.Text = lastvalue;
			}
		}
		/// <summary>
		/// This is the focus-loss version of the ShowPlace write: the same 0..2 check, the same
		/// packing, and the same target, decplaces4.
		/// </summary>
		private void Tb_Rem1_ShowPlace_Leave(object sender, System.EventArgs e)							//opusteni policka
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					
					// The ShowPlace text has already passed the range test at this point, but
					// SetPlace is read as is. A bad SetPlace text therefore makes this box revert.
					Int16 A = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
					Int16 B = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
					Int64 C = Convert.ToInt16(B << 8) + Convert.ToInt16(A);
					
					SetValue(C, decplaces4);

					lastvalue = Tb_Rem1_ShowPlace.Text;
				
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 2)";
					string title = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem1_ShowPlace.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string title = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem1_ShowPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Remembers the Rem1 SetPlace text for rollback.
		/// </summary>
		private void Tb_Rem1_SetPlace_Enter(object sender, System.EventArgs e)							//vstup do policka
		{
			lastvalue = Tb_Rem1_SetPlace.Text;
		}
		/// <summary>
		/// On the Enter key, writes the packed decimal-place word with the new SetPlace value in
		/// the high byte, then resizes the Rem1 value box to match.
		/// </summary>
		private void Tb_Rem1_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)		//stisknuti klavesy
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						try
						{

						Int16 A = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
						Int16 B = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
						Int64 C = Convert.ToInt16(B << 8) + Convert.ToInt16(A);
						
						SetValue(C, decplaces4);

						lastvalue = Tb_Rem1_SetPlace.Text;



						// The comparisons are exact string matches. Text such as "2.0" or " 1"
						// passes the numeric range test but matches none of them, so MaxLength
						// keeps its previous value.
						if (Tb_Rem1_SetPlace.Text == "2")
						{
							// Each extra decimal place allows one more character in Tb_Rem1_Value:
							// 5, 6 or 7 for 0, 1 or 2 places.
							Tb_Rem1_Value.MaxLength = 7;
						}
						else
						{
							if (Tb_Rem1_SetPlace.Text == "1")
							{
								Tb_Rem1_Value.MaxLength = 6;
							}
							else if (Tb_Rem1_SetPlace.Text == "0")
							{
								Tb_Rem1_Value.MaxLength = 5;
							}
						}
				
						}
						finally
						{
						Monitor.Exit(this);
						}
				
					}
					else
					{
						string message = "Only number (0 -> 2)";
						string title = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
						Tb_Rem1_SetPlace.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string title = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem1_SetPlace.Text = lastvalue;
			}
		}
		/// <summary>
		/// Writes the same packed word as the KeyDown path when focus leaves SetPlace. This path
		/// does not change Tb_Rem1_Value.MaxLength, so only the Enter key resizes that box.
		/// </summary>
		private void Tb_Rem1_SetPlace_Leave(object sender, System.EventArgs e)							//opusteni policka
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					
					Int16 A = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
					Int16 B = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
					Int64 C = Convert.ToInt16(B << 8) + Convert.ToInt16(A);
					
					SetValue(C, decplaces4);

					lastvalue = Tb_Rem1_SetPlace.Text;
				
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 2)";
					string title = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem1_SetPlace.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string title = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem1_SetPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Remembers the Rem2 value text for rollback.
		/// </summary>
		private void Tb_Rem2_Value_Enter(object sender, System.EventArgs e)								//vstup do policka
		{
			lastvalue = Tb_Rem2_Value.Text;
		}
		/// <summary>
		/// On the Enter key, writes the Rem2 value to remote2. Unlike the Rem1 maximum KeyDown
		/// handler, this one updates lastvalue on success and restores it on failure.
		/// </summary>
		private void Tb_Rem2_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)			//stisknuti klavesy
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The accepted range is -200 < x <= 199.99, by the same XOR test as the Rem1
					// boxes.
					if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
					{
						Monitor.Enter(this);
					
						// Scaled by 100 and rounded. For example, -0.05 becomes -5.
						Int64 a = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Value.Text) * 100));
						SetValue(a, remote2);

						lastvalue = Tb_Rem2_Value.Text;
					
						Monitor.Exit(this);
				
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
						Tb_Rem2_Value.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_Value.Text = lastvalue;
			}
		}
		/// <summary>
		/// Repeats the remote2 write on focus loss, so pressing Enter and then tabbing away sends
		/// the same value twice.
		/// </summary>
		private void Tb_Rem2_Value_Leave(object sender, System.EventArgs e)								//opusteni policka
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
				{
					Monitor.Enter(this);
					
					Int64 a = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Value.Text) * 100));
					SetValue(a, remote2);

					lastvalue = Tb_Rem2_Value.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem2_Value.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Remembers the Rem2 step text for rollback.
		/// </summary>
		private void Tb_Rem2_Step_Enter(object sender, System.EventArgs e)								//vstup do policka
		{
			lastvalue = Tb_Rem2_Step.Text;
		}
		/// <summary>
		/// On the Enter key, writes the Rem2 step through SetMaskValue into step3.
		/// </summary>
		private void Tb_Rem2_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)			//stisknuti klavesy
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The XOR here accepts 0 < x <= 2.55. For 0, the result is true ^ true, so
					// zero is rejected even though the message mentions it. For 1.2, the result is
					// true ^ false, so it is accepted.
					if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
					{
						Monitor.Enter(this);

						// Rounding to nearest matters here: a product such as 2.55 * 100 may land
						// just below 255 in binary floating point, and rounding still gives 255.
						// Because the accepted range tops out at 255, the value always fits in
						// UInt16.
						UInt16 v = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100);
						// The first argument, 255, equals the largest scaled step that the range
						// check lets through.
						SetMaskValue(255, v, step3);

						lastvalue = Tb_Rem2_Step.Text;

						Monitor.Exit(this);

					}
					else
					{
						string message = "Only number (0 -> 2,55)";
						string title = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
						Tb_Rem2_Step.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string title = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_Step.Text = lastvalue;
			}
		}
		/// <summary>
		/// Runs the same step check and SetMaskValue write when focus leaves the box.
		/// </summary>
		private void Tb_Rem2_Step_Leave(object sender, System.EventArgs e)								//opusteni policka
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
				{
					Monitor.Enter(this);

					// This is the same scaling as the KeyDown path. For example, 0.5 becomes 50.
					UInt16 v = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100);
					SetMaskValue(255, v, step3);

					lastvalue = Tb_Rem2_Step.Text;

					Monitor.Exit(this);

				}
				else
				{
					string message = "Only number (0 -> 2,55)";
					string title = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem2_Step.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string title = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_Step.Text = lastvalue;
			}
		}

		/// <summary>
		/// Remembers the Rem2 minimum text for rollback.
		/// </summary>
		private void Tb_Rem2_Min_Enter(object sender, System.EventArgs e)								//vsouer do policka
		{
			lastvalue = Tb_Rem2_Min.Text;
		}
		/// <summary>
		/// On the Enter key, validates the Rem2 minimum and writes it, scaled by 100, to
		/// minremote2.
		/// </summary>
		private void Tb_Rem2_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)			//stisknuti klavesy
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
					{
						Monitor.Enter(this);

						Int64 a = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Min.Text) * 100));
						// minremote2 and maxremote2 are written independently. Nothing here checks
						// that the minimum stays below the maximum.
						SetValue(a, minremote2);

						lastvalue = Tb_Rem2_Min.Text;

						Monitor.Exit(this);
				
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
						Tb_Rem2_Min.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_Min.Text = lastvalue;
			}
		}
		/// <summary>
		/// Repeats the minremote2 write on focus loss and records the accepted text.
		/// </summary>
		private void Tb_Rem2_Min_Leave(object sender, System.EventArgs e)								//opusteni policka
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
				{
					Monitor.Enter(this);

					Int64 a = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Min.Text) * 100));
					SetValue(a, minremote2);

					lastvalue = Tb_Rem2_Min.Text;

					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem2_Min.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Remembers the Rem2 maximum text for rollback.
		/// </summary>
		private void Tb_Rem2_Max_Enter(object sender, System.EventArgs e)								//vstup do policka
		{
			lastvalue = Tb_Rem2_Max.Text;
		}
		/// <summary>
		/// On the Enter key, validates the Rem2 maximum and writes it, scaled by 100, to
		/// maxremote2.
		/// </summary>
		private void Tb_Rem2_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)			//stisknuti klavesy
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
					{
						Monitor.Enter(this);

						// Scaled by 100 and rounded. For example, 199.99 becomes 19999.
						Int64 a = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Max.Text) * 100));
						SetValue(a, maxremote2);

						lastvalue = Tb_Rem2_Max.Text;

						Monitor.Exit(this);
				
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
						Tb_Rem2_Max.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_Max.Text = lastvalue;
			}
		}
		/// <summary>
		/// Repeats the maxremote2 write on focus loss. Rejected text is replaced with lastvalue.
		/// </summary>
		private void Tb_Rem2_Max_Leave(object sender, System.EventArgs e)								//opusteni policka
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
				{
					Monitor.Enter(this);

					Int64 a = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Max.Text) * 100));
					SetValue(a, maxremote2);

					lastvalue = Tb_Rem2_Max.Text;

					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem2_Max.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Remembers the Rem2 ShowPlace text for rollback.
		/// </summary>
		private void Tb_Rem2_ShowPlace_Enter(object sender, System.EventArgs e)							//vsoupeni do policka
		{
			lastvalue = Tb_Rem2_ShowPlace.Text;
		}
		/// <summary>
		/// This is the Rem2 counterpart of the Rem1 ShowPlace handler. It packs SetPlace into the
		/// high byte and ShowPlace into the low byte, and sends the word to decplaces5.
		/// </summary>
		private void Tb_Rem2_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)		//stisknuti klavesy
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						try
						{

						Int16 A = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
						Int16 B = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
						// For example, SetPlace 1 and ShowPlace 2 give (1 << 8) + 2 = 258.
						Int64 C = Convert.ToInt16(B << 8) + Convert.ToInt16(A);
						
						SetValue(C, decplaces5);

						lastvalue = Tb_Rem2_ShowPlace.Text;

				
						}
						finally
						{
						// This releases the monitor before any exception reaches the outer catch.
						Monitor.Exit(this);
						}
				
					}
					else
					{
						string message = "Only number (0 -> 2)";
						string title = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
						Tb_Rem2_ShowPlace.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string title = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_ShowPlace.Text = lastvalue;
			}
		}
		/// <summary>
		/// Performs the decplaces5 write when focus leaves ShowPlace. An unparseable SetPlace text
		/// makes this box revert.
		/// </summary>
		private void Tb_Rem2_ShowPlace_Leave(object sender, System.EventArgs e)							//opusteni policka
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					
					Int16 A = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
					Int16 B = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
					Int64 C = Convert.ToInt16(B << 8) + Convert.ToInt16(A);
					
					SetValue(C, decplaces5);

					lastvalue = Tb_Rem2_ShowPlace.Text;
				
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 2)";
					string title = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem2_ShowPlace.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string title = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_ShowPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Remembers the Rem2 SetPlace text for rollback.
		/// </summary>
		private void Tb_Rem2_SetPlace_Enter(object sender, System.EventArgs e)							//vsoupeni do policka
		{
			lastvalue = Tb_Rem2_SetPlace.Text;
		}
		/// <summary>
		/// Writes the packed decplaces5 word when Enter is pressed in Rem2 SetPlace. Unlike the
		/// Rem1 version, it does not adjust any box's MaxLength.
		/// </summary>
		private void Tb_Rem2_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)		//stisknuti klavesy
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						try
						{

						Int16 A = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
						Int16 B = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
						Int64 C = Convert.ToInt16(B << 8) + Convert.ToInt16(A);
						
						// ShowPlace is re-read from its box, so the word always carries both
						// current texts.
						SetValue(C, decplaces5);

						lastvalue = Tb_Rem2_SetPlace.Text;

				
						}
						finally
						{
						Monitor.Exit(this);
						}
				
					}
					else
					{
						string message = "Only number (0 -> 2)";
						string title = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, title, buttons);
						Tb_Rem2_SetPlace.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string title = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_SetPlace.Text = lastvalue;
			}
		}
		/// <summary>
		/// Performs the decplaces5 write on focus loss from Rem2 SetPlace, with the same restore on
		/// failure.
		/// </summary>
		private void Tb_Rem2_SetPlace_Leave(object sender, System.EventArgs e)							//opusteni policka
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					
					Int16 A = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
					Int16 B = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
					Int64 C = Convert.ToInt16(B << 8) + Convert.ToInt16(A);
					
					SetValue(C, decplaces5);

					lastvalue = Tb_Rem2_SetPlace.Text;
				
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 2)";
					string title = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, title, buttons);
					Tb_Rem2_SetPlace.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2)";
				string title = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, title, buttons);
				Tb_Rem2_SetPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the Rem3 value text into the shared lastvalue field when that box gains focus.
		/// </summary>
		private void Tb_Rem3_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem3_Value.Text;
		}


	}
}
