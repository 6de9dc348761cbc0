/*
 * Checks and commits temperature values typed into nine text boxes. Each accepted value is scaled
 * to a signed integer in hundredths and passed to SetMaskValue along with 65535 and a fixed number
 * for that box. Enter handlers save the box's current text, KeyDown handlers commit when Return is
 * pressed, and Leave handlers commit again when focus moves away, so a value confirmed with Return
 * is sent a second time on leaving. Input that is rejected or cannot be parsed shows a message box
 * and puts the saved text back. Seven boxes share the field lastvalue for that saved text, while
 * the two relative-correction boxes each keep their own field.
 */
#pragma warning disable 109
namespace Caldelio
{
	using System;
	using System.Windows.Forms;
	using System.Threading;

	public partial class FormFC015 : System.Windows.Forms.Form
	{

		#region FormFC012 CODE

		/// <summary>
		/// Commits the day heating value only when Return is pressed; other keys pass through with
		/// no effect. After a successful send, the text becomes the value a later rejected entry
		/// reverts to.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The try covers parsing, the range test and the send. A FormatException from empty or
			// non-numeric text, or an exception thrown by SetMaskValue, therefore ends in the same
			// message and restore as an out-of-range value.
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
					{
						// Locking the form instance serializes the send and the lastvalue update
						// with any other code that locks this form. The finally releases the lock
						// even when SetMaskValue throws, before the outer catch runs.
						Monitor.Enter(this);
						try
						{
						// Scales to hundredths and rounds to the nearest integer: 21.456 becomes
						// 2145.6 and then 2146, and -5.5 becomes -550. A tie rounds to the even
						// integer. Given the range test, the result lies between -20000 and 19999.
						long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
						// Every call in this file passes 65535 first. Only the third argument
						// differs between boxes, and each box uses the same number on its KeyDown
						// and Leave paths: 14 here.
						SetMaskValue(65535, nvaltoadd ,14);
						// Recorded only after SetMaskValue returns, so a value whose send threw
						// never becomes the restore point.
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						// The message box is modal, so the old text is put back only after the
						// user closes it.
						string Mesage = "Only number (-199,99 -> +199,99)";
						string Title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result;
						Result = MessageBox.Show(Mesage, Title, Buttons);
						// Without this restore, the rejected text would stay in the box and be
						// parsed again by the Leave handler.
						Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// Parse and send failures get the same text as a range failure, so the user sees
				// no difference between them.
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
			}
			
		}

