/*
 * Turns numbers typed into the form's text boxes into integers and writes them through SetValue or
 * SetMaskValue to targets such as decplaces3, decplaces4, remote1, minremote1, step2 and step3.
 * Enter handlers save the box's current text in the shared lastvalue field before editing begins.
 * KeyDown handlers act only on Return, and Leave handlers act when focus moves away. Both kinds
 * parse and range-check the text, convert it, and call the setter while holding the monitor on the
 * form instance. Parse failures and out-of-range values show a message box, and most paths then
 * put the lastvalue text back.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
	public partial class FormUIxxx_fw_0205 : System.Windows.Forms.Form
	{
		/// <summary>
		/// On Return, packs the SetPlace number into the high byte and the ShowPlace number into
		/// the low byte of one value sent to decplaces3. lastvalue holds whatever text any handler
		/// in this form wrote to it most recently.
		/// </summary>
		private void Tb_Rem0_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Only Return triggers a send; e.Handled is not set, so every key, Return
				// included, still reaches the text box normally.
				if(e.KeyCode == Keys.Return)
				{
					// The range 0 to 2 is tested here; the value is also truncated to a whole
					// number before it is packed, so 1.7 is sent as 2 after rounding.
					if(Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)
					{
						// The monitor on this form is held across the packing and the SetValue
						// call, and the finally releases it even if parsing or SetValue throws,
						// before the outer catch runs.
						Monitor.Enter(this);	
						try
						{
						// ShowPlace is parsed here without its own range check, and text there
						// that fails to parse reaches the catch, which restores SetPlace rather
						// than ShowPlace. Convert.ToInt64 rounds to the nearest integer with ties
						// to even, so 0.5 becomes 0 and 1.5 becomes 2.
						short temp=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
						short tempshowplace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
						// SetPlace is shifted into the high byte: SetPlace 2 and ShowPlace 1 give
						// (2 << 8) + 1 = 513, and SetPlace 0 with ShowPlace 2 gives 2.
						Int64 ToSend=Convert.ToInt16(tempshowplace<<8)+Convert.ToInt16(temp);
						SetValue(ToSend, decplaces3);
						// lastvalue changes only after SetValue returns, so if the send throws,
						// the previous text stays as the restore point.
						lastvalue=Tb_Rem0_SetPlace.Text;
					
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						String messageBoxText = "Only number (0 -> 2)";
						String caption = "Only number (0 -> 2)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(messageBoxText, caption, button);
						// The rejected text is replaced by lastvalue, which is either the text
						// saved on entry or the text of the last successful send.
						Tb_Rem0_SetPlace.Text=lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				// Reached for unparsable text in either place box, for example an empty SetPlace
				// after the user clears it.
				String messageBoxText = "Only number (0 -> 2)";
				String caption = "Only number (0 -> 2)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem0_SetPlace.Text=lastvalue;
			}							
		}

		/// <summary>
		/// Repeats the KeyDown path without a key test, so pressing Return and then moving focus
		/// away sends the same packed value to decplaces3 a second time.
		/// </summary>
		private void Tb_Rem0_SetPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Fractions inside 0 to 2 pass this check, such as 0.4, which the rounding below
				// turns into 0.
				if(Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)
				{
					Monitor.Enter(this);	
					try
					{
					short temp=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
					short tempshowplace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
					Int64 ToSend=Convert.ToInt16(tempshowplace<<8)+Convert.ToInt16(temp);
					SetValue(ToSend, decplaces3);
					lastvalue=Tb_Rem0_SetPlace.Text;
					
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					String messageBoxText = "Only number (0 -> 2)";
					String caption = "Only number (0 -> 2)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					Tb_Rem0_SetPlace.Text=lastvalue;
				}
			}
			catch(Exception ex)
			{
				String messageBoxText = "Only number (0 -> 2)";
				String caption = "Only number (0 -> 2)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem0_SetPlace.Text=lastvalue;
			}	
		}

		/// <summary>
		/// Saving the text on entry gives the KeyDown and Leave handlers something to restore.
		/// Because lastvalue is one field shared by all the boxes, it reflects whichever handler
		/// wrote it last.
		/// </summary>
		private void Tb_Rem1_Value_Enter(object sender, System.EventArgs e)
		{
            lastvalue = Tb_Rem1_Value.Text;
		}

        /// <summary>
        /// Sends the value to remote1 in hundredths: the text is parsed, multiplied by 100 and
        /// rounded to an Int64, so -12.5 becomes -1250 and 199.99 becomes 19999.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// The XOR is true only when exactly one comparison holds, which means values
					// above -200.00 and up to 199.99. For 150 it is true ^ false, so 150 is
					// accepted; for 250 it is false ^ false and for -250 it is true ^ true, so
					// both are rejected.
					if(Convert.ToDouble(Tb_Rem1_Value.Text) <=199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <=-200.00)
					{
						Monitor.Enter(this);	
						
						Int64 tosend=Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text)*100);
						SetValue(tosend,remote1);
						lastvalue=Tb_Rem1_Value.Text;
					
						Monitor.Exit(this);
						
					}
					else
					{
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(messageBoxText, caption, button);
						Tb_Rem1_Value.Text=lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
                String messageBoxText = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem1_Value.Text=lastvalue;
			}	
		}

        /// <summary>
        /// Runs the same check and scaling as the Return path, triggered by focus leaving the box.
        /// A value already sent with Return is sent to remote1 again here.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Rem1_Value.Text) <=199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <=-200.00)
				{
					Monitor.Enter(this);	
						
					Int64 tosend=Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text)*100);
					SetValue(tosend,remote1);
					lastvalue=Tb_Rem1_Value.Text;
					
					Monitor.Exit(this);
						
				}
				else
				{
					String messageBoxText = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					Tb_Rem1_Value.Text=lastvalue;
				}
			}
			catch(Exception ex)
			{
				String messageBoxText = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem1_Value.Text=lastvalue;
			}	
		}
	
		/// <summary>
		/// Saves the step text so the Leave handler can restore it; the KeyDown handler below does
		/// not write it back.
		/// </summary>
		private void Tb_Rem1_Step_Enter(object sender, System.EventArgs e)
		{
            lastvalue = Tb_Rem1_Step.Text;
		}

        /// <summary>
        /// Passes SetMaskValue the mask 65280, which is 0xFF00, together with a step value already
        /// shifted into that upper byte for step2.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Accepts values greater than 0 and up to 2.55. For 0 both comparisons are
					// true, so the XOR is false and 0 is rejected; for 1 it is true ^ false, so 1
					// passes.
					if(Convert.ToDouble(Tb_Rem1_Step.Text) <=2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text)<=0)
					{
						Monitor.Enter(this);	
						
                        // The step is scaled to hundredths and moved to the high byte: 1.5 becomes
                        // 150, then 150 << 8 = 38400. The top value 2.55 rounds to 255 and gives
                        // 65280, which still fits in UInt16.
                        UInt16 tosend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)<<8);
						SetMaskValue(65280,tosend,step2);
					
						Monitor.Exit(this);
						
					}
					else
					{
                        // On rejection this Return path shows the message but keeps the typed text
                        // and leaves lastvalue alone, so the Leave handler checks the same text
                        // again when focus moves.
                        String messageBoxText = "Only number (0 -> 2,55)";
						String caption = "Only number (0 -> 2,55)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					}
				}
			}
			catch(Exception ex)
			{
                String messageBoxText = "Only number (0 -> 2,55)";
				String caption = "Only number (0 -> 2,55)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
			}	
		}

        /// <summary>
        /// Focus-loss version of the step send. Unlike the Return path, it records lastvalue after
        /// sending and restores it on bad input.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Rem1_Step.Text) <=2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text)<=0)
				{
					Monitor.Enter(this);
						
                    UInt16 tosend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)<<8);
					SetMaskValue(65280,tosend,step2);
					lastvalue=Tb_Rem1_Step.Text;
					
					Monitor.Exit(this);
						
				}
				else
				{
                    String messageBoxText = "Only number (0 -> 2,55)";
					String caption = "Only number (0 -> 2,55)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					Tb_Rem1_Step.Text=lastvalue;
				}
			}
			catch(Exception ex)
			{
                String messageBoxText = "Only number (0 -> 2,55)";
				String caption = "Only number (0 -> 2,55)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem1_Step.Text=lastvalue;
			}	
        }
    
        /// <summary>
        /// Records the minimum's text as the restore point for the Leave handler.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// Sends the minimum to minremote1 in hundredths, using the same XOR check as the value
        /// box, which accepts values above -200 and up to 199.99. On Return the text is neither
        /// saved to lastvalue nor restored on rejection.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(Convert.ToDouble(Tb_Rem1_Min.Text) <=199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <=-200.00)
					{
						Monitor.Enter(this);	
						
						// For example, 20.25 becomes 2025 before SetValue.
						Int64 tosend=Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text)*100);
						SetValue(tosend,minremote1);
					
						Monitor.Exit(this);
						
					}
					else
					{
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					}
				}
			}
			catch(Exception ex)
			{
                String messageBoxText = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
			}	
		}

        /// <summary>
        /// On focus loss the same conversion runs, and here lastvalue is updated after the send and
        /// used to restore rejected text.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Rem1_Min.Text) <=199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <=-200.00)
				{
					Monitor.Enter(this);
						
					Int64 tosend=Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text)*100);
					SetValue(tosend,minremote1);
					lastvalue=Tb_Rem1_Min.Text;
					
					Monitor.Exit(this);
						
				}
				else
				{
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					Tb_Rem1_Min.Text=lastvalue;
				}
			}
			catch(Exception ex)
			{
                String messageBoxText = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem1_Min.Text=lastvalue;
			}	
		}

        private void Tb_Rem1_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// Sends the maximum to maxremote1 in hundredths, so 150 becomes 15000. Like the minimum's
        /// Return path, it leaves the typed text in place on rejection.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(Convert.ToDouble(Tb_Rem1_Max.Text) <=199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <=-200.00)
					{
						Monitor.Enter(this);	
						
						Int64 tosend=Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text)*100);
						SetValue(tosend,maxremote1);
					
						Monitor.Exit(this);
						
					}
					else
					{
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					}
				}
			}
			catch(Exception ex)
			{
                String messageBoxText = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
			}	
		}

        private void Tb_Rem1_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Rem1_Max.Text) <=199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <=-200.00)
				{
					Monitor.Enter(this);
						
					Int64 tosend=Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text)*100);
					SetValue(tosend,maxremote1);
					lastvalue=Tb_Rem1_Max.Text;
					
					Monitor.Exit(this);
						
				}
				else
				{
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					Tb_Rem1_Max.Text=lastvalue;
				}
			}
			catch(Exception ex)
			{
                String messageBoxText = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem1_Max.Text=lastvalue;
			}	
		}

		/// <summary>
		/// Records the ShowPlace text as the restore point for the two handlers below.
		/// </summary>
		private void Tb_Rem1_ShowPlace_Enter(object sender, System.EventArgs e)
		{
            lastvalue = Tb_Rem1_ShowPlace.Text;
		}

        /// <summary>
        /// Uses the same two-byte layout as the Rem0 handlers but sends to decplaces4. This box
        /// supplies the low byte and Tb_Rem1_SetPlace the high byte, so editing either box resends
        /// both parts.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)
					{
						Monitor.Enter(this);	
						try
						{
						short temp=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
						// SetPlace is read from its box as it stands, without a range check here.
						// A non-numeric SetPlace sends control to the catch, which resets
						// ShowPlace.
						short tempshowplace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
						Int64 ToSend=Convert.ToInt16(tempshowplace<<8)+Convert.ToInt16(temp);
						SetValue(ToSend, decplaces4);
						lastvalue=Tb_Rem1_ShowPlace.Text;
					
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						String messageBoxText = "Only number (0 -> 2)";
						String caption = "Only number (0 -> 2)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(messageBoxText, caption, button);
						Tb_Rem1_ShowPlace.Text=lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				String messageBoxText = "Only number (0 -> 2)";
				String caption = "Only number (0 -> 2)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem1_ShowPlace.Text=lastvalue;
			}							
		}

        private void Tb_Rem1_ShowPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)
				{
					Monitor.Enter(this);	
					try
					{
					short temp=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
					short tempshowplace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
					Int64 ToSend=Convert.ToInt16(tempshowplace<<8)+Convert.ToInt16(temp);
					SetValue(ToSend, decplaces4);
					lastvalue=Tb_Rem1_ShowPlace.Text;
					
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					String messageBoxText = "Only number (0 -> 2)";
					String caption = "Only number (0 -> 2)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					Tb_Rem1_ShowPlace.Text=lastvalue;
				}
			}
			catch(Exception ex)
			{
				String messageBoxText = "Only number (0 -> 2)";
				String caption = "Only number (0 -> 2)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem1_ShowPlace.Text=lastvalue;
			}	
		}

		/// <summary>
		/// Records the SetPlace text as the restore point for the two handlers below.
		/// </summary>
		private void Tb_Rem1_SetPlace_Enter(object sender, System.EventArgs e)
		{
            lastvalue = Tb_Rem1_SetPlace.Text;
		}

        /// <summary>
        /// Packs the same value for decplaces4, with this box as the high byte. After sending, the
        /// Return path also sets Tb_Rem1_Value.MaxLength from the chosen setting.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)
					{
						Monitor.Enter(this);	
						try
						{
						short temp=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
						short tempshowplace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
						Int64 ToSend=Convert.ToInt16(tempshowplace<<8)+Convert.ToInt16(temp);
						SetValue(ToSend, decplaces4);
						lastvalue=Tb_Rem1_SetPlace.Text;
						// The comparison is on the raw text, so only exactly "2", "1" or "0"
						// change MaxLength. Text such as "2.0" is still sent but leaves MaxLength
						// as it was. A limit of 7 characters fits "-199.99".
						if(Tb_Rem1_SetPlace.Text=="2")
						{
							Tb_Rem1_Value.MaxLength = 7;							
						}
						else if(Tb_Rem1_SetPlace.Text=="1")
						{
							Tb_Rem1_Value.MaxLength = 6;
						}
						else if(Tb_Rem1_SetPlace.Text=="0")
						{
							Tb_Rem1_Value.MaxLength = 5;
						}
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						String messageBoxText = "Only number (0 -> 2)";
						String caption = "Only number (0 -> 2)";
						MessageBoxButtons button = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(messageBoxText, caption, button);
						Tb_Rem1_SetPlace.Text=lastvalue;
					}
				}
			}
			catch(Exception ex)
			{
				String messageBoxText = "Only number (0 -> 2)";
				String caption = "Only number (0 -> 2)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem1_SetPlace.Text=lastvalue;
			}							
        }

        /// <summary>
        /// The Leave path sends the same packed value but does not touch Tb_Rem1_Value.MaxLength,
        /// so the length limit changes only when Return is used.
        /// </summary>
        private void Tb_Rem1_SetPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)
				{
					Monitor.Enter(this);	
					try
					{
					short temp=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
					short tempshowplace=(short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
					Int64 ToSend=Convert.ToInt16(tempshowplace<<8)+Convert.ToInt16(temp);
					SetValue(ToSend, decplaces4);
					lastvalue=Tb_Rem1_SetPlace.Text;
					
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					String messageBoxText = "Only number (0 -> 2)";
					String caption = "Only number (0 -> 2)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(messageBoxText, caption, button);
					Tb_Rem1_SetPlace.Text=lastvalue;
				}
			}
			catch(Exception ex)
			{
				String messageBoxText = "Only number (0 -> 2)";
				String caption = "Only number (0 -> 2)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(messageBoxText, caption, button);
				Tb_Rem1_SetPlace.Text=lastvalue;
			}	
		}

        /// <summary>
        /// Records the text as the restore point for the Rem2 value handlers.
        /// </summary>
        private void Tb_Rem2_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Value.Text;
        }

        /// <summary>
        /// Uses the same hundredths scaling and XOR check as the Rem1 value box, accepting values
        /// above -200 and up to 199.99, and writes to remote2. Both this Return path and the Leave
        /// path update lastvalue and restore it on rejection.
        /// </summary>
        private void Tb_Rem2_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200.00)
                    {
                        Monitor.Enter(this);

                        Int64 tosend = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
                        SetValue(tosend, remote2);
                        lastvalue = Tb_Rem2_Value.Text;

                        Monitor.Exit(this);

                    }
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Rem2_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Rem2_Value.Text = lastvalue;
            }							
        }

        /// <summary>
        /// Resends on focus loss, so a value confirmed with Return reaches remote2 again when the
        /// box is left.
        /// </summary>
        private void Tb_Rem2_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200.00)
                {
                    Monitor.Enter(this);

                    Int64 tosend = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
                    SetValue(tosend, remote2);
                    lastvalue = Tb_Rem2_Value.Text;

                    Monitor.Exit(this);

                }
                else
                {
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Rem2_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Rem2_Value.Text = lastvalue;
            }	
        }

        /// <summary>
        /// Records the step text as the restore point for the Rem2 step handlers.
        /// </summary>
        private void Tb_Rem2_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Step.Text;
        }

        /// <summary>
        /// Unlike the Rem1 step, this value is not shifted. It goes to step3 with mask 255 (0xFF),
        /// the low byte, so 1.5 is sent as 150.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
                    {
                        Monitor.Enter(this);

                        // The rounded hundredths are cast straight to UInt16. The accepted range
                        // keeps the result at most 255, and a very small step such as 0.004 rounds
                        // to 0.
                        UInt16 tosend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100));
                        SetMaskValue(255,tosend, step3);
                        lastvalue = Tb_Rem2_Step.Text;

                        Monitor.Exit(this);

                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 2,55)";
                        String caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Rem2_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 2,55)";
                String caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Rem2_Step.Text = lastvalue;
            }							
        }

        /// <summary>
        /// Focus-loss version of the Rem2 step send, with the same mask and target as the Return
        /// path.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0)
                {
                    Monitor.Enter(this);

                    UInt16 tosend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100));
                    SetMaskValue(255, tosend, step3);
                    lastvalue = Tb_Rem2_Step.Text;

                    Monitor.Exit(this);

                }
                else
                {
                    String messageBoxText = "Only number (0 -> 2,55)";
                    String caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Rem2_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 2,55)";
                String caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Rem2_Step.Text = lastvalue;
            }	
        }

        /// <summary>
        /// Records the minimum's text as the restore point for the Rem2 minimum handler.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// Sends the minimum to minremote2 in hundredths, so -0.5 becomes -50. Here the Return path
        /// also saves lastvalue after sending and restores it on rejection, matching the Rem2 value
        /// box.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200.00)
                    {
                        Monitor.Enter(this);

                        Int64 tosend = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100);
                        SetValue(tosend, minremote2);
                        lastvalue = Tb_Rem2_Min.Text;

                        Monitor.Exit(this);

                    }
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Rem2_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Empty or non-numeric text ends here, and the box is reset to lastvalue.
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Rem2_Min.Text = lastvalue;
            }	
        }
	}
}
