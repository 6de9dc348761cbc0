/*
 * Validates and commits the numeric settings typed into the text boxes for two remotes on this
 * form. Each box follows one pattern: its Enter handler copies the current text into the shared
 * lastvalue field, then a KeyDown handler (on Return) or the Leave handler parses the text, checks
 * its range, scales it to an integer and passes it to SetValue or SetMaskValue with a target
 * field, while holding the form's monitor. Out-of-range or unparsable input shows a message box,
 * and most handlers also put lastvalue back into the box. Because one lastvalue field serves every
 * box, it holds a box's earlier text only if that box's Enter ran after any other handler last
 * changed it.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0217 : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Commits the first remote's value when focus leaves the box. The text is parsed with the
		/// current culture's number format, and a parse or conversion exception goes to the catch,
		/// which answers it the same way as an out-of-range number.
		/// </summary>
		private void Tb_Rem1_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah
				// The XOR accepts exactly -200 < x <= 199.99. For example, 150 gives true^false
				// and is accepted, 199.995 gives false^false and -200 gives true^true, so both of
				// those are rejected. The text is converted twice, and both conversions must
				// succeed.
				if(Convert.ToDouble(Tb_Rem1_Value.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <= -200) 
				{
					Monitor.Enter(this);
					// Scales to hundredths, so 12.34 becomes 1234 and -199.99 becomes -19999.
					// Convert.ToInt64 rounds to the nearest whole number (ties to even) rather
					// than cutting off, so a product like 1233.9999999 still gives 1234 and a
					// third decimal is rounded away.
					long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text)*100);
					SetValue(hodnota, remote1);
					// lastvalue changes only after SetValue returns, so a later rejection in this
					// box restores this accepted text.
					lastvalue = Tb_Rem1_Value.Text;
					Monitor.Exit(this);
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (-199,99 -> +199,99)");
					string caption = ("Only number (-199,99 -> +199,99)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					// Puts back whatever text the most recent Enter handler or successful commit
					// stored in the shared lastvalue.
					Tb_Rem1_Value.Text=lastvalue;
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				// Reached for empty or non-numeric text (FormatException) or a number beyond
				// double's range (OverflowException). It shows the same message as the range check
				// and undoes the edit the same way.
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem1_Value.Text=lastvalue;
			}
		}
			
		/// <summary>
		/// Stores the step box's text so that a rejected edit can be undone later.
		/// </summary>
		private void Tb_Rem1_Step_Enter(object sender, System.EventArgs e)
		{	
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem1_Step.Text;
		}

		/// <summary>
		/// Commits the first remote's step on Return without waiting for focus to leave, and other
		/// keys do nothing. On this path lastvalue is not updated on success and the text is not
		/// restored on rejection.
		/// </summary>
		private void Tb_Rem1_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	//je-li stisknuta ENTER
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{	// overeni, zda value neni mimo rozsah
					// Because of the XOR, the accepted range is 0 < x <= 2.55. A value of 0 makes
					// both halves true and is rejected, and 2.56 makes both halves false.
					if(Convert.ToDouble(Tb_Rem1_Step.Text)<= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= 0) 
					{
						Monitor.Enter(this);
						// Places the step in the high byte. For example, 1.5 becomes 150, and
						// shifting it left by 8 gives 38400 (0x9600). The largest step, 2.55,
						// gives 255 << 8 = 65280 (0xFF00), which still fits a ushort.
						ushort step = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text)*100)<<8);
						// The mask 0xff00 covers the same high byte that step occupies. The second
						// remote's step handlers use the low byte with 0x00ff and step3 instead of
						// step2.
						SetMaskValue((long)0xff00,step,step2);
						Monitor.Exit(this);
					}
					else
					{	// hlaska ve stejnem jazyce
						string message = ("Only number (0 -> 2,55)");
						string caption = ("Only number (0 -> 2,55)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						// The rejected text stays in the box here, and the Leave handler checks it
						// again when focus moves away.
						DialogResult result = MessageBox.Show(message, caption,buttons);
					}	
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (0 -> 2,55)");
				string caption = ("Only number (0 -> 2,55)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				// A parse failure on Return shows the message but leaves the box's text as typed.
				DialogResult result = MessageBox.Show(message, caption,buttons);
			}
		}

		/// <summary>
		/// Same check and encoding as the Return path, but on leaving the box. Pressing Return and
		/// then leaving therefore sends the same step twice.
		/// </summary>
		private void Tb_Rem1_Step_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah
				if(Convert.ToDouble(Tb_Rem1_Step.Text)<= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= 0)
				{
					Monitor.Enter(this);
					// For example, 0.25 gives 25 << 8 = 6400 (0x1900), so the low byte stays zero.
					ushort step = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text)*100)<<8);
					SetMaskValue((long)0xff00,step,step2);
					// Recorded inside the lock after the write, as in the value box.
					lastvalue = Tb_Rem1_Step.Text;
					Monitor.Exit(this);
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (0 -> 2,55)");
					string caption = ("Only number (0 -> 2,55)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					// Undoes the rejected step with the shared lastvalue.
					Tb_Rem1_Step.Text=lastvalue;
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (0 -> 2,55)");
				string caption = ("Only number (0 -> 2,55)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem1_Step.Text=lastvalue;
			}
		}

		/// <summary>
		/// Records the minimum box's text for undo on Leave.
		/// </summary>
		private void Tb_Rem1_Min_Enter(object sender, System.EventArgs e)
		{
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem1_Min.Text;
		}

		/// <summary>
		/// Return commits the first remote's minimum into minremote1. It uses the same -200 &lt; x
		/// &lt;= 199.99 check and hundredths scaling as the value box.
		/// </summary>
		private void Tb_Rem1_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//je-li stisknuta ENTER
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{	// overeni, zda value neni mimo rozsah
					if(Convert.ToDouble(Tb_Rem1_Min.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
					{
						Monitor.Enter(this);
						long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text)*100);
						// For example, -50.5 is sent as -5050.
						SetValue(hodnota,minremote1);
						Monitor.Exit(this);
					}
					else
					{	// hlaska ve stejnem jazyce
						// Rejected text stays in the box, and this path neither reads nor writes
						// lastvalue.
						string message = ("Only number (-199,99 -> +199,99)");
						string caption = ("Only number (-199,99 -> +199,99)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption,buttons);
					}	
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
			}
		}

		/// <summary>
		/// Commits the minimum when focus leaves. On a rejection or parse error, the text is
		/// replaced with lastvalue.
		/// </summary>
		private void Tb_Rem1_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah			
				if(Convert.ToDouble(Tb_Rem1_Min.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
				{
					Monitor.Enter(this);
					long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text)*100);
					SetValue(hodnota,minremote1);
					// Accepted text becomes the undo point for this box.
					lastvalue = Tb_Rem1_Min.Text;
					Monitor.Exit(this);
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (-199,99 -> +199,99)");
					string caption = ("Only number (-199,99 -> +199,99)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					Tb_Rem1_Min.Text=lastvalue;
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem1_Min.Text=lastvalue;
			}
		}

		/// <summary>
		/// Records the maximum box's text for undo on Leave.
		/// </summary>
		private void Tb_Rem1_Max_Enter(object sender, System.EventArgs e)
		{
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem1_Max.Text;
		}

		/// <summary>
		/// Return commits the first remote's maximum into maxremote1.
		/// </summary>
		private void Tb_Rem1_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	//je-li stisknuta ENTER
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{	// overeni, zda value neni mimo rozsah
					if(Convert.ToDouble(Tb_Rem1_Max.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
					{
						Monitor.Enter(this);
						long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text)*100);
						// Each bound is checked only against -200 < x <= 199.99. Nothing here
						// compares the maximum with the minimum.
						SetValue(hodnota,maxremote1);
						Monitor.Exit(this);
					}
					else
					{	// hlaska ve stejnem jazyce
						string message = ("Only number (-199,99 -> +199,99)");
						string caption = ("Only number (-199,99 -> +199,99)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption,buttons);
					}	
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
			}
		}

		/// <summary>
		/// Commits the maximum when focus leaves, with the same range, scaling and undo as the
		/// minimum box.
		/// </summary>
		private void Tb_Rem1_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah
				if(Convert.ToDouble(Tb_Rem1_Max.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
				{
					Monitor.Enter(this);
					long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text)*100);
					// For example, 100 is sent as 10000.
					SetValue(hodnota,maxremote1);
					lastvalue = Tb_Rem1_Max.Text;
					Monitor.Exit(this);
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (-199,99 -> +199,99)");
					string caption = ("Only number (-199,99 -> +199,99)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					Tb_Rem1_Max.Text=lastvalue;
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem1_Max.Text=lastvalue;
			}
		}

		/// <summary>
		/// Records the ShowPlace text for undo.
		/// </summary>
		private void Tb_Rem1_ShowPlace_Enter(object sender, System.EventArgs e)
		{
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem1_ShowPlace.Text;
		}

		/// <summary>
		/// Return packs both place settings of the first remote into one word for decplaces4.
		/// Because the whole word is rewritten, both boxes are read each time either one is edited.
		/// </summary>
		private void Tb_Rem1_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	//je-li stisknuta ENTER
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{	// overeni, zda value neni mimo rozsah
					// Both bounds, 0 and 2, are checked here.
					if(Convert.ToDouble(Tb_Rem1_ShowPlace.Text)<= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						// The try/finally releases the monitor even when parsing the other box or
						// SetValue throws. The exception still reaches the outer catch.
						try
						{
						// Only this box's text passed the 0..2 check. A fractional entry is
						// rounded, so 1.5 becomes 2 and 0.5 becomes 0 (ties to even).
						short version = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
						// SetPlace is read here with no range check. If its text is empty or not
						// numeric, the exception is reported as an error in ShowPlace and
						// ShowPlace is restored.
						short decimal_place = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
						// SetPlace goes into the high byte and ShowPlace into the low byte. For
						// example, SetPlace 2 and ShowPlace 1 give (2 << 8) + 1 = 513, which is
						// 0x0201.
						long value = Convert.ToInt16(decimal_place<<8) + Convert.ToInt16(version);
						SetValue(value, decplaces4);
						lastvalue=Tb_Rem1_ShowPlace.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{	// hlaska ve stejnem jazyce
						string message = ("Only number (0 -> 2)");
						string caption = ("Only number (0 -> 2)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption,buttons);
						// Unlike the other Return handlers of the first remote, this one restores
						// lastvalue on rejection.
						Tb_Rem1_ShowPlace.Text=lastvalue;
					}	
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (0 -> 2)");
				string caption = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem1_ShowPlace.Text=lastvalue;
			}
		}

		/// <summary>
		/// Performs the same packing as the Return path when focus leaves ShowPlace.
		/// </summary>
		private void Tb_Rem1_ShowPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah		
				if(Convert.ToDouble(Tb_Rem1_ShowPlace.Text)<= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					short version = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
					short decimal_place = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
					// The packing is repeated unchanged, so the word always carries the current
					// text of both boxes.
					long value = Convert.ToInt16(decimal_place<<8) + Convert.ToInt16(version);
					SetValue(value, decplaces4);			
					lastvalue=Tb_Rem1_ShowPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);	
					}
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (0 -> 2)");
					string caption = ("Only number (0 -> 2)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					Tb_Rem1_ShowPlace.Text=lastvalue;
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (0 -> 2)");
				string caption = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem1_ShowPlace.Text=lastvalue;
			}
		}

		/// <summary>
		/// Records the SetPlace text for undo.
		/// </summary>
		private void Tb_Rem1_SetPlace_Enter(object sender, System.EventArgs e)
		{
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem1_SetPlace.Text;
		}

		/// <summary>
		/// Return commits the packed place word and then sizes the first remote's value box to fit
		/// the chosen number of decimals.
		/// </summary>
		private void Tb_Rem1_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	//je-li stisknuta ENTER
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{	// overeni, zda value neni mimo rozsah
					if(Convert.ToDouble(Tb_Rem1_SetPlace.Text)<= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0)
					{
						Monitor.Enter(this);
						try
						{
						// ShowPlace is read here without a range check, the mirror of the
						// ShowPlace handlers reading SetPlace.
						short version = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
						short decimal_place = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
						long value = Convert.ToInt16(decimal_place<<8) + Convert.ToInt16(version);
						SetValue(value, decplaces4);
						// After the commit, the value box's MaxLength follows the chosen count.
						// The checks below compare the raw text exactly, so input such as 2.0 or
						// 02 passes the range check yet leaves MaxLength unchanged.
						lastvalue=Tb_Rem1_SetPlace.Text;
						
						// pokud se usetri 2 des. mista, nastavi se maxlength polik na 7
						if(Tb_Rem1_SetPlace.Text=="2")
						{
							// Seven characters fit the widest two-decimal entry, -199.99.
							Tb_Rem1_Value.MaxLength=7;
						}
						else if(Tb_Rem1_SetPlace.Text=="1")
						{
							// Six characters fit -199.9.
							Tb_Rem1_Value.MaxLength=6;
						}
						else if(Tb_Rem1_SetPlace.Text=="0")
						{
							Tb_Rem1_Value.MaxLength=5;
						}
						
						}
						finally
						{
						// The monitor is released whether or not one of the MaxLength branches
						// ran.
						Monitor.Exit(this);
						}
					}
					else
					{	// hlaska ve stejnem jazyce
						string message = ("Only number (0 -> 2)");
						string caption = ("Only number (0 -> 2)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption,buttons);
						Tb_Rem1_SetPlace.Text=lastvalue;
					}
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (0 -> 2)");
				string caption = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem1_SetPlace.Text=lastvalue;
			}
		}

		/// <summary>
		/// Leaving the box commits the same packed word as the Return path, but it does not adjust
		/// the value box's MaxLength.
		/// </summary>
		private void Tb_Rem1_SetPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah		
				if(Convert.ToDouble(Tb_Rem1_SetPlace.Text)<= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0)
				{
					Monitor.Enter(this);
					try
					{
					// For example, ShowPlace 0 with SetPlace 1 packs to 256, which is 0x0100.
					short version = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
					short decimal_place = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
					long value = Convert.ToInt16(decimal_place<<8) + Convert.ToInt16(version);
					SetValue(value, decplaces4);			
					lastvalue=Tb_Rem1_SetPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (0 -> 2)");
					string caption = ("Only number (0 -> 2)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					Tb_Rem1_SetPlace.Text=lastvalue;
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (0 -> 2)");
				string caption = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem1_SetPlace.Text=lastvalue;
			}
		}

		/// <summary>
		/// Records the second remote's value text for undo.
		/// </summary>
		private void Tb_Rem2_Value_Enter(object sender, System.EventArgs e)
		{
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem2_Value.Text;
		}

		/// <summary>
		/// For the second remote, the Return path also records lastvalue on success and restores it
		/// on rejection, the same as its Leave handler.
		/// </summary>
		private void Tb_Rem2_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	//je-li stisknuta ENTER
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{	// overeni, zda value neni mimo rozsah
					if(Convert.ToDouble(Tb_Rem2_Value.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
					{
						Monitor.Enter(this);
						long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text)*100);
						// Written to remote2 in hundredths, so -0.01 becomes -1.
						SetValue(hodnota,remote2);
						lastvalue=Tb_Rem2_Value.Text;
						Monitor.Exit(this);
					}
					else
					{	// hlaska ve stejnem jazyce
						string message = ("Only number (-199,99 -> +199,99)");
						string caption = ("Only number (-199,99 -> +199,99)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption,buttons);
						Tb_Rem2_Value.Text=lastvalue;
					}	
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem2_Value.Text=lastvalue;
			}
		}

		/// <summary>
		/// Commits the second remote's value when focus leaves, with the same -200 &lt; x &lt;=
		/// 199.99 range.
		/// </summary>
		private void Tb_Rem2_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah			
				if(Convert.ToDouble(Tb_Rem2_Value.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
				{
					Monitor.Enter(this);
					long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text)*100);
					SetValue(hodnota,remote2);
					lastvalue=Tb_Rem2_Value.Text;
					Monitor.Exit(this);
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (-199,99 -> +199,99)");
					string caption = ("Only number (-199,99 -> +199,99)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					Tb_Rem2_Value.Text=lastvalue;
				}	
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem2_Value.Text=lastvalue;
			}
		}

		private void Tb_Rem2_Step_Enter(object sender, System.EventArgs e)
		{
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem2_Step.Text;
		}

		/// <summary>
		/// Return commits the second remote's step, accepting 0 &lt; x &lt;= 2.55 through the same
		/// XOR test.
		/// </summary>
		private void Tb_Rem2_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	//je-li stisknuta ENTER
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{	// overeni, zda value neni mimo rozsah
					if(Convert.ToDouble(Tb_Rem2_Step.Text)<= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
					{
						Monitor.Enter(this);
						// There is no shift here, so the step occupies the low byte. For example,
						// 2.55 gives 255 (0x00FF) and 0.01 gives 1.
						ushort step = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text)*100));
						// The 0x00ff mask matches that low byte and targets step3.
						SetMaskValue((long)0x00ff,step,step3);
						lastvalue=Tb_Rem2_Step.Text;
						Monitor.Exit(this);
					}
					else
					{	// hlaska ve stejnem jazyce
						string message = ("Only number (0 -> 2,55)");
						string caption = ("Only number (0 -> 2,55)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption,buttons);
						Tb_Rem2_Step.Text=lastvalue;
					}
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (0 -> 2,55)");
				string caption = ("Only number (0 -> 2,55)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem2_Step.Text=lastvalue;
			}
		}

		private void Tb_Rem2_Step_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah		
				if(Convert.ToDouble(Tb_Rem2_Step.Text)<= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
				{
					Monitor.Enter(this);
					// The low-byte encoding is the same as on Return, so 1.2 gives 120 (0x0078).
					ushort step = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text)*100));
					SetMaskValue((long)0x00ff,step,step3);
					lastvalue=Tb_Rem2_Step.Text;
					Monitor.Exit(this);
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (0 -> 2,55)");
					string caption = ("Only number (0 -> 2,55)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					Tb_Rem2_Step.Text=lastvalue;
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (0 -> 2,55)");
				string caption = ("Only number (0 -> 2,55)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem2_Step.Text=lastvalue;
			}
		}

		private void Tb_Rem2_Min_Enter(object sender, System.EventArgs e)
		{
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem2_Min.Text;
		}

		/// <summary>
		/// Return commits the second remote's minimum into minremote2 and keeps lastvalue in step
		/// with the accepted text.
		/// </summary>
		private void Tb_Rem2_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	//je-li stisknuta ENTER
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{	// overeni, zda value neni mimo rozsah
					if(Convert.ToDouble(Tb_Rem2_Min.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
					{
						Monitor.Enter(this);
						long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text)*100);
						// For example, 199.99 is sent as 19999.
						SetValue(hodnota,minremote2);
						lastvalue = Tb_Rem2_Min.Text;
						Monitor.Exit(this);
					}
					else
					{	// hlaska ve stejnem jazyce
						string message = ("Only number (-199,99 -> +199,99)");
						string caption = ("Only number (-199,99 -> +199,99)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption,buttons);
						Tb_Rem2_Min.Text=lastvalue;
					}	
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem2_Min.Text=lastvalue;
			}
		}

		/// <summary>
		/// Commits the second remote's minimum when focus leaves.
		/// </summary>
		private void Tb_Rem2_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah		
				if(Convert.ToDouble(Tb_Rem2_Min.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
				{
					Monitor.Enter(this);
					long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text)*100);
					SetValue(hodnota,minremote2);
					lastvalue = Tb_Rem2_Min.Text;
					Monitor.Exit(this);	
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (-199,99 -> +199,99)");
					string caption = ("Only number (-199,99 -> +199,99)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					Tb_Rem2_Min.Text=lastvalue;
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem2_Min.Text=lastvalue;
			}
		}

		private void Tb_Rem2_Max_Enter(object sender, System.EventArgs e)
		{
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem2_Max.Text;
		}

		/// <summary>
		/// Return commits the second remote's maximum into maxremote2, again with no comparison
		/// against the minimum.
		/// </summary>
		private void Tb_Rem2_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	//je-li stisknuta ENTER
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{	// overeni, zda value neni mimo rozsah
					if(Convert.ToDouble(Tb_Rem2_Max.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
					{
						Monitor.Enter(this);
						long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text)*100);
						// For example, -12.5 is sent as -1250.
						SetValue(hodnota,maxremote2);
						lastvalue=Tb_Rem2_Max.Text;
						Monitor.Exit(this);
					}
					else
					{	// hlaska ve stejnem jazyce
						string message = ("Only number (-199,99 -> +199,99)");
						string caption = ("Only number (-199,99 -> +199,99)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption,buttons);
						Tb_Rem2_Max.Text=lastvalue;
					}	
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem2_Max.Text=lastvalue;
			}
		}

		/// <summary>
		/// Commits the second remote's maximum when focus leaves. Rejected or unparsable text is
		/// replaced with lastvalue.
		/// </summary>
		private void Tb_Rem2_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{	// overeni, zda value neni mimo rozsah
				if(Convert.ToDouble(Tb_Rem2_Max.Text)<= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
				{
					Monitor.Enter(this);
					long hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text)*100);
					SetValue(hodnota,maxremote2);
					lastvalue = Tb_Rem2_Max.Text;
					Monitor.Exit(this);
				}
				else
				{	// hlaska ve stejnem jazyce
					string message = ("Only number (-199,99 -> +199,99)");
					string caption = ("Only number (-199,99 -> +199,99)");
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption,buttons);
					Tb_Rem2_Max.Text=lastvalue;
				}
			}
			catch(Exception )
			{
				// hlaska ve stejnem jazyce
				string message = ("Only number (-199,99 -> +199,99)");
				string caption = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption,buttons);
				Tb_Rem2_Max.Text=lastvalue;
			}
		}

		/// <summary>
		/// Records the second remote's ShowPlace text into the shared lastvalue.
		/// </summary>
		private void Tb_Rem2_ShowPlace_Enter(object sender, System.EventArgs e)
		{
			// nactu hodnotu textboxu
			lastvalue = Tb_Rem2_ShowPlace.Text;
		}

	}
}
