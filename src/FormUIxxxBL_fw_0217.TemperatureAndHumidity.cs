/*
 * Event handlers for the temperature and humidity text boxes of the form, plus a combo box that
 * relabels units. An Enter handler copies a box's text into the form-wide lastvalue field.
 * KeyDown, only on Return, and Leave then parse the text, test it against that box's range, scale
 * it to a whole number and pass it to SetValue with the box's target argument, and store the
 * accepted text back in lastvalue. A rejected or unparsable entry shows a modal message and puts
 * lastvalue back into the box. The two decimal-place boxes instead pack both counts into one value
 * for a single shared target.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.Graphs.Implementation.Base;
using ESG.Graphs.Implementation;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0217 : System.Windows.Forms.Form
	{		
		private void Tb_Temperature_SetDHWTemp_Leave(object sender, System.EventArgs e)
		{
			// Any exception inside goes to the catch below, such as a FormatException from empty
			// or non-numeric text. That catch gives the same message and revert as an out-of-range
			// value.
			try
			{				
				// Accepts only -200.00 < value <= 199.99; the XOR is true only when the first test
				// holds and the second fails. Example: 55.5 passes, -200 and 200 fail. The rule is
				// the same for both handlers of the field.
				if( (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text)<=199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text)<=-200.00) )
				{
					// The lock on the form covers the register write and the update of lastvalue
					// together, for any other code that locks the same form instance.
					Monitor.Enter(this);						 				
					// The device register holds hundredths. Example: 55.5 becomes 5550 and -12.34
					// becomes -1234. Convert.ToInt64 rounds halves to the even neighbour, so a
					// third decimal can shift the last digit.
					long Set_temperature = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text)*100);

					// SetValue receives the scaled long and setdhwtemp as its target argument; the
					// other boxes pass their own targets through the same call.
					SetValue(Set_temperature, setdhwtemp);
					
					// After a write, a later rejected entry reverts to this accepted text, not to
					// the text shown on entry.
					lastvalue=Tb_Temperature_SetDHWTemp.Text;
					Monitor.Exit(this);
				}
				else{
					
					// Reached for numbers outside the range. The text and caption are one string,
					// and the box offers only OK.
					String Info = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;					
					// MessageBox.Show is modal, so the revert below runs only after the user
					// closes the message.
					result = MessageBox.Show(Info, caption, buttons);
					// Reverts to lastvalue. That one field is shared by every box on the form, so
					// it holds whatever the most recent Enter or accepted write stored.
					Tb_Temperature_SetDHWTemp.Text = lastvalue;					
				}
			}
			catch
			{
				// Also reached if SetValue throws, so a failed write is reported with the same
				// range message as bad input.
				String Info = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				// Restores the stored text, so the box does not keep the text that failed.
				Tb_Temperature_SetDHWTemp.Text = lastvalue;
			}
		}
		
		
		
	
		/// <summary>
		/// Records the text on entry so a rejected edit can be undone to it.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, System.EventArgs e)
		{
			// Windows Forms raises Enter before any KeyDown or Leave for this box, which is why
			// those handlers can revert to this text. The Enter of any other box overwrites it.
			lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
		}
		
		/// <summary>
		/// Writes only on Return. The Leave handler runs the same check and write again when focus
		/// moves away, so a value confirmed with Return is sent a second time on leaving.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{				
				// Keys.Return and Keys.Enter have the same value, so both Enter keys trigger the
				// write. Every other key leaves the handler without doing anything.
				if(e.KeyCode == Keys.Return)
				{
					// Accepts -200.00 < value <= 199.99, the same rule as the other hot-water
					// temperatures.
					if( (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)<=199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)<=-200.00) )
					{
						// Taken only after the range check passes, so a rejected value never
						// touches the lock.
						Monitor.Enter(this);						
						// Scaled to hundredths. Example: 40 becomes 4000.
						long Set_temperature = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)*100);
						// Writes to mindhwtemp, the same target used by this box's Leave handler.
						SetValue(Set_temperature, mindhwtemp);
						// Stored only after SetValue returns. A throw from the write therefore
						// leaves lastvalue at the entry text, and the catch reverts to it.
						lastvalue=Tb_Temperature_SetDHWTemp_Min.Text;
						Monitor.Exit(this);
					}
					else
					{
						String Info = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;					
						result = MessageBox.Show(Info, caption, buttons);
						Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
					}
				}
			}
			catch
			{
				// Parse failures land here only when Return was pressed, because parsing sits
				// inside the Return test; other keys never parse the text.
				String Info = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
			}
		}

		/// <summary>
		/// Validates and writes on focus loss, so an edit takes effect without Return.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, System.EventArgs e)
		{
			// Uses the same check, scaling and target as the Return path of KeyDown above; only
			// the trigger differs.
			try
			{				
				if( (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)<=199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)<=-200.00) )
				{
					Monitor.Enter(this);						
					long Set_temperature = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)*100);
					SetValue(Set_temperature, mindhwtemp);
					lastvalue=Tb_Temperature_SetDHWTemp_Min.Text;
					Monitor.Exit(this);
				}
				else{
					
					String Info = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;					
					result = MessageBox.Show(Info, caption, buttons);
					Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;					
				}
			}
			catch
			{
				String Info = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
			}
		}
		
	
		/// <summary>
		/// Saves the maximum box's text for the revert paths of its KeyDown and Leave handlers.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
		}
		
		/// <summary>
		/// Return-key write of the maximum hot-water temperature. It follows the same steps as the
		/// minimum's KeyDown, with maxdhwtemp as the target.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{				
				if(e.KeyCode == Keys.Return)
				{
					// Same range, open below and closed above. Example: 199.99 passes and -200
					// fails.
					if( (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)<=199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)<=-200.00) )
					{
						Monitor.Enter(this);						
						// Scaled to hundredths. Example: 65.25 becomes 6525.
						long Set_temperature = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)*100);
						SetValue(Set_temperature, maxdhwtemp);
						lastvalue=Tb_Temperature_SetDHWTemp_Max.Text;
						Monitor.Exit(this);
					}
					else
					{
						String Info = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;					
						result = MessageBox.Show(Info, caption, buttons);
						Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
					}
				}
			}
			catch
			{
				// Covers parse failures and throws from SetValue alike.
				String Info = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for the maximum. A value already confirmed with Return is sent again
		/// here when focus moves away.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{				
				if( (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)<=199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)<=-200.00) )
				{
					Monitor.Enter(this);						
					long Set_temperature = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)*100);
					SetValue(Set_temperature, maxdhwtemp);
					lastvalue=Tb_Temperature_SetDHWTemp_Max.Text;
					Monitor.Exit(this);
				}
				else{
					
					String Info = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;					
					result = MessageBox.Show(Info, caption, buttons);
					Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;					
				}
			}
			catch
			{
				String Info = "Only number (-199,99 -> +199,99)";
				String caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
			}
		}
		
		
		
		/// <summary>
		/// Heating-curve box; this Enter sets the revert text used by the two handlers below.
		/// </summary>
		private void Tb_Temperature_SetHeatingCurve_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetHeatingCurve.Text;
		}
		
		/// <summary>
		/// Writes the heating-curve value on Return when it is a whole number from 1 to 4.
		/// </summary>
		private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{				
				if(e.KeyCode == Keys.Return)
				{
					
					// Accepts the whole numbers 1 to 4. Example: 0, 0.5 and 4.01 fail, 1 and 4 pass.
					if( ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)<=4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)<1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)%1==0) )
					{
						
						Monitor.Enter(this);						
						// Not scaled, so the register gets a whole number.
						long Set_temperature = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
						SetValue(Set_temperature, setheatingcurve);
						lastvalue=Tb_Temperature_SetHeatingCurve.Text;
						Monitor.Exit(this);
					}
					else
					{
						
						// The heating-curve message names its own 1 to 4 range instead of the
						// temperature range.
						String Info = "Only number (1 -> 4)";
						String caption = "Only number (1 -> 4)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;					
						result = MessageBox.Show(Info, caption, buttons);
						Tb_Temperature_SetHeatingCurve.Text = lastvalue;
					}
				}
			}
			catch
			{
				String Info = "Only number (1 -> 4)";
				String caption = "Only number (1 -> 4)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Temperature_SetHeatingCurve.Text = lastvalue;
			}
		}

		/// <summary>
		/// Focus-loss counterpart with the identical whole-number test.
		/// </summary>
		private void Tb_Temperature_SetHeatingCurve_Leave(object sender, System.EventArgs e)
		{
			try
			{				
				// Trace for 2.5: 2.5 <= 4 is true and 2.5 < 1 is false, so the XOR is true. But
				// 2.5 % 1 is 0.5, so the && rejects it.
				if( ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)<=4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)<1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)%1==0) )
				{
					Monitor.Enter(this);						
					// Written the same way as the Return path.
					long Set_temperature = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
					SetValue(Set_temperature, setheatingcurve);
					lastvalue=Tb_Temperature_SetHeatingCurve.Text;
					Monitor.Exit(this);
				}
				else{
					
					String Info = "Only number (1 -> 4)";
					String caption = "Only number (1 -> 4)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;					
					result = MessageBox.Show(Info, caption, buttons);
					Tb_Temperature_SetHeatingCurve.Text = lastvalue;					
				}
			}
			catch
			{
				String Info = "Only number (1 -> 4)";
				String caption = "Only number (1 -> 4)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Temperature_SetHeatingCurve.Text = lastvalue;
			}
		}
		

		

		/// <summary>
		/// Only the unit labels change. Values already in the boxes and in the device registers are
		/// not converted here. Any text other than "°F" or "°C" leaves the labels as they are.
		/// </summary>
		private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The comparison is exact and case-sensitive, so the combo box text must match the
			// degree sign and letter as written.
			if(Cb_Temperature_OperationMode.Text == "°F")
			{
				// The same thirteen labels are set in both branches; a label added to one list
				// needs adding to the other.
				label22.Text = "°F"; label23.Text = "°F"; label27.Text = "°F"; label36.Text = "°F";
				label37.Text = "°F"; label47.Text = "°F"; label51.Text = "°F"; label28.Text = "°F";
				label40.Text = "°F"; label41.Text = "°F"; label29.Text = "°F"; label44.Text = "°F";
				label45.Text = "°F";
			}
			if(Cb_Temperature_OperationMode.Text == "°C") 
			{
				label22.Text = "°C"; label23.Text = "°C"; label27.Text = "°C"; label36.Text = "°C";
				label37.Text = "°C"; label47.Text = "°C"; label51.Text = "°C"; label28.Text = "°C";
				label40.Text = "°C"; label41.Text = "°C"; label29.Text = "°C"; label44.Text = "°C";
				label45.Text = "°C";
			}
		}
		

		
		
		
		
		/// <summary>
		/// Relative-humidity setpoint box: stores its text for the revert paths.
		/// </summary>
		private void Tb_Humidity_SetRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_SetRH.Text;
		}
		
		/// <summary>
		/// Return-key write of the humidity setpoint, scaled to hundredths.
		/// </summary>
		private void Tb_Humidity_SetRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{				
				if(e.KeyCode == Keys.Return)
				{				
					// Accepts -0.01 < value <= 100. Example: 0 and 100 pass, -0.01 and 100.01
					// fail; -0.005 passes and is written as 0 after scaling.
					if( (Convert.ToDouble(Tb_Humidity_SetRH.Text)<=100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text)<=-0.01) )
					{						
						Monitor.Enter(this);						
						// The register holds hundredths of a percent. Example: 45.5 becomes 4550
						// and 100 becomes 10000.
						long Set_Humi = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text)*100);
						// Passes setrh as the target. The minimum, maximum and correction boxes
						// pass minrh, maxrh and corrh through the same steps.
						SetValue(Set_Humi, setrh);
						lastvalue=Tb_Humidity_SetRH.Text;
						Monitor.Exit(this);						
					}
					else
					{
						String Info = "Only number (0 -> 100)";
						String caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;					
						result = MessageBox.Show(Info, caption, buttons);
						Tb_Humidity_SetRH.Text = lastvalue;
					}					
				}
			}
			catch
			{
				// Reached for empty or non-numeric text, and for a throw from SetValue.
				String Info = "Only number (0 -> 100)";
				String caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_SetRH.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart of the setpoint write. A value confirmed with Return is sent again
		/// when focus moves away.
		/// </summary>
		private void Tb_Humidity_SetRH_Leave(object sender, System.EventArgs e)
		{
			try
			{				
				// Same exclusive -0.01 lower bound as KeyDown, so 0 is the smallest accepted whole
				// value.
				if( (Convert.ToDouble(Tb_Humidity_SetRH.Text)<=100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text)<=-0.01) )
				{
					Monitor.Enter(this);						
					long Set_Humi = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text)*100);
					SetValue(Set_Humi, setrh);
					lastvalue=Tb_Humidity_SetRH.Text;
					Monitor.Exit(this);
				}
				else{
					
					String Info = "Only number (0 -> 100)";
					String caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;					
					result = MessageBox.Show(Info, caption, buttons);
					Tb_Humidity_SetRH.Text = lastvalue;					
				}
			}
			catch
			{
				String Info = "Only number (0 -> 100)";
				String caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_SetRH.Text = lastvalue;
			}
		}
		

		


		
		/// <summary>
		/// Minimum-humidity box: records the text that its KeyDown and Leave handlers revert to.
		/// </summary>
		private void Tb_Humidity_MinRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_MinRH.Text;
		}
		
		/// <summary>
		/// Return-key write of the humidity minimum, with the same scaling as the setpoint.
		/// </summary>
		private void Tb_Humidity_MinRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{				
				if(e.KeyCode == Keys.Return)
				{				
					// Same 0 to 100 rule as the setpoint.
					if( (Convert.ToDouble(Tb_Humidity_MinRH.Text)<=100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text)<=-0.01) )
					{						
						Monitor.Enter(this);						
						// Example: 30 becomes 3000.
						long Set_Humi = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text)*100);
						
						// Only the 0 to 100 range is tested; the minimum is not compared with the
						// maximum box before it is written.
						SetValue(Set_Humi, minrh);
						lastvalue=Tb_Humidity_MinRH.Text;
						Monitor.Exit(this);						
					}
					else
					{
						String Info = "Only number (0 -> 100)";
						String caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;					
						result = MessageBox.Show(Info, caption, buttons);
						Tb_Humidity_MinRH.Text = lastvalue;
					}					
				}
			}
			catch
			{
				String Info = "Only number (0 -> 100)";
				String caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_MinRH.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for the minimum, with the same check, scaling and target.
		/// </summary>
		private void Tb_Humidity_MinRH_Leave(object sender, System.EventArgs e)
		{
			try
			{				
				if( (Convert.ToDouble(Tb_Humidity_MinRH.Text)<=100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text)<=-0.01) )
				{
					Monitor.Enter(this);						
					long Set_Humi = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text)*100);
					SetValue(Set_Humi, minrh);
					lastvalue=Tb_Humidity_MinRH.Text;
					Monitor.Exit(this);
				}
				else{
					
					String Info = "Only number (0 -> 100)";
					String caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;					
					result = MessageBox.Show(Info, caption, buttons);
					Tb_Humidity_MinRH.Text = lastvalue;					
				}
			}
			catch
			{
				String Info = "Only number (0 -> 100)";
				String caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_MinRH.Text = lastvalue;
			}
		}
		
	
		
		
		
		



		/// <summary>
		/// Maximum-humidity box: records its text for the revert paths.
		/// </summary>
		private void Tb_Humidity_MaxRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_MaxRH.Text;
		}
		
		/// <summary>
		/// Return-key write of the humidity maximum, on the same rule as the minimum.
		/// </summary>
		private void Tb_Humidity_MaxRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{				
				if(e.KeyCode == Keys.Return)
				{				
					if( (Convert.ToDouble(Tb_Humidity_MaxRH.Text)<=100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text)<=-0.01) )
					{						
						Monitor.Enter(this);						
						// Example: 70.25 becomes 7025.
						long Set_Humi = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text)*100);
						
						SetValue(Set_Humi, maxrh);
						lastvalue=Tb_Humidity_MaxRH.Text;
						Monitor.Exit(this);						
					}
					else
					{
						String Info = "Only number (0 -> 100)";
						String caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;					
						result = MessageBox.Show(Info, caption, buttons);
						Tb_Humidity_MaxRH.Text = lastvalue;
					}					
				}
			}
			catch
			{
				String Info = "Only number (0 -> 100)";
				String caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_MaxRH.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for the maximum, with the same check, scaling and target.
		/// </summary>
		private void Tb_Humidity_MaxRH_Leave(object sender, System.EventArgs e)
		{
			try
			{				
				if( (Convert.ToDouble(Tb_Humidity_MaxRH.Text)<=100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text)<=-0.01) )
				{
					Monitor.Enter(this);						
					long Set_Humi = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text)*100);
					SetValue(Set_Humi, maxrh);
					lastvalue=Tb_Humidity_MaxRH.Text;
					Monitor.Exit(this);
				}
				else{
					
					String Info = "Only number (0 -> 100)";
					String caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;					
					result = MessageBox.Show(Info, caption, buttons);
					Tb_Humidity_MaxRH.Text = lastvalue;					
				}
			}
			catch
			{
				String Info = "Only number (0 -> 100)";
				String caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_MaxRH.Text = lastvalue;
			}
		}
		
	
		
		
		
		




		/// <summary>
		/// Correction box: records its text for the revert paths.
		/// </summary>
		private void Tb_Humidity_CorrRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_CorrRH.Text;
		}
		
		private void Tb_Humidity_CorrRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{				
				if(e.KeyCode == Keys.Return)
				{				
					// The correction uses the same 0 to 100 rule and the same x100 scaling as the
					// humidity limits, so a negative correction is rejected.
					if( (Convert.ToDouble(Tb_Humidity_CorrRH.Text)<=100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text)<=-0.01) )
					{						
						Monitor.Enter(this);						
						// Example: 2.5 becomes 250.
						long Set_Humi = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text)*100);
						
						SetValue(Set_Humi, corrh);
						lastvalue=Tb_Humidity_CorrRH.Text;
						Monitor.Exit(this);						
					}
					else
					{
						String Info = "Only number (0 -> 100)";
						String caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;					
						result = MessageBox.Show(Info, caption, buttons);
						Tb_Humidity_CorrRH.Text = lastvalue;
					}					
				}
			}
			catch
			{
				String Info = "Only number (0 -> 100)";
				String caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_CorrRH.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave counterpart for the correction, again rejecting values below 0.
		/// </summary>
		private void Tb_Humidity_CorrRH_Leave(object sender, System.EventArgs e)
		{
			try
			{				
				if( (Convert.ToDouble(Tb_Humidity_CorrRH.Text)<=100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text)<=-0.01) )
				{
					Monitor.Enter(this);						
					long Set_Humi = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text)*100);
					SetValue(Set_Humi, corrh);
					lastvalue=Tb_Humidity_CorrRH.Text;
					Monitor.Exit(this);
				}
				else{
					
					String Info = "Only number (0 -> 100)";
					String caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;					
					result = MessageBox.Show(Info, caption, buttons);
					Tb_Humidity_CorrRH.Text = lastvalue;					
				}
			}
			catch
			{
				String Info = "Only number (0 -> 100)";
				String caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_CorrRH.Text = lastvalue;
			}
		}
		
	
		
		
		
		
		
		
		
		
		/// <summary>
		/// Show-places box: records its text for the revert paths.
		/// </summary>
		private void Tb_Humidity_DecShowPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_DecShowPlace.Text;
		}
		
		/// <summary>
		/// Return-key write of both decimal-place counts, triggered from the show-places box.
		/// </summary>
		private void Tb_Humidity_DecShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{				
				if(e.KeyCode == Keys.Return)
				{				
					// Both bounds are tested, so a negative count is refused. A
					// fractional count is rounded on conversion.
					if( (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))
					{						
						Monitor.Enter(this);						
						// The finally releases the lock even when a conversion, the short-range
						// check or SetValue throws. The exception then reaches the outer catch,
						// which shows the message and reverts.
						try
						{
						// Both place counts share one register. Each handler reads the other box
						// as well, so a non-numeric value in the other box throws and reverts this
						// box too.
						short Set_Humi = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
						short Set_Humi2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
						// The set-places count goes into the high byte and the show-places count
						// into the low byte. Example: set 2 and show 1 give (2 << 8) + 1 = 513.
						// Convert.ToInt16 throws an OverflowException for a result outside the
						// short range, which lands in the catch and reverts this box.
						long Set_HumiMerge = (Convert.ToInt16((Set_Humi2 << 8)) + Convert.ToInt16(Set_Humi));
						// decplaces2 receives the packed pair. The set-places handler writes the
						// same target, so the last write from either box wins.
						SetValue(Set_HumiMerge, decplaces2);
						// Set after SetValue returns and inside the try, so a throw leaves
						// lastvalue unchanged for the catch.
						lastvalue=Tb_Humidity_DecShowPlace.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						// Refused counts, such as 3 or -1, get the 0 to 2 message.
						String Info = "Only number (0 -> 2)";
						String caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;					
						result = MessageBox.Show(Info, caption, buttons);
						Tb_Humidity_DecShowPlace.Text = lastvalue;
					}					
				}
			}
			catch
			{
				String Info = "Only number (0 -> 2)";
				String caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_DecShowPlace.Text = lastvalue;
			}
		}


		/// <summary>
		/// Focus-loss write of the packed decimal-place counts.
		/// </summary>
		private void Tb_Humidity_DecShowPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{				
				// Only this box's count is range-tested. The set-places text only has to parse and
				// keep its shifted value within the short range.
				if( (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))
				{
					Monitor.Enter(this);						
					try
					{
					// Reads the current text of both boxes, so this Leave also writes the latest
					// set-places text.
					short Set_Humi = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
					short Set_Humi2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
					// The sum of the two short parts is an int, widened to long for SetValue.
					// Example: set 0 and show 2 give 2.
					long Set_HumiMerge = (Convert.ToInt16((Set_Humi2 << 8)) + Convert.ToInt16(Set_Humi));
					SetValue(Set_HumiMerge, decplaces2);
					lastvalue=Tb_Humidity_DecShowPlace.Text;
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else{
					
					String Info = "Only number (0 -> 2)";
					String caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;					
					result = MessageBox.Show(Info, caption, buttons);
					Tb_Humidity_DecShowPlace.Text = lastvalue;					
				}
			}
			catch
			{
				String Info = "Only number (0 -> 2)";
				String caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_DecShowPlace.Text = lastvalue;
			}
		}
		
		
		







		/// <summary>
		/// Set-places box: records its text for the revert path of its KeyDown handler.
		/// </summary>
		private void Tb_Humidity_DecSetPlaces_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_DecSetPlaces.Text;
		}
		
		/// <summary>
		/// Return-key write of the packed counts, triggered from the set-places box. The
		/// show-places text is read as it stands.
		/// </summary>
		private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{				
				if(e.KeyCode == Keys.Return)
				{				
					// Same 0 to 2 rule as the show-places box.
					if( (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0))
					{
						Monitor.Enter(this);						
						try
						{
						// Convert.ToInt64 rounds a fractional show count before the cast to short.
						// Example: 1.5 becomes 2.
						short Set_Humi = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
						short Set_Humi2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
						// Same byte layout as in the show-places handlers. Example: set 1 and show
						// 2 give 258.
						long Set_HumiMerge = (Convert.ToInt16((Set_Humi2 << 8)) + Convert.ToInt16(Set_Humi));
						SetValue(Set_HumiMerge, decplaces2);
						// Only this box's lastvalue is updated; the show-places box keeps its own
						// text.
						lastvalue=Tb_Humidity_DecSetPlaces.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						String Info = "Only number (0 -> 2)";
						String caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;					
						result = MessageBox.Show(Info, caption, buttons);
						Tb_Humidity_DecSetPlaces.Text = lastvalue;
					}						
				}
			}
			catch
			{
				// Covers parse failures in either box and overflow from the packing, all reported
				// with this box's message and revert.
				String Info = "Only number (0 -> 2)";
				String caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;					
				result = MessageBox.Show(Info, caption, buttons);
				Tb_Humidity_DecSetPlaces.Text = lastvalue;
			}
		}
	}
}
