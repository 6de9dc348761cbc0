/*
 * Validates operator edits to temperature setpoints and to the relative correction limits typed
 * into text boxes on the form, and writes accepted values to numbered slots through SetMaskValue.
 * Most boxes pair an Enter handler that remembers the current text with a KeyDown handler that
 * acts on Return and a Leave handler that runs the same check when focus moves away. Accepted text
 * is parsed as a double, multiplied by 100 (by -100 for the minimum correction), rounded to a long
 * and written under a lock on the form; the remembered text is then updated. Rejected or
 * unparsable text shows a message box and puts the remembered text back. The minimum and maximum
 * correction boxes keep their text in valueminreltempcorr and valuemaxreltempcorr, which are also
 * the bounds for the correction box, while the other boxes share the single lastvalue field.
 */
namespace Caldelio
{
	using System;
	using System.Threading;
	using System.Windows.Forms;
	using ESG.RcWare.SCADA.Runtime.Shared;
	
	public partial class FormFCR015_fw_0101 : System.Windows.Forms.Form
	{
		#region Kao
		
		// TEPLOTA
		
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			// Any parse failure inside this block falls to the catch below, which gives the same
			// message and restore as an out-of-range number.
			try
			{
				// Every key other than Return is ignored, so typing alone never writes anything.
				if(e.KeyCode == Keys.Return)
				{
					// The XOR accepts valueminreltempcorr <= x <= valuemaxreltempcorr when the
					// minimum does not exceed the maximum. With bounds -5 and 3, the value 2 gives
					// true ^ false = true, while 4 gives false ^ false and -6 gives true ^ true,
					// so both are rejected. The bounds are parsed from the stored text on every
					// check, so editing the limit boxes changes this window at once.
					if((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<= Convert.ToDouble(valuemaxreltempcorr) ) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
					{
						
						// The lock on the form surrounds the write and the update of lastvalue, so
						// other code that locks the form sees both together.
						Monitor.Enter(this);
						
						// Scales to hundredths; Convert.ToInt64 rounds to the nearest whole number
						// instead of truncating, so 1.5 becomes 150 and -0.25 becomes -25.
						long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
						
						
						// The correction goes to slot 11; every setter in this file passes the
						// same first argument and differs only in the value and slot index.
						SetMaskValue(65535, val,11);
						
						
						// Only accepted text becomes the value restored after a later rejection.
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						
						Monitor.Exit(this);
					}
					else
					{
						string Caption = "Value out of range";
						
						// The range text is built from the stored bounds, for example "Only number
						// (-5 ->3)" for bounds -5 and 3.
						string Message ="Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						// Displays the MessageBox.
						result = MessageBox.Show(Message, Caption, Buttons);
						
						// Discards the typed text and shows the last accepted value again.
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string Caption = "Value out of range";
				
				string Message ="Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
		{
			// Repeats the Return-path check whenever the box loses focus, so a value already
			// confirmed with Return is checked and written a second time on leaving.
			try
			{
				// Same window as the Return path: min <= x <= max while the bounds are ordered.
				if((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <=  Convert.ToDouble(valuemaxreltempcorr)) ^
				   (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
				{
					Monitor.Enter(this);
					
					long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
					
					
					SetMaskValue(65535, val,11);
					
					
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string Caption = "Value out of range";
					
					string Message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					// Displays the MessageBox.
					result = MessageBox.Show(Message, Caption, Buttons);
					
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				// Parsing follows the current culture, so text with a decimal separator that
				// culture does not accept lands here with the range message.
				string Caption = "Value out of range";
				
				string Message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		
		
		
		/// <summary>
		/// Records the day heating text on focus so a rejected edit can restore it; lastvalue is
		/// shared with the other setpoint boxes and the correction box, and is overwritten each
		/// time one of them gets focus.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}
		
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			// Parse errors from any of the Convert calls below are caught and handled like
			// out-of-range input.
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// (x <= 199.99) ^ (x <= -200) holds only for -200 < x <= 199.99: -200 makes
					// both sides true and 250 makes both false, so both are rejected, while -150
					// is accepted and written as -15000.
					if(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
					{

						Monitor.Enter(this);
						
						long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
						
						
						// Day heating setpoint goes to slot 14.
						SetMaskValue(65535, val,14);
						
						
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						
						Monitor.Exit(this);
					}
					else
					{
						// The caption repeats the message text.
						string Caption = "Only number (-199,99 -> +199,99)";
						
						string Message ="Only number (-199,99 -> +199,99)";
						
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						// Displays the MessageBox.
						result = MessageBox.Show(Message, Caption, Buttons);
						
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				// Text that does not parse as a double ends here, with the same message and
				// restore as the out-of-range branch.
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Runs the same check and write as the Return path whenever the box loses focus, whether
		/// or not Return was pressed.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// At the edges 199.99 passes and 199.991 does not; -199.99 passes and -200 does
				// not.
				if(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					
					long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
					
					
					// Writes to the same slot 14 as the Return path.
					SetMaskValue(65535, val,14);
					
					
					lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string Caption = "Only number (-199,99 -> +199,99)";
					
					string Message ="Only number (-199,99 -> +199,99)";
					
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					// Displays the MessageBox.
					result = MessageBox.Show(Message, Caption, Buttons);
					
					Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				// Unparsable text on leaving is restored the same way as on Return.
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
		}
		
		
		/// <summary>
		/// Night heating box follows the same pattern as the day box, writing to slot 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}
		
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Accepted window -200 < x <= 199.99; for instance 18.5 is written as 1850.
					if(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
					{

						Monitor.Enter(this);
						
						long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
						
						
						// Night heating setpoint goes to slot 15.
						SetMaskValue(65535, val,15);
						
						
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						
						Monitor.Exit(this);
					}
					else
					{
						string Caption = "Only number (-199,99 -> +199,99)";
						
						string Message ="Only number (-199,99 -> +199,99)";
						
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						// Displays the MessageBox.
						result = MessageBox.Show(Message, Caption, Buttons);
						
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				// Parse failures restore the last accepted text after the message.
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Focus loss applies the same window and the same slot 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// -200 and anything above 199.99 fall to the else branch.
				if(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					
					long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
					
					
					SetMaskValue(65535, val,15);
					
					
					lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string Caption = "Only number (-199,99 -> +199,99)";
					
					string Message ="Only number (-199,99 -> +199,99)";
					
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					// Displays the MessageBox.
					result = MessageBox.Show(Message, Caption, Buttons);
					
					Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
				
			}
		}
		
		
		
		
		/// <summary>
		/// Depression heating box uses the shared lastvalue like the other setpoints and writes to
		/// slot 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}
		
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// -20 is accepted and written as -2000; -200 and 200 are both rejected.
					if(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
					{

						Monitor.Enter(this);
						
						long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
						
						
						// Depression heating setpoint goes to slot 16.
						SetMaskValue(65535, val,16);
						
						
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						
						Monitor.Exit(this);
					}
					else
					{
						string Caption = "Only number (-199,99 -> +199,99)";
						
						string Message ="Only number (-199,99 -> +199,99)";
						
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						// Displays the MessageBox.
						result = MessageBox.Show(Message, Caption, Buttons);
						
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Same check on focus loss, same slot 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					
					long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
					
					
					SetMaskValue(65535, val,16);
					
					
					lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string Caption = "Only number (-199,99 -> +199,99)";
					
					string Message ="Only number (-199,99 -> +199,99)";
					
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					// Displays the MessageBox.
					result = MessageBox.Show(Message, Caption, Buttons);
					
					Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
		}
		
		
		
		
		
		
		
		/// <summary>
		/// Day cooling box uses the same pattern and range, writing to slot 17.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}
		
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// The upper edge 199.99 is accepted and written as 19999.
					if(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
					{

						Monitor.Enter(this);
						
						long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
						
						
						// Day cooling setpoint goes to slot 17.
						SetMaskValue(65535, val,17);
						
						
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						
						Monitor.Exit(this);
					}
					else
					{
						string Caption = "Only number (-199,99 -> +199,99)";
						
						string Message ="Only number (-199,99 -> +199,99)";
						
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						// Displays the MessageBox.
						result = MessageBox.Show(Message, Caption, Buttons);
						
						Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Same check on focus loss, same slot 17.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					
					long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
					
					
					SetMaskValue(65535, val,17);
					
					
					lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string Caption = "Only number (-199,99 -> +199,99)";
					
					string Message ="Only number (-199,99 -> +199,99)";
					
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					// Displays the MessageBox.
					result = MessageBox.Show(Message, Caption, Buttons);
					
					Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}
		}
		
		
		/// <summary>
		/// Night cooling box uses the same pattern and range, writing to slot 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
		}
		
		private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Same -200 < x <= 199.99 window; 22 is written as 2200.
					if(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
					{

						Monitor.Enter(this);
						
						long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
						
						
						// Night cooling setpoint goes to slot 18.
						SetMaskValue(65535, val,18);
						
						
						lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
						
						Monitor.Exit(this);
					}
					else
					{
						string Caption = "Only number (-199,99 -> +199,99)";
						
						string Message ="Only number (-199,99 -> +199,99)";
						
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						// Displays the MessageBox.
						result = MessageBox.Show(Message, Caption, Buttons);
						
						Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Same check on focus loss, same slot 18.
		/// </summary>
		private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					
					long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100);
					
					
					SetMaskValue(65535, val,18);
					
					
					lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string Caption = "Only number (-199,99 -> +199,99)";
					
					string Message ="Only number (-199,99 -> +199,99)";
					
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					// Displays the MessageBox.
					result = MessageBox.Show(Message, Caption, Buttons);
					
					Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
			}
		}
		
		
		
		/// <summary>
		/// Depression cooling box uses the same pattern and range, writing to slot 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
		}
		
		private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Same window; -0.01 is accepted and written as -1.
					if(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
					{

						Monitor.Enter(this);
						
						long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
						
						
						// Depression cooling setpoint goes to slot 19.
						SetMaskValue(65535, val,19);
						
						
						lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
						
						Monitor.Exit(this);
					}
					else
					{
						string Caption = "Only number (-199,99 -> +199,99)";
						
						string Message ="Only number (-199,99 -> +199,99)";
						
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						// Displays the MessageBox.
						result = MessageBox.Show(Message, Caption, Buttons);
						
						Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
					}
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Same check on focus loss, same slot 19.
		/// </summary>
		private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					
					long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text)*100);
					
					
					SetMaskValue(65535, val,19);
					
					
					lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
					
					Monitor.Exit(this);
				}
				else
				{
					string Caption = "Only number (-199,99 -> +199,99)";
					
					string Message ="Only number (-199,99 -> +199,99)";
					
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					// Displays the MessageBox.
					result = MessageBox.Show(Message, Caption, Buttons);
					
					Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> +199,99)";
				
				string Message ="Only number (-199,99 -> +199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
				
			}
		}
		
		
		/// <summary>
		/// Copies the minimum correction text into valueminreltempcorr as soon as the box gets
		/// focus; that field is both this box's restore value and the lower bound the correction
		/// box checks, so the bound follows whatever text the box held on entry.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
		}
		
		private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// (x <= 0) ^ (x <= -200) holds for -200 < x <= 0: -5 is accepted, while 1 and
					// -200 are rejected.
					if(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
					{
						
						Monitor.Enter(this);
						
						// Multiplying by -100 turns the non-positive entry into a non-negative
						// count of hundredths, so -5 is written as 500 and -0.5 as 50.
						long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*(-100));
						
						
						// The minimum correction goes to slot 32.
						SetMaskValue(65535, val,32);
						
						// Stored as typed, minus sign included, so the correction box compares
						// against -5 rather than the 500 written.
						valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
						
						Monitor.Exit(this);
						
					}
					else
					{
						string Caption = "Only number (-199,99 -> 0)";
						
						string Message ="Only number (-199,99 -> 0)";
						
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						// Displays the MessageBox.
						result = MessageBox.Show(Message, Caption, Buttons);
						
						// Restores the previous minimum, which the correction check keeps using as
						// its lower bound.
						Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
						
					}
				}
			}
			catch(Exception)
			{
				// Unparsable minimum text leaves the stored bound unchanged and puts it back in
				// the box.
				string Caption = "Only number (-199,99 -> 0)";
				
				string Message ="Only number (-199,99 -> 0)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				
			}
		}
		
		/// <summary>
		/// Focus loss applies the same minimum check, scaling and slot 32.
		/// </summary>
		private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
				   Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
				{
					Monitor.Enter(this);
					
					// Same sign flip as the Return path: -12.5 is written as 1250.
					long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)*(-100));
					
					
					SetMaskValue(65535, val,32);
					
					
					// Updates the lower bound for the correction box only after the write.
					valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string Caption = "Only number (-199,99 -> 0)";
					
					string Message ="Only number (-199,99 -> 0)";
					
					MessageBoxButtons Buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					// Displays the MessageBox.
					result = MessageBox.Show(Message, Caption, Buttons);
					
					// A rejected entry on leaving also restores the stored minimum.
					Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch(Exception)
			{
				string Caption = "Only number (-199,99 -> 0)";
				
				string Message ="Only number (-199,99 -> 0)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
				
			}
		}
		
		
		/// <summary>
		/// Copies the maximum box text into valuemaxreltempcorr on focus; that field is both this
		/// box's restore value and the upper bound for the correction box.
		/// </summary>
		private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
		{
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
		}
		