		/// <summary>
		/// Runs the same check and send as the KeyDown handler whenever focus leaves the box. Edits
		/// made without pressing Return still reach SetMaskValue this way.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same range test as on Return: above -200 and up to 199.99.
				if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					try
					{
					// Entries finer than hundredths are lost: 0.004 gives 0.4, which rounds to 0.
					long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
					SetMaskValue(65535, nvaltoadd ,14);
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string Mesage = "Only number (-199,99 -> +199,99)";
					string Title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult Result;
					Result = MessageBox.Show(Mesage, Title, Buttons);
					// Focus has already moved on when this runs, so the box is left showing the
					// earlier text.
					Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetDayHeatingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the night heating text into lastvalue, which six other boxes also use, overwriting
		/// whatever they left there.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e) 
		{
			lastvalue=Tb_Temperature_SetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Same Return flow as day heating, but sends with 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// 199.99 passes (true XOR false), while 200 is rejected (false XOR false).
					if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						try
						{
						// For example, 18.25 becomes 1825.
						long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
						SetMaskValue(65535, nvaltoadd ,15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string Mesage = "Only number (-199,99 -> +199,99)";
						string Title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result;
						Result = MessageBox.Show(Mesage, Title, Buttons);
						Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
			}
			
		}

		/// <summary>
		/// Leave counterpart for night heating, using the same number 15 as its KeyDown handler.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// -200 itself is rejected because both comparisons are true for it.
				if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					try
					{
					// Negative entries keep their sign: -12.3 gives -1230.
					long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
					SetMaskValue(65535, nvaltoadd ,15);
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string Mesage = "Only number (-199,99 -> +199,99)";
					string Title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult Result;
					Result = MessageBox.Show(Mesage, Title, Buttons);
					Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetNightHeatingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression heating text into the shared lastvalue when the box gains focus.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e) 
		{
			lastvalue=Tb_Temperature_SetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Commits depression heating on Return with third argument 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						try
						{
						// For example, 7.5 becomes 750.
						long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
						SetMaskValue(65535, nvaltoadd ,16);
					    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string Mesage = "Only number (-199,99 -> +199,99)";
						string Title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result;
						Result = MessageBox.Show(Mesage, Title, Buttons);
						Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
			}
			
		}

		/// <summary>
		/// Leave counterpart for depression heating, using 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					try
					{
					// For example, -0.25 becomes -25.
					long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
					SetMaskValue(65535, nvaltoadd ,16);
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string Mesage = "Only number (-199,99 -> +199,99)";
					string Title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult Result;
					Result = MessageBox.Show(Mesage, Title, Buttons);
					Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the day cooling text into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e) 
		{
			lastvalue=Tb_Temperature_SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Commits day cooling on Return with third argument 17.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// " 22 " parses as 22 because leading and trailing white space are allowed.
					if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						try
						{
						// For example, 22 becomes 2200.
						long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
						SetMaskValue(65535, nvaltoadd ,17);
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string Mesage = "Only number (-199,99 -> +199,99)";
						string Title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result;
						Result = MessageBox.Show(Mesage, Title, Buttons);
						Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
			}
			
		}

		/// <summary>
		/// Leave counterpart for day cooling, using 17.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					try
					{
					long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
					SetMaskValue(65535, nvaltoadd ,17);
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string Mesage = "Only number (-199,99 -> +199,99)";
					string Title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult Result;
					Result = MessageBox.Show(Mesage, Title, Buttons);
					Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetDayCoolingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Saves the night cooling text into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e) 
		{
			lastvalue=Tb_Temperature_SetNightCoolingTemp.Text;
		}

		/// <summary>
		/// Commits night cooling on Return with third argument 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						try
						{
						// For example, 19.99 becomes 1999.
						long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
						SetMaskValue(65535, nvaltoadd ,18);
						lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string Mesage = "Only number (-199,99 -> +199,99)";
						string Title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result;
						Result = MessageBox.Show(Mesage, Title, Buttons);
						Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
			}
			
		}

		/// <summary>
		/// Leave counterpart for night cooling, using 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					try
					{
					long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
					SetMaskValue(65535, nvaltoadd ,18);
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string Mesage = "Only number (-199,99 -> +199,99)";
					string Title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult Result;
					Result = MessageBox.Show(Mesage, Title, Buttons);
					Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetNightCoolingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Saves the depression cooling text into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e) 
		{
			lastvalue=Tb_Temperature_SetDepressionCoolingTemp.Text;
		}

		/// <summary>
		/// Commits depression cooling on Return with third argument 19, using the same range test
		/// as the other setpoints.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						// For example, 30 becomes 3000 and is sent with 19.
						long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
						SetMaskValue(65535, nvaltoadd ,19);
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string Mesage = "Only number (-199,99 -> +199,99)";
						string Title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result;
						Result = MessageBox.Show(Mesage, Title, Buttons);
						Tb_Temperature_SetDepressionCoolingTemp.Text=lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for depression cooling, using 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
					SetMaskValue(65535, nvaltoadd ,19);
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string Mesage = "Only number (-199,99 -> +199,99)";
					string Title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult Result;
					Result = MessageBox.Show(Mesage, Title, Buttons);
					Tb_Temperature_SetDepressionCoolingTemp.Text=lastvalue;
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_SetDepressionCoolingTemp.Text=lastvalue;
			}
		}
		
