/*
 * Checks the numbers typed into the remote-2 and remote-3 setting boxes and writes accepted values
 * to device registers through SetValue and SetMaskValue. Most boxes follow one cycle. Enter saves
 * the current text in the shared lastvalue field. Then KeyDown on Return and Leave each parse and
 * range-check the text, convert it, and write it while holding a lock on the form. Value and limit
 * boxes scale the number to hundredths, the step box fills only the high byte of its register
 * through a mask, and each pair of decimal-place boxes packs two counts into one register.
 * Rejected or unparsable input shows a modal message and, except in the Rem3 minimum and maximum
 * boxes, restores lastvalue, so it relies on Enter having run for the same box.
 */
using System;

using System.Threading;
using System.Windows.Forms;


using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


namespace Caldelio
{
	public partial class FormUIxxx_fw_0207 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Accepts values above -200 up to 199.99. The XOR is true only when the first test holds
		/// and the second fails. Example: 150 gives true ^ false, so it is accepted; -250 gives
		/// true ^ true, so it is rejected.
		/// </summary>
		private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
				{
				// The try covers parsing, the range check and the write, so any exception ends in
				// the same message and restore as an out-of-range entry.
				try
					{
						if (Convert.ToDouble(Tb_Rem2_Min.Text)<=199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text)<=-200)
						{
							// The lock is taken on the form itself and covers both the write and
							// the lastvalue update, so code that also locks this form sees them
							// together. Monitor is reentrant, so locking again on the same thread
							// does not block.
							Monitor.Enter(this);
							// The register holds hundredths. Example: 12.34 becomes 1234, and -5.5
							// becomes -550. Convert.ToInt64 rounds halves to even, so 0.125*100
							// gives 12.
							long CommandValue =Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text)*100);
							// If SetValue throws, lastvalue is left unchanged and the catch shows
							// the range message even though the text was in range.
							SetValue(CommandValue, minremote2);
							// lastvalue is updated only after a successful write, so a later
							// rejection restores the value the device last accepted.
							lastvalue = Tb_Rem2_Min.Text;
							Monitor.Exit(this);
						}
						else
						{
							// MessageBox.Show is modal, so the restore below runs only after the
							// user closes the dialog. The returned DialogResult is not read.
							string MessageSend = "Only number (-199,99 -> +199,99)";
							string Caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend, Caption, buttons);
							// Restores the text captured in the matching Enter handler. lastvalue
							// is one field shared by every box on the form, so it is valid only
							// for the box that currently has focus.
							Tb_Rem2_Min.Text = lastvalue;
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (-199,99 -> +199,99)" ;
						string Caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem2_Min.Text = lastvalue;
					}
				}
			
				
		/// <summary>
		/// Captures the text before editing so that a rejected entry can be put back.
		/// </summary>
		void Tb_Rem2_Max_Enter(object sender, EventArgs e)
		{
			// Any other box's Enter handler overwrites this saved text, so only the most recently
			// entered box can be restored correctly.
			lastvalue =Tb_Rem2_Max.Text;
		}
		/// <summary>
		/// Only Enter (Return) commits from the keyboard. Leave commits again with the same value
		/// when focus moves on.
		/// </summary>
		void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
			// Other keys skip parsing entirely, so partial text typed along the way, such as "-"
			// or "1,", raises no message.
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				if (Convert.ToDouble(Tb_Rem2_Max.Text)<=199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text)<=-200)
				{
					Monitor.Enter(this);
					// Same scaling as the minimum box. Example: 100.5 gives 10050.
					long CommandValue =Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text)*100);
					// No comparison with the minimum box is made, so a maximum below the minimum
					// is written as entered.
					SetValue(CommandValue, maxremote2);
					lastvalue = Tb_Rem2_Max.Text;
					Monitor.Exit(this);
				}
				else
				{
					string MessageSend = "Only number (-199,99 -> +199,99)" ;
					string Caption = "Only number (-199,99 -> +199,99)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					Tb_Rem2_Max.Text = lastvalue;
				}
			}
			}
			catch (Exception r)
					{
						string MessageSend = "Only number (-199,99 -> +199,99)" ;
						string Caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem2_Max.Text = lastvalue;
					}
		}
		/// <summary>
		/// Runs whenever focus leaves the box, including right after KeyDown rejected an entry. The
		/// text is then the restored lastvalue, which is checked and, if valid, written again.
		/// </summary>
		void Tb_Rem2_Max_Leave(object sender, EventArgs e)
				{
				try
					{
						if (Convert.ToDouble(Tb_Rem2_Max.Text)<=199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text)<=-200)
						{
							Monitor.Enter(this);
							long CommandValue =Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text)*100);
							SetValue(CommandValue, maxremote2);
							lastvalue = Tb_Rem2_Max.Text;
							Monitor.Exit(this);
						}
						else
						{
							string MessageSend = "Only number (-199,99 -> +199,99)";
							string Caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend, Caption, buttons);
							Tb_Rem2_Max.Text = lastvalue;
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (-199,99 -> +199,99)" ;
						string Caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem2_Max.Text = lastvalue;
					}
				}

			
		void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
		{
			lastvalue =Tb_Rem2_ShowPlace.Text;
		}
		/// <summary>
		/// Accepts 0 to 2 inclusive. Fractional text in that range also passes and is rounded by
		/// Convert.ToInt64, so "1.5" is written as 2 and "0.5" as 0, while the box keeps the typed
		/// text.
		/// </summary>
		void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// The decimal-place fields share one register with the setpoint decimal places, so
				// both boxes are read and the register is rebuilt on every commit.
				if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text)>=0 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text)<=2)
				{
					// Unlike the value handlers, this lock is released in finally, so it is freed
					// before the outer catch runs on a parse or overflow error.
					Monitor.Enter(this);
					try
					{
					short sp = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
					// If the other box holds unparsable text, this throws. The catch then restores
					// only the box being edited, and nothing is written.
					short phys = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
					// High byte holds the SetPlace digits and low byte the ShowPlace digits.
					// Example: SetPlace 1 and ShowPlace 2 give (1 << 8) + 2 = 258 (0x0102).
					long CommandValue =Convert.ToInt16(phys << 8)+Convert.ToInt16(sp);
					// Because of the shared register, a commit from either box rewrites both
					// halves together.
					SetValue(CommandValue, decplaces5);
					lastvalue = Tb_Rem2_ShowPlace.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string MessageSend = "Only number (0 -> 2)";
					string Caption = "Only number (0 -> 2)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					Tb_Rem2_ShowPlace.Text = lastvalue;
				}
			}
			}
			catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2)";
						string Caption = "Only number (0 -> 2)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem2_ShowPlace.Text = lastvalue;
					}
		}
		/// <summary>
		/// These checks use &gt;= and &lt;= rather than the XOR form of the value boxes, so both
		/// ends, 0 and 2, are accepted.
		/// </summary>
		void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
				{
				try
					{
						if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text)>=0 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text)<=2)
						{
							Monitor.Enter(this);
							try
							{
							// The long result is cast to Int16. For input that passed the 0 to 2
							// check, the result is 0, 1 or 2.
							short sp = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
							short phys = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
							long CommandValue =Convert.ToInt16(phys << 8)+Convert.ToInt16(sp);
							SetValue(CommandValue, decplaces5);
							lastvalue = Tb_Rem2_ShowPlace.Text;
							}
							finally
							{
							Monitor.Exit(this);
							}
						}
						else
						{
							string MessageSend = "Only number (0 -> 2)";
							string Caption = "Only number (0 -> 2)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
							Tb_Rem2_ShowPlace.Text = lastvalue;
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2)";
						string Caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem2_ShowPlace.Text = lastvalue;
					}
				}
		
		void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
		{
			lastvalue =Tb_Rem2_SetPlace.Text;
		}
		/// <summary>
		/// Same packing as the ShowPlace handlers. Here the SetPlace box is the one validated and
		/// restored.
		/// </summary>
		void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Only the value typed into SetPlace is range-checked here. The ShowPlace half is
				// taken as it currently stands.
				if (Convert.ToDouble(Tb_Rem2_SetPlace.Text)>=0 && Convert.ToDouble(Tb_Rem2_SetPlace.Text)<=2 )
				{
					Monitor.Enter(this);
					try
					{
					short sp = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
					// phys, the value just typed, goes to the high byte. Example: SetPlace 2 with
					// ShowPlace 0 gives 2 << 8 = 512.
					short phys = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
					long CommandValue =Convert.ToInt16(phys << 8)+Convert.ToInt16(sp);
					SetValue(CommandValue, decplaces5);
					lastvalue = Tb_Rem2_SetPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string MessageSend = "Only number (0 -> 2)";
					string Caption = "Only number (0 -> 2)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					Tb_Rem2_SetPlace.Text = lastvalue;
				}
			}
			}
			catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2)";
						string Caption = "Only number (0 -> 2)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem2_SetPlace.Text = lastvalue;
					}
		}
		/// <summary>
		/// A Leave commit here also reads the ShowPlace box. Example: SetPlace 2 with ShowPlace 1
		/// writes (2 &lt;&lt; 8) + 1 = 513 to decplaces5.
		/// </summary>
		void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
				{
				try
					{
						if (Convert.ToDouble(Tb_Rem2_SetPlace.Text)>=0 && Convert.ToDouble(Tb_Rem2_SetPlace.Text)<=2)
						{
							Monitor.Enter(this);
							try
							{
							short sp = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
							short phys = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
							long CommandValue =Convert.ToInt16(phys << 8)+Convert.ToInt16(sp);
							SetValue(CommandValue, decplaces5);
							lastvalue = Tb_Rem2_SetPlace.Text;
							}
							finally
							{
							Monitor.Exit(this);
							}
						}
						else
						{
							string MessageSend = "Only number (0 -> 2)";
							string Caption = "Only number (0 -> 2)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
							Tb_Rem2_SetPlace.Text = lastvalue;
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2)";
						string Caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem2_SetPlace.Text = lastvalue;
					}
				}
		
		/// <summary>
		/// The Rem3 handlers mirror the Rem2 ones but target the remote3, minremote3, maxremote3,
		/// step3 and decplaces6 registers.
		/// </summary>
		void Tb_Rem3_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_Value.Text;
		}
		/// <summary>
		/// Writes the whole remote3 register in hundredths. The Rem3 ShowPlace handlers set how
		/// many characters this box accepts through MaxLength.
		/// </summary>
		void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Same window as the limits: above -200 up to 199.99, scaled by 100 before the
				// write.
				if (Convert.ToDouble(Tb_Rem3_Value.Text)<=199.99 ^ Convert.ToDouble(Tb_Rem3_Value.Text)<=-200)
				{
					Monitor.Enter(this);
					// Example: 199.99 gives 19999 and -150.5 gives -15050. -200 itself fails the
					// check.
					long CommandValue =Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text)*100);
					SetValue(CommandValue, remote3);
					lastvalue = Tb_Rem3_Value.Text;
					Monitor.Exit(this);
				}
				else
				{
					string MessageSend = "Only number (-199,99 -> +199,99)" ;
					string Caption = "Only number (-199,99 -> +199,99)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					Tb_Rem3_Value.Text = lastvalue;
				}
			}
			}
			catch (Exception r)
					{
						string MessageSend = "Only number (-199,99 -> +199,99)" ;
						string Caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem3_Value.Text = lastvalue;
					}
		}
		/// <summary>
		/// MaxLength limits only what the user types, so text set from code that is longer than the
		/// limit still reaches this check.
		/// </summary>
		void Tb_Rem3_Value_Leave(object sender, EventArgs e)
				{
				try
					{
						if (Convert.ToDouble(Tb_Rem3_Value.Text)<=199.99 ^ Convert.ToDouble(Tb_Rem3_Value.Text)<=-200)
						{
							Monitor.Enter(this);
							long CommandValue =Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text)*100);
							SetValue(CommandValue, remote3);
							lastvalue = Tb_Rem3_Value.Text;
							Monitor.Exit(this);
						}
						else
						{
							string MessageSend = "Only number (-199,99 -> +199,99)";
							string Caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend, Caption, buttons);
							Tb_Rem3_Value.Text = lastvalue;
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (-199,99 -> +199,99)" ;
						string Caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem3_Value.Text = lastvalue;
					}
				}
		
			
		void Tb_Rem3_Step_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_Step.Text;
		}
		void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Accepts values above 0 up to 2.55. Exactly 0 gives true ^ true, so it is
				// rejected.
				if (Convert.ToDouble(Tb_Rem3_Step.Text)<=2.55 ^ Convert.ToDouble(Tb_Rem3_Step.Text)<=0)
				{
					// Tiny values such as 0.004 pass the check but scale to 0, so the high byte
					// written is 0. 2.55 * 100 is just below 255 as a double, and Convert.ToInt64
					// rounds it to 255.
					Monitor.Enter(this);
					// Scales by 100 and moves the result into the high byte. Example: 1.25 gives
					// 125, and 125 << 8 gives 32000 (0x7D00). The upper limit 2.55 keeps the
					// scaled value within one byte (255).
					ushort CommandValue1 = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text)*100) << 8 );
					shortvalue = CommandValue1;
					// The 0xFF00 mask limits the write to the high byte, so the low byte of the
					// step3 register keeps its current content.
					SetMaskValue(0xFF00, shortvalue, step3);
					lastvalue = Tb_Rem3_Step.Text;
					Monitor.Exit(this);
				}
				else
				{
					string MessageSend = "Only number (0 -> 2,55)";
					string Caption = "Only number (0 -> 2,55)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					Tb_Rem3_Step.Text = lastvalue;
				}
			}
			}
			catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2,55)" ;
						string Caption = "Only number (0 -> 2,55)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem3_Step.Text = lastvalue;
					}
		}
		void Tb_Rem3_Step_Leave(object sender, EventArgs e)
				{
				try
					{
						if (Convert.ToDouble(Tb_Rem3_Step.Text)<=2.55 ^ Convert.ToDouble(Tb_Rem3_Step.Text)<=0)
						{
							Monitor.Enter(this);
							// Same high-byte encoding as the KeyDown handler, written directly
							// without going through shortvalue.
							ushort CommandValue1 = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text)*100) << 8 );
							// The cast to ushort comes after the shift. Because the check keeps
							// the scaled value at or below 255, the result is at most 65280
							// (0xFF00) and fits.
							SetMaskValue(0xFF00,CommandValue1, step3);
							lastvalue = Tb_Rem3_Step.Text;
							Monitor.Exit(this);
						}
						else
						{
							string MessageSend = "Only number (0 -> 2,55)";
							string Caption = "Only number (0 -> 2,55)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend, Caption, buttons);
							Tb_Rem3_Step.Text = lastvalue;
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2,55)" ;
						string Caption = "Only number (0 -> 2,55)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem3_Step.Text = lastvalue;
					}
				}
		
		void Tb_Rem3_Min_Enter(object sender, EventArgs e)
		{
			// The Rem3 minimum handlers never read this saved text because they do not restore the
			// box, but saving it still replaces what the previous box stored.
			lastvalue =Tb_Rem3_Min.Text;
		}
		void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// On rejection, the Rem3 Min and Max handlers leave the typed text in the box and
				// do not touch lastvalue.
				if (Convert.ToDouble(Tb_Rem3_Min.Text)<=199.99 ^ Convert.ToDouble(Tb_Rem3_Min.Text)<=-200)
				{
					Monitor.Enter(this);
					long CommandValue =Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text)*100);
					// No lastvalue update follows the write, so after a successful commit
					// lastvalue still holds the text captured on Enter.
					SetValue(CommandValue, minremote3);
					Monitor.Exit(this);
				}
				else
				{
					string MessageSend = "Only number (-199,99 -> +199,99)" ;
					string Caption = "Only number (-199,99 -> +199,99)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(MessageSend, Caption, buttons);
				}
			}
			}
			catch (Exception r)
					{
						string MessageSend = "Only number (-199,99 -> +199,99)" ;
						string Caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					}
		}
		/// <summary>
		/// After a rejected Return the invalid text stays in the box, so this handler rejects it
		/// again and shows the message a second time when focus leaves.
		/// </summary>
		void Tb_Rem3_Min_Leave(object sender, EventArgs e)
				{
				try
					{
						if (Convert.ToDouble(Tb_Rem3_Min.Text)<=199.99 ^ Convert.ToDouble(Tb_Rem3_Min.Text)<=-200)
						{
							Monitor.Enter(this);
							long CommandValue =Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text)*100);
							SetValue(CommandValue, minremote3);
							Monitor.Exit(this);
						}
						else
						{
							string MessageSend = "Only number (-199,99 -> +199,99)";
							string Caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (-199,99 -> +199,99)" ;
						string Caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					}
				}
		
		void Tb_Rem3_Max_Enter(object sender, EventArgs e)
		{
			lastvalue =Tb_Rem3_Max.Text;
		}
		void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				if (Convert.ToDouble(Tb_Rem3_Max.Text)<=199.99 ^ Convert.ToDouble(Tb_Rem3_Max.Text)<=-200)
				{
					Monitor.Enter(this);
					long CommandValue =Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text)*100);
					// As with the Rem2 pair, no check against minremote3 is made, so a maximum
					// below the minimum is written as entered.
					SetValue(CommandValue, maxremote3);
					Monitor.Exit(this);
				}
				else
				{
					string MessageSend = "Only number (-199,99 -> +199,99)";
					string Caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(MessageSend, Caption, buttons);
				}
			}
			}
			catch (Exception r)
					{
						string MessageSend = "Only number (-199,99 -> +199,99)" ;
						string Caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					}
		}
		/// <summary>
		/// Nothing is restored here, so invalid text stays visible after the message and reaches
		/// the device only at the next commit that passes the check.
		/// </summary>
		void Tb_Rem3_Max_Leave(object sender, EventArgs e)
				{
				try
					{
						if (Convert.ToDouble(Tb_Rem3_Max.Text)<=199.99 ^ Convert.ToDouble(Tb_Rem3_Max.Text)<=-200)
						{
							Monitor.Enter(this);
							long CommandValue =Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text)*100);
							SetValue(CommandValue, maxremote3);
							Monitor.Exit(this);
						}
						else
						{
							string MessageSend = "Only number (-199,99 -> +199,99)";
							string Caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend, Caption, buttons);
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (-199,99 -> +199,99)" ;
						string Caption = "Only number (-199,99 -> +199,99)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					}
				}
		
		void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_ShowPlace.Text;
		}
		void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Same 0 to 2 range as Rem2. A successful commit here also resizes Tb_Rem3_Value.
				if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text)>=0 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text)<=2)
				{
					Monitor.Enter(this);
					try
					{
					short sp = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
					short phys = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
					long CommandValue =Convert.ToInt16(phys << 8)+Convert.ToInt16(sp);
					// decplaces6 gets SetPlace in the high byte and ShowPlace in the low byte, the
					// same layout decplaces5 uses for Rem2.
					SetValue(CommandValue, decplaces6);
					lastvalue = Tb_Rem3_ShowPlace.Text;
					// MaxLength follows the decimal-place count so that the value box fits a
					// signed number with that many decimals. Example: "-199.99" is 7 characters
					// for 2 places. The match is on exact text, so input such as "2.0" passes the
					// range check but leaves MaxLength unchanged.
					if (Tb_Rem3_ShowPlace.Text == "2")
					{
						// Lowering MaxLength does not shorten text that is already in the value
						// box.
						Tb_Rem3_Value.MaxLength=7;
					}
					else if (Tb_Rem3_ShowPlace.Text == "1")
					{
						Tb_Rem3_Value.MaxLength=6;
					}
					else if (Tb_Rem3_ShowPlace.Text == "0")
					{
						Tb_Rem3_Value.MaxLength=5;
					}
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string MessageSend = "Only number (0 -> 2)";
					string Caption = "Only number (0 -> 2)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					Tb_Rem3_ShowPlace.Text = lastvalue;
				}
			}
			}
			catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2)";
						string Caption = "Only number (0 -> 2)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem3_ShowPlace.Text = lastvalue;
					}
		}
		/// <summary>
		/// The MaxLength update runs only after SetValue returns, so a failed write leaves the
		/// value box's limit unchanged.
		/// </summary>
		void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
				{
				try
					{
						if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text)>=0 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text)<=2)
						{
							Monitor.Enter(this);
							try
							{
							short sp = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
							short phys = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
							long CommandValue =Convert.ToInt16(phys << 8)+Convert.ToInt16(sp);
							SetValue(CommandValue, decplaces6);
							lastvalue = Tb_Rem3_ShowPlace.Text;
							if (Tb_Rem3_ShowPlace.Text == "2")
							{
								Tb_Rem3_Value.MaxLength=7;
							}
							else if (Tb_Rem3_ShowPlace.Text == "1")
							{
								Tb_Rem3_Value.MaxLength=6;
							}
							else if (Tb_Rem3_ShowPlace.Text == "0")
							{
								Tb_Rem3_Value.MaxLength=5;
							}
							}
							finally
							{
							Monitor.Exit(this);
							}
						}
						else
						{
							string MessageSend = "Only number (0 -> 2)";
							string Caption = "Only number (0 -> 2)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
							Tb_Rem3_ShowPlace.Text = lastvalue;
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2)";
						string Caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem3_ShowPlace.Text = lastvalue;
					}
				}
		
		void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_Rem3_SetPlace.Text;
		}
		void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				if (Convert.ToDouble(Tb_Rem3_SetPlace.Text)>=0 && Convert.ToDouble(Tb_Rem3_SetPlace.Text)<=2 )
				{
					Monitor.Enter(this);
					try
					{
					// The ShowPlace box is read as it stands. Its content can differ from what the
					// device last accepted if that box was rejected earlier and has not been
					// committed since.
					short sp = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
					short phys = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
					long CommandValue =Convert.ToInt16(phys << 8)+Convert.ToInt16(sp);
					// SetPlace commits leave Tb_Rem3_Value.MaxLength as it is. Only ShowPlace
					// commits change it.
					SetValue(CommandValue, decplaces6);
					lastvalue = Tb_Rem3_SetPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string MessageSend = "Only number (0 -> 2)";
					string Caption = "Only number (0 -> 2)" ;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
					Tb_Rem3_SetPlace.Text = lastvalue;
				}
			}
			}
			catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2)";
						string Caption = "Only number (0 -> 2)" ;
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem3_SetPlace.Text = lastvalue;
					}
		}
		/// <summary>
		/// Only the SetPlace text is range-checked. The ShowPlace text is rounded as it stands, so
		/// SetPlace 2 with ShowPlace "0.5" writes (2 &lt;&lt; 8) + 0 = 512.
		/// </summary>
		void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
				{
				try
					{
						if (Convert.ToDouble(Tb_Rem3_SetPlace.Text)>=0 && Convert.ToDouble(Tb_Rem3_SetPlace.Text)<=2)
						{
							Monitor.Enter(this);
							try
							{
							short sp = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
							short phys = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
							long CommandValue =Convert.ToInt16(phys << 8)+Convert.ToInt16(sp);
							SetValue(CommandValue, decplaces6);
							lastvalue = Tb_Rem3_SetPlace.Text;
							}
							finally
							{
							Monitor.Exit(this);
							}
						}
						else
						{
							string MessageSend = "Only number (0 -> 2)";
							string Caption = "Only number (0 -> 2)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
							// Restores only the SetPlace text. The ShowPlace box and the
							// decplaces6 register are left as they were.
							Tb_Rem3_SetPlace.Text = lastvalue;
						}
					}
				catch (Exception r)
					{
						string MessageSend = "Only number (0 -> 2)";
						string Caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(MessageSend,Caption,buttons);
						Tb_Rem3_SetPlace.Text = lastvalue;
					}
				}
		
		/// <summary>
		/// Captures the starting text for the Rem4 value box. The commit handlers for that box are
		/// not in this file.
		/// </summary>
		void Tb_Rem4_Value_Enter(object sender, EventArgs e)
		{
			// Overwrites lastvalue like the Rem2 and Rem3 Enter handlers, so the text saved for
			// the previously focused box is no longer available.
			lastvalue = Tb_Rem4_Value.Text;
		}
	}
}
