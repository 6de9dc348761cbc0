using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

//Script for panel id = 0509, name fw = 0112
namespace Caldelio
{
	public partial class Form_id_0509_fw_0112 : Form
	{
		//Methods
		//Tb_ControllerSettings_TimeSchedStep
		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			// Runs only when focus leaves the box. Any exception inside ends in the catch below,
			// such as FormatException from empty or non-numeric text.
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 0xff && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
				{ 
					// The form instance is the lock object, so this write cannot interleave with
					// any other code that also locks on the form.
					Monitor.Enter(this);  
					// Convert.ToInt64 rounds the double to the nearest integer, and the shift
					// moves it into the high byte. For example, 10 becomes 10 << 8 = 0x0A00, and
					// 255 becomes 0xFF00, which still fits in a ushort.
					ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))<<8);
					// Mask 0xFF00 aims the write at the high byte of register 38. The
					// TemperatureStep handlers write the low byte of the same register with mask
					// 0xFF.
					SetMaskValue(0xFF00,registerValue,38);
					// The text becomes the value to restore on later bad input only after the
					// write returns.
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					// For rejected input, warn and then restore lastvalue. Every box shares that
					// one field, so it holds whatever the most recent Enter handler or successful
					// write stored.
					string message ="Only number (0 -> 255)";
			    	string caption = "Time sched. step" ;
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result;
			    	// MessageBox.Show is modal, so the restore on the next line runs only after
			    	// the operator closes the dialog.
			    	result = MessageBox.Show(message,caption, buttons);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;								
				}
			}
	        catch (Exception ex)
			{ 
				// Reached for unparsable text or any exception from the write, and gives the same
				// warning and restore as the range branch.
				string message ="Only number (0 -> 255)";
			    string caption = "Time sched. step" ;
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result;
			    result = MessageBox.Show(message,caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
		
		//Tb_ControllerSettings_EditReturnTime
		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
		{
			// Saves the text on focus so a rejected edit can be undone. lastvalue is one field for
			// all boxes, so it reflects only the box entered most recently.
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}
		
		/// <summary>
		/// Commits the edit return time when Return is pressed. Other keys fall through without
		/// parsing or checking anything.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{		
			
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// The XOR is true when exactly one comparison holds, so it accepts values
					// above 0 up to 255. For example, 100 gives true ^ false = true and 300 gives
					// false ^ false = false. 0 or any negative number gives true ^ true = false
					// and is rejected.
					if(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0xff ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
					{
						Monitor.Enter(this);  
						// 12 becomes 12 << 8 = 0x0C00. A small value such as 0.3 passes the check
						// but rounds to 0, so 0 is written.
						ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))<<8);
						// Only the high byte of register 41 is targeted, through mask 0xFF00.
						SetMaskValue(0xFF00,registerValue,41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (0 -> 255)";
				    	string caption = "Edit return time" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				} 
			}
			catch (Exception ex)
			{ 
				string message ="Only number (0 -> 255)";
				string caption = "Edit return time" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message,caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}						

		}
		
		/// <summary>
		/// Repeats the KeyDown check and write, so pressing Return and then leaving the box sends
		/// the same value to register 41 twice.
		/// </summary>
		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same XOR window as in KeyDown: greater than 0 and at most 255.
				if(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0xff ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
					{
						Monitor.Enter(this);  
						ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))<<8);
						SetMaskValue(0xFF00,registerValue,41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (0 -> 255)";
				    	string caption = "Edit return time" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
			}
			catch (Exception ex)
			{ 
				string message ="Only number (0 -> 255)";
				string caption = "Edit return time" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message,caption, buttons);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}
		
		//Tb_ControllerSettings_TemperatureStep
		private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
		{
			// Saves the step text so the KeyDown and Leave handlers can restore it.
			lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
		}
		
		/// <summary>
		/// Commits the temperature step on Return, stored in hundredths in one byte.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
		{		
			
			try
			{
				if(e.KeyCode == Keys.Return)
				{

					// Accepts 0 to 2.55 inclusive, the largest range whose hundredths fit in one
					// byte (2.55 * 100 = 255).
					if(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)<=2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)>=0)
					{
						Monitor.Enter(this);  
						// Scales to hundredths and rounds. 1.25 becomes 125 (0x7D), and
						// Convert.ToInt64 absorbs small binary errors in the double product.
						ushort registerValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)*100);
						// Mask 0xFF aims this write at the low byte of register 38, next to the
						// time schedule step in the high byte.
						SetMaskValue(0xFF,registerValue,38);
						lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (0 -> 2,55)";
				    	string caption = "Only number (0 -> 2,55)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{ 
				// Parse failures of the step text reach this catch with the same warning.
				string message ="Only number (0 -> 2,55)";
		    	string caption = "Only number (0 -> 2,55)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}						

		}
		
		/// <summary>
		/// Leave counterpart of the KeyDown handler, with the same range, scaling, mask and
		/// register.
		/// </summary>
		private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)<=2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)>=0)
				{
					Monitor.Enter(this);  
					ushort registerValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)*100);
					SetMaskValue(0xFF,registerValue,38);
					lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message ="Only number (0 -> 2,55)";
			    	string caption = "Only number (0 -> 2,55)" ;
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result;
			    	result = MessageBox.Show(message,caption, buttons);
					Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
				}
				
			}
	        catch (Exception ex)
			{ 
				string message ="Only number (0 -> 2,55)";
		    	string caption = "Only number (0 -> 2,55)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
			}
		}
		
		// Tb_ControllerSettings_TempSensorCorr
		private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
		{
			// Saves the correction text for restoring after a rejected edit.
			lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
		}
		
		/// <summary>
		/// Commits the sensor correction on Return as a signed value in hundredths.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
		{		
			
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Accepts values above -200 up to 199.99. For example, -50 gives true ^ false
					// = true, -200 gives true ^ true = false, and 250 gives false ^ false = false.
					if(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)<=+199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)<=-200)
					{
						Monitor.Enter(this); 
						// Kept as Int64 in hundredths so negative corrections keep their sign.
						// -1.5 becomes -150 and 199.99 becomes 19999.
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)*100);
						// Mask 0xFFFF covers all of register 36 instead of one byte.
						SetMaskValue(0xFFFF,registerValue,36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (-199,99 -> +199,99)";
				    	string caption = "Only number (-199,99 -> +199,99)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{ 
				string message ="Only number (-199,99 -> +199,99)";
		    	string caption = "Only number (-199,99 -> +199,99)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}						

		}
		
		/// <summary>
		/// Leave counterpart with the same window, scaling and register 36.
		/// </summary>
		private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
		{
				try
				{
					if(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)<=+199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)<=-200)
					{
						Monitor.Enter(this); 
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text)*100);
						SetMaskValue(0xFFFF,registerValue,36);
						lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (-199,99 -> +199,99)";
				    	string caption = "Only number (-199,99 -> +199,99)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
					}
				}
			catch (Exception ex)
			{ 
				string message ="Only number (-199,99 -> +199,99)";
		    	string caption = "Only number (-199,99 -> +199,99)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
			}
			
			
		}
		
		//Tb_ControllerSettings_NumberOfSlave
		private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
		{
			// Saves the slave count text for restoring after a rejected edit.
			lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
		}
		
		/// <summary>
		/// Commits the number of slaves on Return. Here the lock is released in a finally block.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
		{		
			
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Range 0 to 255 inclusive, checked on the double value.
					if(Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)<=0xff && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)>=0)
					{
						// The finally below releases the lock even when the parse or the write
						// throws, before the outer catch shows the message.
						Monitor.Enter(this);  
						try
						{
						// Convert.ToInt64 works on the raw text here, and it accepts only whole
						// numbers. 3.5 passes the range check above but throws FormatException
						// here, ending in the warning. 5 becomes 5 << 8 = 0x0500.
						ushort registerValue = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)<<8);
						// Mask 0xFF00 aims the write at the high byte of register 28.
						SetMaskValue(0xFF00,registerValue,28);
						lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
						}
						finally
						{
						Monitor.Exit(this);
						}
					}
					else
					{
						string message ="Only number (0 -> 255)";
				    	string caption = "Number of slave" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
					}
				} 
			}
			catch (Exception ex)
			{ 
				string message ="Only number (0 -> 255)";
				string caption = "Number of slave" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message,caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}						

		}
		
		/// <summary>
		/// Leave counterpart of the KeyDown handler. It also uses the integer-only parse, so
		/// fractional text is rejected through the catch.
		/// </summary>
		private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)<=0xff && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)>=0)
				{
					Monitor.Enter(this);  
					try
					{
					ushort registerValue = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)<<8);
					SetMaskValue(0xFF00,registerValue,28);
					lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else
				{
					string message ="Only number (0 -> 255)";
			    	string caption = "Number of slave" ;
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result;
			    	result = MessageBox.Show(message,caption, buttons);
					Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
				}
			}
	        catch (Exception ex)
			{ 
				string message ="Only number (0 -> 255)";
				string caption = "Number of slave" ;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message,caption, buttons);
				Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
			}
		}
		
				
		//Tb_Temperature_SetTempCorrection.Text
		private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
		{
			// Saves the correction text before editing starts.
			lastvalue = Tb_Temperature_SetTempCorrection.Text;
		}
		
		private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
		{		
			
			try
			{
				if(e.KeyCode == Keys.Return)
				{
						
					// When min is at most max, the XOR is true exactly for min <= x <= max. Below
					// min both sides are true, and above max both are false. For example, with min
					// -5 and max 5, the values -5, 3 and 5 pass, while -6 and 6 fail.
					if(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<=Convert.ToDouble(valuemaxreltempcorr) ^
					   Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<Convert.ToDouble(valueminreltempcorr))
					{
						Monitor.Enter(this);  
			
						// Stored in hundredths as Int64, so -2.5 becomes -250.
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
						// Mask 0xFFFF writes the whole of register 11.
						SetMaskValue(0xFFFF,registerValue,11);
						lastvalue = Tb_Temperature_SetTempCorrection.Text;
						Monitor.Exit(this);
					}
					else
					{
						// The message is built from the bound fields, so it shows the limits in
						// force at that moment.
						string message ="Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				    	string caption = "Value out of range" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_Temperature_SetTempCorrection.Text = lastvalue;
					}
				} 
			}
			catch (Exception ex)
			{ 
				// If a bound field cannot be converted, that exception also ends here.
				string message ="Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
		    	string caption = "Value out of range" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}						

		}
		
		/// <summary>
		/// Leave counterpart, with the same bounds, scaling and register 11.
		/// </summary>
		private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<=Convert.ToDouble(valuemaxreltempcorr) ^
				   Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)<Convert.ToDouble(valueminreltempcorr))
				{
					Monitor.Enter(this);  

					Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
					SetMaskValue(0xFFFF,registerValue,11);
					lastvalue = Tb_Temperature_SetTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message ="Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
			    	string caption = "Value out of range" ;
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result;
			    	result = MessageBox.Show(message,caption, buttons);
					Tb_Temperature_SetTempCorrection.Text = lastvalue;
				}
			}
	        catch (Exception ex)
			{ 
				string message ="Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
		    	string caption = "Value out of range" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_Temperature_SetTempCorrection.Text = lastvalue;
			}
		}
		
		//Tb_Temperature_SetDayHeatingTemp.Text
		private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
		{
			// Saves the day heating text for restoring after a rejected edit.
			lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
		}
		
		/// <summary>
		/// Commits the day heating setpoint on Return, using the same window and hundredths scaling
		/// as the sensor correction.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{		
			
			try
			{
				if(e.KeyCode == Keys.Return)
				{

					// Accepts values above -200 up to 199.99, using the same XOR pattern as the
					// sensor correction.
					if(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)<=+199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)<=-200)
					{
						Monitor.Enter(this);  
						// 21.5 becomes 2150, and -0.5 becomes -50.
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
						// Mask 0xFFFF writes the whole of register 14.
						SetMaskValue(0xFFFF,registerValue,14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (-199,99 -> +199,99)";
				    	string caption = "Only number (-199,99 -> +199,99)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				} 
			}
			catch (Exception ex)
			{ 
				string message ="Only number (-199,99 -> +199,99)";
		    	string caption = "Only number (-199,99 -> +199,99)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}						

		}
		
		/// <summary>
		/// Leave counterpart writing register 14.
		/// </summary>
		private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
		{
				try
				{
					if(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)<=+199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)<=-200)
					{
						Monitor.Enter(this);  
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100);
						SetMaskValue(0xFFFF,registerValue,14);
						lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (-199,99 -> +199,99)";
				    	string caption = "Only number (-199,99 -> +199,99)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
					}
				}
			catch (Exception ex)
			{ 
				string message ="Only number (-199,99 -> +199,99)";
		    	string caption = "Only number (-199,99 -> +199,99)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
			}
			
			
		}
		
		//Tb_Temperature_SetNightHeatingTemp.Text
		private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
		{
			// Saves the night heating text for restoring after a rejected edit.
			lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
		}
		
		/// <summary>
		/// Commits the night heating setpoint on Return, in hundredths.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{		
			
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)<=+199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)<=-200)
					{
						Monitor.Enter(this);  
						// 18 becomes 1800, which goes to register 15 with the full 0xFFFF mask.
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
						SetMaskValue(0xFFFF,registerValue,15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (-199,99 -> +199,99)";
				    	string caption = "Only number (-199,99 -> +199,99)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				} 
			}
			catch (Exception ex)
			{ 
				string message ="Only number (-199,99 -> +199,99)";
		    	string caption = "Only number (-199,99 -> +199,99)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}						

		}
		
		/// <summary>
		/// Leave counterpart writing register 15.
		/// </summary>
		private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
		{
				try
				{
					if(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)<=+199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)<=-200)
					{
						Monitor.Enter(this);  
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100);
						SetMaskValue(0xFFFF,registerValue,15);
						lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (-199,99 -> +199,99)";
				    	string caption = "Only number (-199,99 -> +199,99)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
					}
				}
	        catch (Exception ex)
			{ 
				string message ="Only number (-199,99 -> +199,99)";
		    	string caption = "Only number (-199,99 -> +199,99)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
			}
		}
		
		//Tb_Temperature_SetDepressionHeatingTemp.Text
		private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
		{
			// Saves the depression heating text for restoring after a rejected edit.
			lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
		}
		
		/// <summary>
		/// Commits the depression heating setpoint on Return, in hundredths.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
		{		
			
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)<=+199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)<=-200)
					{
						Monitor.Enter(this);  
						// 12.25 becomes 1225, which goes to register 16 with the full 0xFFFF mask.
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
						SetMaskValue(0xFFFF,registerValue,16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (-199,99 -> +199,99)";
				    	string caption = "Only number (-199,99 -> +199,99)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				} 
			}
			catch (Exception ex)
			{ 
				string message ="Only number (-199,99 -> +199,99)";
		    	string caption = "Only number (-199,99 -> +199,99)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}						

		}
		
		/// <summary>
		/// Leave counterpart writing register 16.
		/// </summary>
		private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
		{
				try
				{
					if(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)<=+199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)<=-200)
					{
						Monitor.Enter(this);  
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100);
						SetMaskValue(0xFFFF,registerValue,16);
						lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (-199,99 -> +199,99)";
				    	string caption = "Only number (-199,99 -> +199,99)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
					}
				}
	        catch (Exception ex)
			{ 
				string message ="Only number (-199,99 -> +199,99)";
		    	string caption = "Only number (-199,99 -> +199,99)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
			}
			
			
		}
		
		//Tb_Temperature_SetDayCoolingTemp.Text
		private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
		{
			// Saves the day cooling text for restoring after a rejected edit.
			lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
		}
		
		/// <summary>
		/// Commits the day cooling setpoint on Return, in hundredths.
		/// </summary>
		private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
		{		
			
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Same window as the other setpoints: -199.99 passes and -200 fails.
					if(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=+199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)<=-200)
						{
						Monitor.Enter(this);  
						Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100);
						// 26 becomes 2600, which goes to the whole of register 17.
						SetMaskValue(0xFFFF,registerValue,17);
						lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message ="Only number (-199,99 -> +199,99)";
				    	string caption = "Only number (-199,99 -> +199,99)" ;
				    	MessageBoxButtons buttons = MessageBoxButtons.OK;
				    	DialogResult result;
				    	result = MessageBox.Show(message,caption, buttons);
						Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
					}
				} 
			}
			catch (Exception ex)
			{ 
				string message ="Only number (-199,99 -> +199,99)";
		    	string caption = "Only number (-199,99 -> +199,99)" ;
		    	MessageBoxButtons buttons = MessageBoxButtons.OK;
		    	DialogResult result;
		    	result = MessageBox.Show(message,caption, buttons);
				Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
			}						

		}
	}		
}
