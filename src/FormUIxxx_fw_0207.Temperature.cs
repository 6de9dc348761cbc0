/*
 * Validates the temperature and step settings typed into the form's text boxes and writes accepted
 * values out through SetValue or SetMaskValue. Most boxes have three handlers: Enter saves the
 * current text in the shared lastvalue field, KeyDown acts only on Return, and Leave repeats the
 * same check when focus moves away. Accepted text is parsed as a double, scaled by 100, rounded to
 * a whole number and written while the form's monitor is held. Text that is out of range or cannot
 * be parsed brings up a modal message box, and the box then gets lastvalue back. One lastvalue
 * field serves every box, so it holds whatever the most recently entered box saved or last wrote.
 */
#region using directives

using System;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime;

#endregion

namespace Caldelio
{
	public partial class FormUIxxx_fw_0207 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs when focus leaves the minimum set-temperature box. The text is checked and written
		/// every time, even if it has not changed since the last write.
		/// </summary>
		private void Tb_Temperature_SetTemp_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.00))
				{
					// The write runs while the monitor on the form object is held, so it is
					// serialized against any other code that locks the same form.
					Monitor.Enter(this);
					Int64 s;
					// Scales to hundredths and rounds to the nearest whole number, with ties going
					// to the even neighbour. For example, 21.5 gives 2150, and 0.125 gives 12.5,
					// which rounds to 12.
					s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text))*100);
					// Hands the integer and the mintemp field to SetValue. The other temperature
					// boxes pass their own field at this point.
					SetValue(s,mintemp);
					Monitor.Exit(this);
				}
				else
				{
					string strMessage = "Only number (-199,99 -> +199,99)";
					string strTitle = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
					// The box is modal, so nothing below runs until the user dismisses it. The
					// returned DialogResult is not used.
					DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
					// Puts back the text saved in lastvalue. These handlers share that field, so
					// it holds the value saved by whichever box was entered or written most
					// recently.
					Tb_Temperature_SetTemp_Min.Text = lastvalue;
				}
			}
			catch(Exception) 
			{
				// Reached for unparsable text and also for any exception thrown from the write
				// itself. The user sees the same range message in both cases.
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text as it was on entry, so a rejected edit in this box can be reverted to it.
		/// </summary>
		private void Tb_Temperature_SetTemp_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetTemp_Max.Text;
		}

		/// <summary>
		/// Commits the maximum set-temperature when Return is pressed. Every other key falls
		/// through without touching the text or the stored value.
		/// </summary>
		private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same accepted range as the other set-temperature boxes: 199.99 passes, 200
					// fails, -199.99 passes and -200 fails.
					if((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200.00))
					{
						Monitor.Enter(this);
						Int64 s;
						// For example, typing 75.25 sends 7525.
						s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text))*100);
						SetValue(s,maxtemp);
						// After a successful write the accepted text becomes the new fallback. A
						// later bad entry then reverts to it rather than to the text seen on
						// entry.
						lastvalue = Tb_Temperature_SetTemp_Max.Text;
						Monitor.Exit(this);
					}
					else
					{
						string strMessage = "Only number (-199,99 -> +199,99)";
						string strTitle = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
						DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
						Tb_Temperature_SetTemp_Max.Text = lastvalue;
					}
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetTemp_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus loss runs after any Return press, so a value already committed with Return is
		/// parsed and written a second time when the user tabs away.
		/// </summary>
		private void Tb_Temperature_SetTemp_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Re-checks the text. If it was reverted to lastvalue in KeyDown, this check runs
				// against that restored text.
				if((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200.00))
				{
					Monitor.Enter(this);
					Int64 s;
					s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text))*100);
					SetValue(s,maxtemp);
					// Updating the fallback here keeps it equal to the value just written, even if
					// no Enter event runs before the next edit.
					lastvalue = Tb_Temperature_SetTemp_Max.Text;
					Monitor.Exit(this);
				}
				else
				{
					string strMessage = "Only number (-199,99 -> +199,99)";
					string strTitle = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
					DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
					Tb_Temperature_SetTemp_Max.Text = lastvalue;
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetTemp_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Captures the correction box's text on entry, as the other boxes do.
		/// </summary>
		private void Tb_Temperature_Corr_Enter(object sender, System.EventArgs e)
		{
			
			lastvalue = Tb_Temperature_Corr.Text;
		}

		/// <summary>
		/// Return-key commit for the correction value. It uses the same signed range and scaling as
		/// the set temperatures, so a correction of -1.5 is sent as -150.
		/// </summary>
		private void Tb_Temperature_Corr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// A negative correction such as -0.5 passes because it is above -200.00.
					if((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200.00))
					{
						Monitor.Enter(this);
						Int64 s;
						s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Corr.Text))*100);
						// The target passed to SetValue here is corrtemp.
						SetValue(s,corrtemp);
						lastvalue = Tb_Temperature_Corr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string strMessage = "Only number (-199,99 -> +199,99)";
						string strTitle = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
						DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
						Tb_Temperature_Corr.Text = lastvalue;
					}
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_Corr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss path for the correction box. It validates and writes exactly as the Return
		/// path does.
		/// </summary>
		private void Tb_Temperature_Corr_Leave(object sender, System.EventArgs e)
		{
			
			try
			{
				if((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200.00))
				{
					Monitor.Enter(this);
					Int64 s;
					s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Corr.Text))*100);
					// Each time focus leaves with valid text, the value is written again, even if
					// it is unchanged.
					SetValue(s,corrtemp);
					lastvalue = Tb_Temperature_Corr.Text;
					Monitor.Exit(this);
				}
				else
				{
					string strMessage = "Only number (-199,99 -> +199,99)";
					string strTitle = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
					DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
					Tb_Temperature_Corr.Text = lastvalue;
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_Corr.Text = lastvalue;
			}
		}

		/// <summary>
		/// Captures the step box's text on entry.
		/// </summary>
		private void Tb_Temperature_Step_Enter(object sender, System.EventArgs e)
		{
			
			lastvalue = Tb_Temperature_Step.Text;
		}

		/// <summary>
		/// Return-key commit for the step value. Its range, integer type and write method differ
		/// from those of the temperature boxes.
		/// </summary>
		private void Tb_Temperature_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Keys other than Return do nothing, so no parsing happens while the user is still
				// typing.
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0 through 2.55 with both ends included. Any negative value fails the
					// left test, and 2.56 fails the right.
					if((Convert.ToDouble(Tb_Temperature_Step.Text) >= 0)&&(Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55))
					{
						// Same monitor as the temperature writes, so step and temperature writes
						// from these handlers do not overlap.
						Monitor.Enter(this);
						UInt16 s;
						// The cast to UInt16 is unchecked by default, so it truncates to the low
						// 16 bits instead of throwing. The largest accepted value, 2.55, becomes
						// 255, which fits.
						s = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Step.Text))*100);
						// The scaled step passed here runs from 0 for input 0 to 255 for input
						// 2.55.
						SetMaskValue(255,s,step1);
						lastvalue = Tb_Temperature_Step.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The message names the step's own range instead of the temperature range.
						string strMessage = "Only number (0 -> 2,55)";
						string strTitle = "Only number (0 -> 2,55)";
						MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
						DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
						Tb_Temperature_Step.Text = lastvalue;
					}
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (0 -> 2,55)";
				string strTitle = "Only number (0 -> 2,55)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_Step.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss path for the step box, with the same range and conversion as its Return path.
		/// </summary>
		private void Tb_Temperature_Step_Leave(object sender, System.EventArgs e)
		{
			
			try
			{
				if((Convert.ToDouble(Tb_Temperature_Step.Text) >= 0)&&(Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55))
				{
					Monitor.Enter(this);
					UInt16 s;
					// In double arithmetic, 2.55 * 100 evaluates to 254.99999999999997.
					// Convert.ToInt64 rounds this to 255, whereas truncating it would give 254.
					s = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Step.Text))*100);
					// Same call and constant as the Return path, so both paths store identical
					// values.
					SetMaskValue(255,s,step1);
					lastvalue = Tb_Temperature_Step.Text;
					Monitor.Exit(this);
				}
				else
				{
					// Shown when the number lies outside 0 to 2.55.
					string strMessage = "Only number (0 -> 2,55)";
					string strTitle = "Only number (0 -> 2,55)";
					MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
					DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
					Tb_Temperature_Step.Text = lastvalue;
				}
			}
			catch(Exception) 
			{
				// Also covers text that cannot be parsed, such as letters or an empty box.
				string strMessage = "Only number (0 -> 2,55)";
				string strTitle = "Only number (0 -> 2,55)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_Step.Text = lastvalue;
			}
		}

		/// <summary>
		/// Captures the outside-temperature box's text on entry.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetOutsideTemp.Text;
		}

		/// <summary>
		/// Return-key commit for the outside-temperature setting, with the signed hundredths
		/// scaling used above.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// For example, -12.3 is accepted and becomes -1230.
					if((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200.00))
					{
						Monitor.Enter(this);
						Int64 s;
						s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text))*100);
						// The target passed to SetValue here is setoutsidetemp.
						SetValue(s,setoutsidetemp);
						lastvalue = Tb_Temperature_SetOutsideTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string strMessage = "Only number (-199,99 -> +199,99)";
						string strTitle = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
						DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
						Tb_Temperature_SetOutsideTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetOutsideTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss path for the outside temperature. Leaving the box with invalid text restores
		/// lastvalue instead of keeping the bad text.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200.00))
				{
					Monitor.Enter(this);
					Int64 s;
					s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text))*100);
					SetValue(s,setoutsidetemp);
					// The accepted text replaces the fallback, so the box reverts to it on a later
					// rejection.
					lastvalue = Tb_Temperature_SetOutsideTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string strMessage = "Only number (-199,99 -> +199,99)";
					string strTitle = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
					DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
					Tb_Temperature_SetOutsideTemp.Text = lastvalue;
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetOutsideTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Captures the text of the outside-temperature minimum on entry.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
		}

		/// <summary>
		/// Return-key commit for the outside-temperature minimum.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200.00))
					{
						Monitor.Enter(this);
						Int64 s;
						s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text))*100);
						// The target passed to SetValue here is minoutsidetemp.
						SetValue(s,minoutsidetemp);
						lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
						Monitor.Exit(this);
					}
					else
					{
						string strMessage = "Only number (-199,99 -> +199,99)";
						string strTitle = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
						DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
						Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
					}
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss path for the outside-temperature minimum. It repeats the Return path's check
		/// and write.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200.00))
				{
					Monitor.Enter(this);
					Int64 s;
					s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text))*100);
					// Writes the same scaled value as the Return path, so pressing Return and then
					// leaving sends it twice.
					SetValue(s,minoutsidetemp);
					lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
					Monitor.Exit(this);
				}
				else
				{
					string strMessage = "Only number (-199,99 -> +199,99)";
					string strTitle = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
					DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
					Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Captures the text of the outside-temperature maximum on entry.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
		}

		/// <summary>
		/// Return-key commit for the outside-temperature maximum. Here the lock is released in a
		/// finally block.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200.00))
					{
						Monitor.Enter(this);
						// The finally guarantees that Monitor.Exit runs even if SetValue throws.
						// Afterwards the outer catch shows the message and restores the text.
						try
						{
						Int64 s;
						s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text))*100);
						SetValue(s,maxoutsidetemp);
						// This line is skipped if SetValue throws, so lastvalue keeps its previous
						// text.
						lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string strMessage = "Only number (-199,99 -> +199,99)";
						string strTitle = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
						DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
						Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
					}
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss path for the outside-temperature maximum, with the same try/finally lock
		/// handling.
		/// </summary>
		private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200.00))
				{
					Monitor.Enter(this);
					// If any step in this block throws, the finally below still runs before the
					// outer catch.
					try
					{
					Int64 s;
					s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text))*100);
					// The target passed to SetValue here is maxoutsidetemp.
					SetValue(s,maxoutsidetemp);
					lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string strMessage = "Only number (-199,99 -> +199,99)";
					string strTitle = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
					DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
					Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Captures the hot-water set-temperature text on entry.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp.Text;
		}

		/// <summary>
		/// Return-key commit for the hot-water set temperature. It uses the same range and
		/// hundredths scaling as the other temperatures.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// For example, 55 passes and becomes 5500, while 250 fails because both tests
					// are false.
					if((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200.00))
					{
						Monitor.Enter(this);
						Int64 s;
						s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text))*100);
						// The target passed to SetValue here is setdhwtemp.
						SetValue(s,setdhwtemp);
						lastvalue = Tb_Temperature_SetDHWTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string strMessage = "Only number (-199,99 -> +199,99)";
						string strTitle = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
						DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
						Tb_Temperature_SetDHWTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetDHWTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss path for the hot-water set temperature.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200.00))
				{
					Monitor.Enter(this);
					Int64 s;
					s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text))*100);
					// Written again on every focus loss with valid text.
					SetValue(s,setdhwtemp);
					lastvalue = Tb_Temperature_SetDHWTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string strMessage = "Only number (-199,99 -> +199,99)";
					string strTitle = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
					DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
					Tb_Temperature_SetDHWTemp.Text = lastvalue;
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetDHWTemp.Text = lastvalue;
			}
		}

		/// <summary>
		/// Captures the hot-water minimum text on entry.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
		}

		/// <summary>
		/// Return-key commit for the hot-water minimum.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200.00))
					{
						Monitor.Enter(this);
						Int64 s;
						s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text))*100);
						// The target passed to SetValue here is mindhwtemp.
						SetValue(s,mindhwtemp);
						lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
						Monitor.Exit(this);
					}
					else
					{
						string strMessage = "Only number (-199,99 -> +199,99)";
						string strTitle = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
						DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
						Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
					}
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss path for the hot-water minimum, which mirrors its Return path.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200.00))
				{
					Monitor.Enter(this);
					Int64 s;
					s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text))*100);
					SetValue(s,mindhwtemp);
					lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
					Monitor.Exit(this);
				}
				else
				{
					string strMessage = "Only number (-199,99 -> +199,99)";
					string strTitle = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
					DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
					// Reverts to the shared fallback, which is either this box's entry text or its
					// last accepted value.
					Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
				}
			}
			catch(Exception) 
			{
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Captures the hot-water maximum text on entry.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
		}

		/// <summary>
		/// Return-key commit for the hot-water maximum.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts values above -200.00 up to 199.99. For example, 60.5 passes and
					// becomes 6050.
					if((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99)^(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200.00))
					{
						Monitor.Enter(this);
						Int64 s;
						s = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text))*100);
						// The target passed to SetValue here is maxdhwtemp.
						SetValue(s,maxdhwtemp);
						lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
						Monitor.Exit(this);
					}
					else
					{
						string strMessage = "Only number (-199,99 -> +199,99)";
						string strTitle = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
						DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
						Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
					}
				}
			}
			catch(Exception) 
			{
				// Parse errors and exceptions from the write both end here with the same range
				// message.
				string strMessage = "Only number (-199,99 -> +199,99)";
				string strTitle = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons mbbButtons = MessageBoxButtons.OK;
				DialogResult dlgrslt = MessageBox.Show(strMessage, strTitle,mbbButtons);
				Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
			}
		}
	}
}
