/*
 * Validates numbers typed into the form's Rem3, Rem4 and CO2 text boxes, scales them to integers
 * and passes them to SetValue or SetMaskValue with a fixed second argument; five Display_V2
 * controls forward their symbol registers the same way. Each text box follows one cycle: its Enter
 * handler saves the current text in the shared lastvalue field. Its KeyDown handler (Return only)
 * or Leave handler then parses the text, checks a range and sends the value while holding a lock
 * on the form. On a bad entry it shows a message box and, except for the Min and Max boxes, puts
 * lastvalue back. Each ShowPlace and SetPlace pair is packed into one word, so editing either box
 * resends both.
 */
namespace Caldelio
{
	using System;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	public partial class FormUIxxxBL_fw_0221 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs when focus leaves Tb_Rem3_ShowPlace. It sends the packed place word through
		/// SetValue with decplaces6, then sizes Tb_Rem3_Value to match.
		/// </summary>
		private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
		{
			
			try
			{
				if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text)<=2 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
				{
					// Monitor.Exit is in the finally block, so the lock on the form is released
					// even when a conversion or SetValue throws. The exception still reaches the
					// outer catch.
					System.Threading.Monitor.Enter(this);
					try
					{
					// Convert.ToInt64 rounds to the nearest whole number, with halves going to the
					// even neighbour, so 1.4 becomes 1, 1.5 becomes 2 and 0.5 becomes 0.
					short small = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
					// Tb_Rem3_SetPlace is parsed without its own range check. If it holds no
					// number, this edit fails and ShowPlace is reset even though its own text was
					// valid.
					short big = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
					// SetPlace fills the high byte and ShowPlace the low byte. SetPlace 1 with
					// ShowPlace 2 gives (1 << 8) + 2 = 258, and both at 0 give 0.
					long value = (Convert.ToInt16(big<<8)+(Convert.ToInt16(small)));
					SetValue(value, decplaces6);
					// Saved only after SetValue returns. If the user presses Return, edits again
					// and then leaves with a bad entry, the box goes back to the value last sent.
					lastvalue = Tb_Rem3_ShowPlace.Text;
					// These compare the raw text, so an in-range entry written differently, such
					// as "02", is sent but leaves MaxLength unchanged.
					if (Tb_Rem3_ShowPlace.Text == "2")
					{
						// A ShowPlace of 2 allows seven characters in Tb_Rem3_Value, 1 allows six
						// and 0 allows five, one extra character per step.
						Tb_Rem3_Value.MaxLength = 7;
					}
					else if (Tb_Rem3_ShowPlace.Text == "1")
					{
						Tb_Rem3_Value.MaxLength = 6;
					}
					else if (Tb_Rem3_ShowPlace.Text == "0")
					{
						Tb_Rem3_Value.MaxLength = 5;
					}
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					// Reports the rejected entry and resets the box to whatever lastvalue holds at
					// this moment.
					DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					Tb_Rem3_ShowPlace.Text = lastvalue;
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Rem3_ShowPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus, so KeyDown or Leave can put it back if the new entry is
		/// rejected.
		/// </summary>
		private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_SetPlace.Text;
		}

		/// <summary>
		/// Return sends the same packed word that leaving the box sends, so the value reaches
		/// SetValue without waiting for focus to move. Other keys are ignored.
		/// </summary>
		private void Tb_Rem3_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem3_SetPlace.Text)<=2 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						// The low byte comes from Tb_Rem3_ShowPlace, which this handler does not
						// range-check.
						short small = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
						short big = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
						long value = (Convert.ToInt16(big<<8)+(Convert.ToInt16(small)));

                        SetValue(value, decplaces6);
						lastvalue = Tb_Rem3_SetPlace.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						Tb_Rem3_SetPlace.Text = lastvalue;
					}
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Rem3_SetPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the Return path of Tb_Rem3_SetPlace_KeyDown on focus loss, so a value already
		/// confirmed with Return is sent again when the box is left.
		/// </summary>
		private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem3_SetPlace.Text)<=2 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					short small = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
					short big = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
					long value = (Convert.ToInt16(big<<8)+(Convert.ToInt16(small)));

                    SetValue(value, decplaces6);
					lastvalue = Tb_Rem3_SetPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					Tb_Rem3_SetPlace.Text = lastvalue;
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Rem3_SetPlace.Text = lastvalue;
			}
		}


		/// <summary>
		/// Saves the text on focus so a rejected Tb_Rem4_Value entry can be restored.
		/// </summary>
		private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem4_Value.Text;
		}

		/// <summary>
		/// On Return, sends Tb_Rem4_Value in hundredths through SetValue with remote4.
		/// </summary>
		private void Tb_Rem4_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR is true only when exactly one side holds. -150 gives true ^ false
					// and passes, -200 gives true ^ true and fails, and 250 gives false ^ false
					// and fails. The accepted range is therefore above -200 up to 199.99.
					if (Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						// Scaling by 100 and rounding, rather than truncating, keeps two decimals:
						// 12.34 gives 1234 and -199.99 gives -19999, even when the double product
						// lands just below the whole number.
						long value = (Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text)*100));
						SetValue(value, remote4);
						lastvalue = Tb_Rem4_Value.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						Tb_Rem4_Value.Text = lastvalue;
					}
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Rem4_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Same check and send as the Return path of Tb_Rem4_Value_KeyDown, run on focus loss.
		/// </summary>
		private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					long value = (Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text)*100));
					SetValue(value, remote4);
					lastvalue = Tb_Rem4_Value.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					Tb_Rem4_Value.Text = lastvalue;
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				Tb_Rem4_Value.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the step text on focus for restoring after a rejected entry.
		/// </summary>
		private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem4_Step.Text;
		}

		/// <summary>
		/// On Return, sends Tb_Rem4_Step in hundredths through SetMaskValue with mask 0xff and
		/// step4.
		/// </summary>
		private void Tb_Rem4_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Anything at or below 0 makes both sides true, so the XOR passes only values
					// above 0 up to 2.55. For example, 0.01 becomes 1 and 2.55 becomes 255.
					if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
					{
						System.Threading.Monitor.Enter(this);
						// The scaled result stays within 0 to 255, matching the 0xff mask. A small
						// positive entry such as 0.004 passes the check but rounds to 0.
						UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text)*100));

                        SetMaskValue(0xff, value, step4);
						lastvalue = Tb_Rem4_Step.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						DialogResult dr = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
						Tb_Rem4_Step.Text = lastvalue;
					}
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_Rem4_Step.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of Tb_Rem4_Step_KeyDown with the same range and scaling.
		/// </summary>
		private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
				{
					System.Threading.Monitor.Enter(this);
					UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text)*100));

                    SetMaskValue(0xff, value, step4);
					lastvalue = Tb_Rem4_Step.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					DialogResult dr = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
					Tb_Rem4_Step.Text = lastvalue;
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				Tb_Rem4_Step.Text = lastvalue;
			}
		}


		/// <summary>
		/// Saves the text on focus, although the Min handlers below never read lastvalue back.
		/// </summary>
		private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem4_Min.Text;
		}
		
		/// <summary>
		/// On Return, sends Tb_Rem4_Min in hundredths through SetValue with minremote4, using the
		/// same range as Tb_Rem4_Value.
		/// </summary>
		private void Tb_Rem4_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						long value = (Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text)*100));
						SetValue(value, minremote4);
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						// A rejected entry stays in Tb_Rem4_Min as typed, and a successful send
						// does not update lastvalue.
						DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					}
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Focus-loss twin of Tb_Rem4_Min_KeyDown.
		/// </summary>
		private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					long value = (Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text)*100));
					SetValue(value, minremote4);
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Saves the text on focus, although the Max handlers below never read lastvalue back.
		/// </summary>
		private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem4_Max.Text;
		}
		
		/// <summary>
		/// On Return, sends Tb_Rem4_Max in hundredths through SetValue with maxremote4. Like Min,
		/// it leaves rejected text in place.
		/// </summary>
		private void Tb_Rem4_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200)
					{
						System.Threading.Monitor.Enter(this);
						long value = (Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text)*100));
						SetValue(value, maxremote4);
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					}
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Focus-loss twin of Tb_Rem4_Max_KeyDown.
		/// </summary>
		private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200)
				{
					System.Threading.Monitor.Enter(this);
					long value = (Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text)*100));

                    SetValue(value, maxremote4);
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
			}
		}


		/// <summary>
		/// Saves the text on focus for restoring after a rejected entry.
		/// </summary>
		private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem4_ShowPlace.Text;
		}
		
		/// <summary>
		/// On Return, packs Tb_Rem4_SetPlace and Tb_Rem4_ShowPlace into one word and sends it with
		/// decplaces7.
		/// </summary>
		private void Tb_Rem4_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text)<=2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						short small = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
						short big = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
						// Same layout as the Rem3 pair: SetPlace 2 with ShowPlace 1 gives 513.
						// Unlike Rem3, no MaxLength is adjusted here.
						long value = (Convert.ToInt16(big<<8)+(Convert.ToInt16(small)));
						SetValue(value, decplaces7);
						lastvalue = Tb_Rem4_ShowPlace.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						Tb_Rem4_ShowPlace.Text = lastvalue;
					}
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Rem4_ShowPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of Tb_Rem4_ShowPlace_KeyDown.
		/// </summary>
		private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text)<=2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					short small = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
					short big = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
					long value = (Convert.ToInt16(big<<8)+(Convert.ToInt16(small)));
					SetValue(value, decplaces7);
					lastvalue = Tb_Rem4_ShowPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					Tb_Rem4_ShowPlace.Text = lastvalue;
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Rem4_ShowPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus for restoring after a rejected entry.
		/// </summary>
		private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem4_SetPlace.Text;
		}

		/// <summary>
		/// Return path for Tb_Rem4_SetPlace. Only SetPlace is range-checked, while ShowPlace is
		/// read as it stands.
		/// </summary>
		private void Tb_Rem4_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_Rem4_SetPlace.Text)<=2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
					{
						System.Threading.Monitor.Enter(this);
						try
						{
						short small = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
						short big = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
						long value = (Convert.ToInt16(big<<8)+(Convert.ToInt16(small)));
						SetValue(value, decplaces7);
						lastvalue = Tb_Rem4_SetPlace.Text;
						}
						finally
						{
						System.Threading.Monitor.Exit(this);
						}
					}
					else
					{
						DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						Tb_Rem4_SetPlace.Text = lastvalue;
					}
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Rem4_SetPlace.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of Tb_Rem4_SetPlace_KeyDown, so the word is sent again on leaving.
		/// </summary>
		private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem4_SetPlace.Text)<=2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					short small = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
					short big = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
					long value = (Convert.ToInt16(big<<8)+(Convert.ToInt16(small)));

                    SetValue(value, decplaces7);
					lastvalue = Tb_Rem4_SetPlace.Text;
					}
					finally
					{
					System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					Tb_Rem4_SetPlace.Text = lastvalue;
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				Tb_Rem4_SetPlace.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Writes the control's three symbol registers with three consecutive second arguments.
		/// Pattern n starts at 184 + 3 × (n − 1), so pattern 1 uses 184 to 186 and pattern 5 uses
		/// 196 to 198. These handlers take no lock and do no validation.
		/// </summary>
		private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
			SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
			SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
		}


		private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
			SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
			SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
		}


		private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
			SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
			SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
		}


		private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
			SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
			SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
		}


		private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
		{
			SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
			SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
			SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
		}

		/// <summary>
		/// Shared by every text box. It holds the text from the most recent Enter or successful
		/// send, and it is what a rejected entry is reset to. A restore only matches the right box
		/// when that box's own Enter ran last.
		/// </summary>
		public string lastvalue;
		/// <summary>
		/// Its MaxLength is set from Tb_Rem3_ShowPlace when that box is left.
		/// </summary>
		private System.Windows.Forms.TextBox Tb_Rem3_Value;
		private System.Windows.Forms.TextBox Tb_Rem4_Value;
		private System.Windows.Forms.TextBox Tb_Rem3_ShowPlace;
		private System.Windows.Forms.TextBox Tb_Rem3_SetPlace;
		private System.Windows.Forms.TextBox Tb_Rem4_SetPlace;
		private System.Windows.Forms.TextBox Tb_Rem4_ShowPlace;
		private System.Windows.Forms.TextBox Tb_Rem4_Step;
		private System.Windows.Forms.TextBox Tb_Rem4_Max;
		private System.Windows.Forms.TextBox Tb_Rem4_Min;
		private Display_V2.Display_V2 display_V2_UserPattern2;
		private Display_V2.Display_V2 display_V2_UserPattern3;
		private Display_V2.Display_V2 display_V2_UserPattern4;
		private Display_V2.Display_V2 display_V2_UserPattern5;
		private Display_V2.Display_V2 display_V2_UserPattern1;
		private TextBox Tb_CO2_0percentCO2;
		private TextBox Tb_CO2_100percentCO2;



		/// <summary>
		/// Saves the text on focus for restoring after a rejected entry.
		/// </summary>
		private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_CO2_100percentCO2.Text;
		}

		/// <summary>
		/// On Return, sends Tb_CO2_100percentCO2 as a whole number through SetMaskValue.
		/// </summary>
		private void Tb_CO2_100percentCO2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Anything below 0 makes both sides true and fails, so the accepted range is 0
					// to 65535 inclusive. The value is compared before rounding, so 65535.2 fails.
					if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)
					{
						System.Threading.Monitor.Enter(this);
						// Fractions round to the nearest even whole number: 100.5 gives 100 and
						// 101.5 gives 102. The result always fits in a UInt16.
						UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text)));

                        // Sent with the full 0xffff mask and second argument 201. The 0 percent
                        // box uses 202.
                        SetMaskValue(0xffff, value, 201);
						lastvalue = Tb_CO2_100percentCO2.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						DialogResult dr = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
						Tb_CO2_100percentCO2.Text = lastvalue;
					}
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_100percentCO2.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss twin of Tb_CO2_100percentCO2_KeyDown.
		/// </summary>
		private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)
				{
					System.Threading.Monitor.Enter(this);
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text)));

                    SetMaskValue(0xffff, value, 201);
					lastvalue = Tb_CO2_100percentCO2.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					DialogResult dr = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
					Tb_CO2_100percentCO2.Text = lastvalue;
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_100percentCO2.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text on focus for restoring after a rejected entry.
		/// </summary>
		private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_CO2_0percentCO2.Text;
		}

		/// <summary>
		/// On Return, sends Tb_CO2_0percentCO2 with the same range and rounding as the 100 percent
		/// box, but with second argument 202.
		/// </summary>
		private void Tb_CO2_0percentCO2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0)
					{
						System.Threading.Monitor.Enter(this);
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text)));

                        SetMaskValue(0xffff, value, 202);
						lastvalue = Tb_CO2_0percentCO2.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						DialogResult dr = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
						Tb_CO2_0percentCO2.Text = lastvalue;
					}
				}
			}
			catch (System.Exception )
			{
				DialogResult dr = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
				Tb_CO2_0percentCO2.Text = lastvalue;
			}
		}
	}
}