		/// <summary>
		/// Keeps its own saved text in valueminreltempcorr instead of lastvalue, so moving through
		/// the seven other boxes does not overwrite it.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e) 
		{
			valueminreltempcorr=Tb_Temperature_MinRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Commits the minimum relative correction on Return with third argument 32. Only zero or
		/// negative values are accepted.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts -200 < v <= 0. For v = -3 the left test is true and the
					// right false. For v = 2 both are false, and for v = -200 both are true, so
					// both are rejected.
					if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
					{
						Monitor.Enter(this);
						try
						{
						// Multiplying by -100 sends the size of the correction without its sign:
						// -3.25 becomes 325, and 0 stays 0. Results lie between 0 and 20000.
						long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*-100);
						SetMaskValue(65535, nvaltoadd ,32);
						// Updated only after the send returns, so a failed send leaves the
						// previous saved text in place.
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						// The message names the narrower range this box accepts.
						string Mesage = "Only number (-199,99 -> 0)";
						string Title = "Only number (-199,99 -> 0)";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result;
						Result = MessageBox.Show(Mesage, Title, Buttons);
						Tb_Temperature_MinRelativeTempCorrection.Text=valueminreltempcorr;
					}
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> 0)";
				string Title = "Only number (-199,99 -> 0)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text=valueminreltempcorr;
			}
		}

		/// <summary>
		/// Leave counterpart for the minimum relative correction, using 32 and the same sign flip.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
				{
					Monitor.Enter(this);
					try
					{
					// For example, -0.5 becomes 50.
					long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*-100);
					SetMaskValue(65535, nvaltoadd ,32);
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string Mesage = "Only number (-199,99 -> 0)";
					string Title = "Only number (-199,99 -> 0)";
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult Result;
					Result = MessageBox.Show(Mesage, Title, Buttons);
					Tb_Temperature_MinRelativeTempCorrection.Text=valueminreltempcorr;
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> 0)";
				string Title = "Only number (-199,99 -> 0)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_MinRelativeTempCorrection.Text=valueminreltempcorr;
			}

		}
		
		/// <summary>
		/// Keeps its own saved text in valuemaxreltempcorr, separate from lastvalue and from the
		/// minimum correction.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e) 
		{
			valuemaxreltempcorr=Tb_Temperature_MaxRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Commits the maximum relative correction on Return with third argument 33.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR here accepts 0 <= v <= 199.99.
					if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
					{
						Monitor.Enter(this);
						// Unlike the minimum correction, the sign is kept: 1.5 becomes 150, and
						// results lie between 0 and 19999.
						long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)*100);
						SetMaskValue(65535, nvaltoadd ,33);
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						string Mesage = "Only number (0 -> 199,99)";
						string Title = "Only number (0 -> 199,99)";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result;
						Result = MessageBox.Show(Mesage, Title, Buttons);
						Tb_Temperature_MaxRelativeTempCorrection.Text=valuemaxreltempcorr;
					}
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (0 -> 199,99)";
				string Title = "Only number (0 -> 199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text=valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Leave counterpart for the maximum relative correction, using 33.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// -0.01 is rejected because both comparisons are then true, and 200 is rejected
				// because both are false.
				if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
				{
					Monitor.Enter(this);
					long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)*100);
					SetMaskValue(65535, nvaltoadd ,33);
					valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string Mesage = "Only number (0 -> 199,99)";
					string Title = "Only number (0 -> 199,99)";
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult Result;
					Result = MessageBox.Show(Mesage, Title, Buttons);
					Tb_Temperature_MaxRelativeTempCorrection.Text=valuemaxreltempcorr;
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (0 -> 199,99)";
				string Title = "Only number (0 -> 199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_MaxRelativeTempCorrection.Text=valuemaxreltempcorr;
			}

		}

		/// <summary>
		/// Saves the minimum user settings text into the shared lastvalue.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e) 
		{
			lastvalue=Tb_Temperature_MinUserSettingsTemp.Text;
		}

		/// <summary>
		/// Commits the minimum user settings value on Return with third argument 34, using the same
		/// range as the setpoints.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
					{
						Monitor.Enter(this);
						try
						{
						long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)*100);
						SetMaskValue(65535, nvaltoadd ,34);
						lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string Mesage = "Only number (-199,99 -> +199,99)";
						string Title = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result;
						Result = MessageBox.Show(Mesage, Title, Buttons);
						Tb_Temperature_MinUserSettingsTemp.Text=lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_MinUserSettingsTemp.Text=lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for the minimum user settings value, using 34.
		/// </summary>
		private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
				{
					Monitor.Enter(this);
					try
					{
					// For example, 5 becomes 500.
					long nvaltoadd = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)*100);
					SetMaskValue(65535, nvaltoadd ,34);
					lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string Mesage = "Only number (-199,99 -> +199,99)";
					string Title = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult Result;
					Result = MessageBox.Show(Mesage, Title, Buttons);
					Tb_Temperature_MinUserSettingsTemp.Text=lastvalue;
				}
			}
			catch (Exception ex)
			{
				string Mesage = "Only number (-199,99 -> +199,99)";
				string Title = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result;
				Result = MessageBox.Show(Mesage, Title, Buttons);
				Tb_Temperature_MinUserSettingsTemp.Text=lastvalue;
			}
		}

		#endregion FormFC012 CODE
	}
}
#pragma warning restore 109