		private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Only Return triggers the check and write for the maximum.
				if(e.KeyCode == Keys.Return)
				{
					// (x <= 199.99) ^ (x < 0) holds only for 0 <= x <= 199.99. For example, 3 is
					// accepted and written as 300.
					if(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
					{
						Monitor.Enter(this);
						
						// Scaled by a positive 100, so 0.5 is written as 50 and 199.99 as 19999.
						long val= Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)*100);
						
						
						// The maximum correction goes to slot 33.
						SetMaskValue(65535, val,33);
						
						// The new upper bound takes effect at the next check of the correction
						// box.
						valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
						
						Monitor.Exit(this);
					}
					else
					{
						string Caption = "Only number (0 -> 199,99)";
						
						string Message ="Only number (0 -> 199,99)";
						
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult result;
						
						// Displays the MessageBox.
						result = MessageBox.Show(Message, Caption, Buttons);
						
						// Restores the previous maximum, which the correction box keeps using as
						// its upper bound.
						Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch(Exception)
			{
				// Unparsable maximum text leaves the stored bound unchanged and puts it back in
				// the box.
				string Caption = "Only number (0 -> 199,99)";
				
				string Message ="Only number (0 -> 199,99)";
				
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				// Displays the MessageBox.
				result = MessageBox.Show(Message, Caption, Buttons);
				
				Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}
		
		
		#endregion
	}
}
