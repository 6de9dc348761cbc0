/*
 * Commits edits from the remote-setpoint text boxes (channel 0 maximum and decimal places, channel
 * 1 value, step, minimum, maximum and decimal places, channel 2 value) by parsing, range-checking
 * and scaling the text into an integer. The integer goes to SetValue or SetMaskValue with a target
 * field such as maxremote0, remote1 or decplaces3, while the form instance is held as a lock. Each
 * box's Enter handler saves its text in the shared lastvalue field. Its Return KeyDown and Leave
 * handlers then validate the text. On invalid or unparsable input most handlers show a message box
 * and put lastvalue back. Because one lastvalue serves every box, a revert is only right when the
 * box's Enter has fired since the last box was edited.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
	public partial class FormUI09x_fw_0205 : Form
	{
		/// <summary>
		/// Runs when focus leaves the channel-0 maximum box. It accepts the text only when it
		/// parses to a number above -200 and not above 199.99, and sends it scaled by 100 to
		/// maxremote0.
		/// </summary>
		void Tb_Rem0_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Max.Text)  <= -200)
					{
						// The form itself is the lock object; the conversion, the SetValue call
						// and the lastvalue update all run while it is held.
						Monitor.Enter(this);
						// Scaling by 100 keeps two decimal places as an integer, e.g. -12.34
						// becomes -1234. Convert.ToInt64 rounds to the nearest integer with halves
						// to even, so extra digits are rounded away rather than rejected, e.g.
						// 12.345 gives 1234.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
						SetValue(value,maxremote0);
						// Recording the accepted text gives a later rejected edit of this box
						// something to fall back to.
						lastvalue = Tb_Rem0_Max.Text;
						Monitor.Exit(this);
					} else	{
							// The same string serves as text and title; the dialog result is never
							// read.
							string text = ("Only number (-199,99 -> +199,99)");
							string title = ("Only number (-199,99 -> +199,99)");
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(text, title, buttons);
							// Restoring lastvalue discards the rejected text; lastvalue holds
							// whatever the latest Enter handler or accepted edit stored, for any
							// box on this form.
							Tb_Rem0_Max.Text= lastvalue;
					}
			}
			catch (Exception)
			{
				// Parse failures such as empty text or letters end here, as does any exception
				// thrown inside the try, and get the same message and restore as an out-of-range
				// number.
				string text = ("Only number (-199,99 -> +199,99)");
				string title = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem0_Max.Text= lastvalue;
			}
		}	
		
		/// <summary>
		/// Saving the text on focus gives the fallback used when this box's edit is rejected.
		/// </summary>
		void Tb_Rem0_ShowPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem0_ShowPlace.Text;
		}
		
		/// <summary>
		/// Only Return commits; other keys skip the whole block, so no parsing happens while
		/// typing.
		/// </summary>
		void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return) 
				{
					// Only this box is range-checked, 0 to 2 inclusive; fractional text such as
					// 1.5 passes and is rounded below.
					if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0) 
					{
						Monitor.Enter(this);
						// The finally releases the lock even when parsing the other box throws,
						// before the outer catch shows the message.
						try
						{
						Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
						// The set-place box is read without a range check. Non-numeric text there
						// throws, and the catch restores the show-place box.
						Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
						// Both counts share one word, set places in the high byte and show places
						// in the low byte. For example, set 2 and show 1 give (2 << 8) + 1 = 513,
						// hex 0x0201. Because of rounding, a show value of 1.5 becomes 2 and 0.5
						// becomes 0.
						Int64 value = Convert.ToInt16(setPlaces<<8) + Convert.ToInt16(showPlaces);
						// decplaces3 receives the combined word, so editing either box rewrites
						// both bytes from the current text of both boxes.
						SetValue(value,decplaces3);
						lastvalue = Tb_Rem0_ShowPlace.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					} else 	{
							string text = ("Only number (0 -> 2)");
							string title = ("Only number (0 -> 2)");
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(text, title, buttons);
							Tb_Rem0_ShowPlace.Text= lastvalue;
						} 
				} 	
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2)");
				string title = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem0_ShowPlace.Text= lastvalue;
			} 
		}
		
		
		/// <summary>
		/// Leaving the box commits the same way as Return, so the value is sent even without
		/// Return; after a Return, leaving sends it a second time.
		/// </summary>
		void Tb_Rem0_ShowPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same 0 to 2 check as on Return, applied to the show-place box only.
				if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0) 
				{
					Monitor.Enter(this);
					try
					{
					Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
					Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
					Int64 value = Convert.ToInt16(setPlaces<<8) + Convert.ToInt16(showPlaces);
					SetValue(value,decplaces3);
					lastvalue = Tb_Rem0_ShowPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				} else 	{
						string text = ("Only number (0 -> 2)");
						string title = ("Only number (0 -> 2)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(text, title, buttons);
						Tb_Rem0_ShowPlace.Text= lastvalue;
					} 
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2)");
				string title = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem0_ShowPlace.Text= lastvalue;
			} 

		}
		
		/// <summary>
		/// Saves the set-place text as the fallback for this box.
		/// </summary>
		void Tb_Rem0_SetPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem0_SetPlace.Text;
		}
		
		/// <summary>
		/// Mirrors the show-place handler with the same packing and target, but the range check
		/// applies to the set-place box.
		/// </summary>
		void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return) 
				{
					if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0) 
						{
							Monitor.Enter(this);
							try
							{
							// Here the show-place box is the one read without a range check.
							Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
							Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
							Int64 value = Convert.ToInt16(setPlaces<<8) + Convert.ToInt16(showPlaces);
							SetValue(value,decplaces3);
							lastvalue = Tb_Rem0_SetPlace.Text;
							}
							finally
							{
							Monitor.Exit(this);
							}
					} else 	{
							string text = ("Only number (0 -> 2)");
							string title = ("Only number (0 -> 2)");
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(text, title, buttons);
							Tb_Rem0_SetPlace.Text= lastvalue;
						} 
					} 			
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2)");
				string title = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem0_SetPlace.Text= lastvalue;
			} 
		}
		
		/// <summary>
		/// Leave counterpart of the set-place Return handler; it records the set-place text in
		/// lastvalue on success.
		/// </summary>
		void Tb_Rem0_SetPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0) 
				{
					Monitor.Enter(this);
					try
					{
					Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
					Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
					Int64 value = Convert.ToInt16(setPlaces<<8) + Convert.ToInt16(showPlaces);
					SetValue(value,decplaces3);
					lastvalue = Tb_Rem0_SetPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				} else 	{
							string text = ("Only number (0 -> 2)");
							string title = ("Only number (0 -> 2)");
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(text, title, buttons);
							Tb_Rem0_SetPlace.Text= lastvalue;
						} 
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2)");
				string title = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem0_SetPlace.Text= lastvalue;
			} 

		}
		
		/// <summary>
		/// Saves the channel-1 value text before editing.
		/// </summary>
		void Tb_Rem1_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem1_Value.Text;
		}
		
		/// <summary>
		/// Return on the channel-1 value box sends the value to remote1, using the same range test
		/// and scaling by 100 as the channel-0 maximum.
		/// </summary>
		void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
				{
					if (e.KeyCode == Keys.Return)
					{
					// Accepted only above -200 and not above 199.99, e.g. 20.5 is accepted and
					// becomes 2050.
					if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text)  <= -200)
					{
						Monitor.Enter(this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
						SetValue(value,remote1);
						lastvalue = Tb_Rem1_Value.Text;
						Monitor.Exit(this);
					} else {
								string text = ("Only number (-199,99 -> +199,99)");
								string title = ("Only number (-199,99 -> +199,99)");
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result;
								result = MessageBox.Show(text, title, buttons);
								Tb_Rem1_Value.Text= lastvalue;
							}						
				}
			}
			catch (Exception)
			{
				string text = ("Only number (-199,99 -> +199,99)");
				string title = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem1_Value.Text= lastvalue;
			}
		}
		
		/// <summary>
		/// Leave counterpart; it repeats the check and the send to remote1 whether or not Return
		/// was pressed.
		/// </summary>
		void Tb_Rem1_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text)  <= -200)
				{
					Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
					SetValue(value,remote1);
					lastvalue = Tb_Rem1_Value.Text;
					Monitor.Exit(this);
				} else {
								string text = ("Only number (-199,99 -> +199,99)");
								string title = ("Only number (-199,99 -> +199,99)");
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result;
								result = MessageBox.Show(text, title, buttons);
								Tb_Rem1_Value.Text= lastvalue;
							}						
			}
			catch (Exception)
			{
				string text = ("Only number (-199,99 -> +199,99)");
				string title = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem1_Value.Text= lastvalue;
			}
		}
		
		
		/// <summary>
		/// Saves the channel-1 step text before editing.
		/// </summary>
		void Tb_Rem1_Step_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem1_Step.Text;
		}
		
		/// <summary>
		/// Return on the step box places the step, in hundredths, in the high byte of a 16-bit word
		/// and passes it with mask 0xFF00 to SetMaskValue.
		/// </summary>
		void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// This XOR accepts 0 < x <= 2.55. 1 passes only the first test and is
					// accepted. 0 and negatives pass both and 3 passes neither, so they are
					// rejected, and zero itself is refused.
					if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= 0)
					{
						Monitor.Enter(this);
						// For example, 1.5 gives 150, then 150 << 8 = 38400 (0x9600). The largest
						// value, 2.55, gives 255 and 0xFF00, exactly filling the high byte.
						UInt16 value = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8));
						// The mask covers the byte the step was shifted into; the low byte of
						// value is always zero.
						SetMaskValue(0xFF00,value,step2);
						Monitor.Exit(this);
					} else {
									// On Return a rejection only shows the message; the text stays
									// in the box and the Leave handler checks it again.
									string text = ("Only number (0 -> 2,55)");
									string title = ("Only number (0 -> 2,55)");
									MessageBoxButtons buttons = MessageBoxButtons.OK;
									DialogResult result;
									result = MessageBox.Show(text, title, buttons);
								}
				}
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2,55)");
				string title = ("Only number (0 -> 2,55)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
			}
		}		
		
		/// <summary>
		/// Leave counterpart of the step handler, with the same test, packing and mask.
		/// </summary>
		void Tb_Rem1_Step_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= 0)
				{
					Monitor.Enter(this);
					UInt16 value = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8));
					SetMaskValue(0xFF00,value,step2);
					// An accepted step becomes the fallback for later edits of this box.
					lastvalue = Tb_Rem1_Step.Text;
					Monitor.Exit(this);
				} else {
								string text = ("Only number (0 -> 2,55)");
								string title = ("Only number (0 -> 2,55)");
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result;
								result = MessageBox.Show(text, title, buttons);
								// Reverts the step box to the saved text after a rejection on
								// leaving.
								Tb_Rem1_Step.Text= lastvalue;
				}
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2,55)");
				string title = ("Only number (0 -> 2,55)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem1_Step.Text= lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the channel-1 minimum text before editing.
		/// </summary>
		void Tb_Rem1_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem1_Min.Text;
		}
		
		/// <summary>
		/// Return on the channel-1 minimum sends the value to minremote1. lastvalue is not updated
		/// here, so a rejection on Leave falls back to the text saved on Enter.
		/// </summary>
		void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
		{

			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same range test as the other setpoints: above -200 and not above 199.99.
					if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text)  <= -200)
					{
						Monitor.Enter(this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
						SetValue(value,minremote1);
						Monitor.Exit(this);
					} else {
									// A rejected value stays in the box on Return; Leave re-checks
									// it.
									string text = ("Only number (-199,99 -> +199,99)");
									string title = ("Only number (-199,99 -> +199,99)");
									MessageBoxButtons buttons = MessageBoxButtons.OK;
									DialogResult result;
									result = MessageBox.Show(text, title, buttons);
								}
				}
			}
			catch (Exception)
			{
				string text = ("Only number (-199,99 -> +199,99)");
				string title = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
			}
		}	
		
		/// <summary>
		/// Leave counterpart for the minimum; it also records the accepted text in lastvalue.
		/// </summary>
		void Tb_Rem1_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text)  <= -200)
				{
					Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
					SetValue(value,minremote1);
					lastvalue = Tb_Rem1_Min.Text;
					Monitor.Exit(this);
				} else {
							string text = ("Only number (-199,99 -> +199,99)");
							string title = ("Only number (-199,99 -> +199,99)");
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(text, title, buttons);
							Tb_Rem1_Min.Text= lastvalue;
						}
			}
			catch (Exception)
			{
				string text = ("Only number (-199,99 -> +199,99)");
				string title = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem1_Min.Text= lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the channel-1 maximum text before editing.
		/// </summary>
		void Tb_Rem1_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem1_Max.Text;
		}
		
		/// <summary>
		/// Return on the channel-1 maximum sends the value to maxremote1, with the same check and
		/// scaling as the minimum.
		/// </summary>
		void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
		{

			try
			{
				if (e.KeyCode == Keys.Return)
				{
				if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text)  <= -200)
				{
					Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
					SetValue(value,maxremote1);
					Monitor.Exit(this);
				} else {
								string text = ("Only number (-199,99 -> +199,99)");
								string title = ("Only number (-199,99 -> +199,99)");
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result;
								result = MessageBox.Show(text, title, buttons);
							}
				}
			}
			catch (Exception)
			{
				string text = ("Only number (-199,99 -> +199,99)");
				string title = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
			}
		}
		
		/// <summary>
		/// Leave counterpart for the maximum; it re-sends to maxremote1 and records the accepted
		/// text.
		/// </summary>
		void Tb_Rem1_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text)  <= -200)
				{
					Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
					SetValue(value,maxremote1);
					lastvalue = Tb_Rem1_Max.Text;
					Monitor.Exit(this);
				} else {
								string text = ("Only number (-199,99 -> +199,99)");
								string title = ("Only number (-199,99 -> +199,99)");
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result;
								result = MessageBox.Show(text, title, buttons);
								Tb_Rem1_Max.Text= lastvalue;
							}
			}
			catch (Exception)
			{
				string text = ("Only number (-199,99 -> +199,99)");
				string title = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem1_Max.Text= lastvalue;
			}
		}		
		
			/// <summary>
			/// Saves the channel-1 show-place text before editing.
			/// </summary>
			void Tb_Rem1_ShowPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem1_ShowPlace.Text;
		}
		
		/// <summary>
		/// Same packing as channel 0, but it reads the channel-1 boxes and writes to decplaces4.
		/// </summary>
		void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return) 
					{
					if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0) 
					{
						Monitor.Enter(this);
						try
						{
						Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
						Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
						// For example, set 0 and show 2 give (0 << 8) + 2 = 2, so only the low
						// byte is set.
						Int64 value = Convert.ToInt16(setPlaces<<8) + Convert.ToInt16(showPlaces);
						SetValue(value,decplaces4);
						lastvalue = Tb_Rem1_ShowPlace.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					} else 	{
							string text = ("Only number (0 -> 2)");
							string title = ("Only number (0 -> 2)");
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(text, title, buttons);
							Tb_Rem1_ShowPlace.Text= lastvalue;
						} 
				} 	
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2)");
				string title = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem1_ShowPlace.Text= lastvalue;
			} 
		}
		
		/// <summary>
		/// Leave counterpart for channel-1 show places, sending to decplaces4.
		/// </summary>
		void Tb_Rem1_ShowPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0) 
				{
					Monitor.Enter(this);
					try
					{
					Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
					Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
					Int64 value = Convert.ToInt16(setPlaces<<8) + Convert.ToInt16(showPlaces);
					SetValue(value,decplaces4);
					lastvalue = Tb_Rem1_ShowPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				} else 	{
						string text = ("Only number (0 -> 2)");
						string title = ("Only number (0 -> 2)");
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(text, title, buttons);
						Tb_Rem1_ShowPlace.Text= lastvalue;
					} 
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2)");
				string title = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem1_ShowPlace.Text= lastvalue;
			} 

		}
		
		/// <summary>
		/// Saves the channel-1 set-place text before editing.
		/// </summary>
		void Tb_Rem1_SetPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem1_SetPlace.Text;
		}
		
		/// <summary>
		/// Besides sending decplaces4, an accepted Return here also resizes the channel-1 value
		/// box.
		/// </summary>
		void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return) 
				{
					if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0) 
						{
							Monitor.Enter(this);
							try
							{
							Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
							Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
							Int64 value = Convert.ToInt16(setPlaces<<8) + Convert.ToInt16(showPlaces);
							SetValue(value,decplaces4);
							lastvalue = Tb_Rem1_SetPlace.Text;
							// Tb_Rem1_Value.MaxLength allows one more character per set place: 2
							// gives 7, 1 gives 6 and 0 gives 5. The test compares the exact text,
							// so "2.0" or "1.5" pass the range check but leave MaxLength
							// unchanged, and the Leave handler never changes it.
							if (Tb_Rem1_SetPlace.Text == "2") 
							{
								Tb_Rem1_Value.MaxLength = 7;
							} else if (Tb_Rem1_SetPlace.Text == "1") {
								Tb_Rem1_Value.MaxLength = 6;
							} else if (Tb_Rem1_SetPlace.Text == "0") {
								Tb_Rem1_Value.MaxLength = 5;
							}
							}
							finally
							{
							Monitor.Exit(this);
							}
					} else 	{
							string text = ("Only number (0 -> 2)");
							string title = ("Only number (0 -> 2)");
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(text, title, buttons);
							Tb_Rem1_SetPlace.Text= lastvalue;
						} 
					} 			
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2)");
				string title = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem1_SetPlace.Text= lastvalue;
			} 
		}
		
		/// <summary>
		/// Leave counterpart for channel-1 set places; it sends decplaces4 but does not touch
		/// MaxLength.
		/// </summary>
		void Tb_Rem1_SetPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0) 
				{
					Monitor.Enter(this);
					try
					{
					Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
					Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
					Int64 value = Convert.ToInt16(setPlaces<<8) + Convert.ToInt16(showPlaces);
					SetValue(value,decplaces4);
					lastvalue = Tb_Rem1_SetPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				} else 	{
							string text = ("Only number (0 -> 2)");
							string title = ("Only number (0 -> 2)");
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(text, title, buttons);
							Tb_Rem1_SetPlace.Text= lastvalue;
						} 
			}
			catch (Exception)
			{
				string text = ("Only number (0 -> 2)");
				string title = ("Only number (0 -> 2)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem1_SetPlace.Text= lastvalue;
			} 

		}
		
		/// <summary>
		/// Saves the channel-2 value text before editing.
		/// </summary>
		void Tb_Rem2_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem2_Value.Text;
		}
		
		/// <summary>
		/// Return on the channel-2 value box sends the value to remote2, with the same range test
		/// and scaling by 100.
		/// </summary>
		void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
				{
					if (e.KeyCode == Keys.Return)
					{
					// For example, -199.99 is accepted and sent as -19999, while 200 is refused.
					if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text)  <= -200)
					{
						Monitor.Enter(this);
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
						SetValue(value,remote2);
						lastvalue = Tb_Rem2_Value.Text;
						Monitor.Exit(this);
					} else {
								string text = ("Only number (-199,99 -> +199,99)");
								string title = ("Only number (-199,99 -> +199,99)");
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result;
								result = MessageBox.Show(text, title, buttons);
								Tb_Rem2_Value.Text= lastvalue;
							}						
				}
			}
			catch (Exception)
			{
				string text = ("Only number (-199,99 -> +199,99)");
				string title = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem2_Value.Text= lastvalue;
			}
		}
		
		/// <summary>
		/// Leave counterpart for the channel-2 value; it re-sends to remote2 and records the text.
		/// </summary>
		void Tb_Rem2_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text)  <= -200)
				{
					Monitor.Enter(this);
					Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
					SetValue(value,remote2);
					lastvalue = Tb_Rem2_Value.Text;
					Monitor.Exit(this);
				} else {
								string text = ("Only number (-199,99 -> +199,99)");
								string title = ("Only number (-199,99 -> +199,99)");
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								DialogResult result;
								result = MessageBox.Show(text, title, buttons);
								Tb_Rem2_Value.Text= lastvalue;
							}						
			}
			catch (Exception)
			{
				string text = ("Only number (-199,99 -> +199,99)");
				string title = ("Only number (-199,99 -> +199,99)");
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(text, title, buttons);
				Tb_Rem2_Value.Text= lastvalue;
			}
		}
		
		
		/// <summary>
		/// Saves the channel-2 step text as the fallback for its edits.
		/// </summary>
		void Tb_Rem2_Step_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Rem2_Step.Text;
		}
	}
}
