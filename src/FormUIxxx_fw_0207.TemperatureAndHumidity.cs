/*
 * Checks what the operator types into the temperature and humidity text boxes and writes accepted
 * values to device registers. The writes go through SetValue, through SetMaskValue, or through a
 * read-modify-write of mStatus via mDriver. Most boxes follow one pattern. An Enter handler copies
 * the current text into the shared lastvalue field. The KeyDown handler (on Return) and the Leave
 * handler then parse the text as a double, check a range, scale it and write it. Rejected or
 * unparsable text shows a message box and puts lastvalue back. A combo box swaps the unit
 * captions, and the digital-input button and combo handlers issue SetMaskValue calls.
 */
#define Trace

using System;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ESG.WinControls;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;



namespace Caldelio
{
	public partial class FormUIxxx_fw_0207 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs when focus leaves the box. The text is scaled by 100 and rounded by
		/// Convert.ToInt64, then sent with maxdhwtemp, so 55.5 becomes 5550 and -12.25 becomes
		/// -1225.
		/// </summary>
		private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, System.EventArgs e)
		{
			try{
				if(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200){
					// Takes the lock on the form instance around the write and the lastvalue
					// update, so any other code that locks on this form waits until Exit.
					Monitor.Enter(this);
					
					long valueMax = Convert.ToInt64( Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)*100);
					SetValue(valueMax,maxdhwtemp);
					// The accepted text becomes the value restored if a later entry is rejected.
					lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				    string caption = "Only number (-199,99 -> +199,99)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    // Puts the previous text back so the rejected input does not stay in the box.
				    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (-199,99 -> +199,99)";
			    string caption = "Only number (-199,99 -> +199,99)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// lastvalue is one field shared by all boxes in this file. Each Enter handler overwrites
		/// what the previously focused box stored, so restoring only works for the box that was
		/// entered last.
		/// </summary>
		private void Tb_Temperature_SetHeatingCurve_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Temperature_SetHeatingCurve.Text;
		}
		/// <summary>
		/// Validates and writes only when Return is pressed; any other key passes through with no
		/// check. The Leave handler repeats the same test and write, so a value confirmed with
		/// Return is sent again when focus moves away.
		/// </summary>
		private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		try{

			if(e.KeyCode == Keys.Return)
			{	
				// Accepts only the whole numbers 1 to 4 that the message says.
				if((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0){
					Monitor.Enter(this);
					
					// No scaling is applied to this value.
					long short_value = Convert.ToInt64( Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
					// The whole-number test above means this conversion never rounds, so typing 3
					// sends exactly 3.
					SetValue(short_value,setheatingcurve);
					lastvalue = Tb_Temperature_SetHeatingCurve.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (1 -> 4)";
				    string caption = "Only number (1 -> 4)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
				}
			}
			}catch (Exception)
			{
				string messageBoxText = "Only number (1 -> 4)";
			    string caption = "Only number (1 -> 4)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Same test and write as the KeyDown handler, run on focus loss. For example, 2.5 fails
		/// the % 1 test, and 0 fails the XOR because 0 &lt;= 4 and 0 &lt; 1 are both true; both
		/// cases restore lastvalue.
		/// </summary>
		private void Tb_Temperature_SetHeatingCurve_Leave(object sender, System.EventArgs e)
		{
			try{
				if((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0){
					Monitor.Enter(this);
					
					long short_value = Convert.ToInt64( Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
					SetValue(short_value,setheatingcurve);
					lastvalue = Tb_Temperature_SetHeatingCurve.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (1 -> 4)";
				    string caption = "Only number (1 -> 4)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (1 -> 4)";
			    string caption = "Only number (1 -> 4)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
			}
		}
		
		
		/// <summary>
		/// Changes only the unit captions; no value is converted or written to the device. Combo
		/// text other than the two unit strings leaves every label unchanged.
		/// </summary>
		private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Both branches set the same 13 labels, so a new unit caption must be added to both
			// lists to stay in step.
			if(Cb_Temperature_OperationMode.Text == "°F")
			{
				//Set Value
			label22.Text = "°F";
			label23.Text = "°F";
			label27.Text = "°F";
			label36.Text = "°F";
			label37.Text = "°F";
			label47.Text = "°F";
			label51.Text = "°F";
			label28.Text = "°F";
			label40.Text = "°F";
			label41.Text = "°F";
			label29.Text = "°F";
			label44.Text = "°F";
			label45.Text = "°F"; 
			}
			if(Cb_Temperature_OperationMode.Text == "°C")
			{
				//Set Value
			label22.Text = "°C";
			label23.Text = "°C";
			label27.Text = "°C";
			label36.Text = "°C";
			label37.Text = "°C";
			label47.Text = "°C";
			label51.Text = "°C";
			label28.Text = "°C";
			label40.Text = "°C";
			label41.Text = "°C";
			label29.Text = "°C";
			label44.Text = "°C";
			label45.Text = "°C"; 
			}
		}
		
		
		private void Tb_Humidity_SetRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_SetRH.Text;
		}
		/// <summary>
		/// Relative humidity setpoint, written on Return with setrh after scaling by 100, so 45
		/// becomes 4500 and 45.25 becomes 4525.
		/// </summary>
		private void Tb_Humidity_SetRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{

			if(e.KeyCode == Keys.Return)
			{	
				// Accepts values above -0.01 up to 100. For example, 0 passes (true ^ false),
				// -0.01 fails (true ^ true) and 100.5 fails (false ^ false). A value such as
				// -0.004 also passes, scales to -0.4 and is rounded to 0.
				if(Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01){
					Monitor.Enter(this);
					
					// Convert.ToInt64 rounds to the nearest whole number with ties to even, so
					// extra decimals are rounded rather than cut: 45.257 becomes 4525.7 and then
					// 4526.
					long valueSet = Convert.ToInt64( Convert.ToDouble(Tb_Humidity_SetRH.Text)*100);
					SetValue(valueSet,setrh);
					lastvalue = Tb_Humidity_SetRH.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_SetRH.Text = lastvalue;
				}
			}
			}catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_SetRH.Text = lastvalue;
			}
		}
		/// <summary>
		/// Leave counterpart of the KeyDown handler; a value already sent with Return is written
		/// once more here.
		/// </summary>
		private void Tb_Humidity_SetRH_Leave(object sender, System.EventArgs e)
		{
			try{
				if(Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01){
					Monitor.Enter(this);
					
					long valueSet = Convert.ToInt64( Convert.ToDouble(Tb_Humidity_SetRH.Text)*100);
					SetValue(valueSet,setrh);
					lastvalue = Tb_Humidity_SetRH.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_SetRH.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_SetRH.Text = lastvalue;
			}
		}
		
		
		private void Tb_Humidity_MinRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_MinRH.Text;
		}
		/// <summary>
		/// Same window and x100 scaling as the setpoint box, but written with minrh; 20 is sent as
		/// 2000.
		/// </summary>
		private void Tb_Humidity_MinRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{

			if(e.KeyCode == Keys.Return)
			{	
				if(Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01){
					Monitor.Enter(this);
					
					long valueMin = Convert.ToInt64( Convert.ToDouble(Tb_Humidity_MinRH.Text)*100);
					SetValue(valueMin,minrh);
					lastvalue = Tb_Humidity_MinRH.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_MinRH.Text = lastvalue;
				}
			}
			}catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_MinRH.Text = lastvalue;
			}
		}
		
		private void Tb_Humidity_MinRH_Leave(object sender, System.EventArgs e)
		{
			try{
				// Focus-loss version of the minimum check and write; it rejects or accepts exactly
				// the same texts as KeyDown.
				if(Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01){
					Monitor.Enter(this);
					
					long valueMin = Convert.ToInt64( Convert.ToDouble(Tb_Humidity_MinRH.Text)*100);
					SetValue(valueMin,minrh);
					lastvalue = Tb_Humidity_MinRH.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_MinRH.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_MinRH.Text = lastvalue;
			}
		}
		
		
		
		private void Tb_Humidity_MaxRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_MaxRH.Text;
		}
		/// <summary>
		/// Maximum humidity, same window and x100 scaling, written with maxrh; 80.5 is sent as
		/// 8050.
		/// </summary>
		private void Tb_Humidity_MaxRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{

			if(e.KeyCode == Keys.Return)
			{	
				if(Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01){
					Monitor.Enter(this);
					
					long valueMax = Convert.ToInt64( Convert.ToDouble(Tb_Humidity_MaxRH.Text)*100);
					SetValue(valueMax,maxrh);
					lastvalue = Tb_Humidity_MaxRH.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_MaxRH.Text = lastvalue;
				}
			}
			}catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_MaxRH.Text = lastvalue;
			}
		}
		
		private void Tb_Humidity_MaxRH_Leave(object sender, System.EventArgs e)
		{
			try{
				if(Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01){
					Monitor.Enter(this);
					
					long valueMax = Convert.ToInt64( Convert.ToDouble(Tb_Humidity_MaxRH.Text)*100);
					SetValue(valueMax,maxrh);
					lastvalue = Tb_Humidity_MaxRH.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_MaxRH.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_MaxRH.Text = lastvalue;
			}
		}
		
		
		
		private void Tb_Humidity_CorrRH_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_CorrRH.Text;
		}
		/// <summary>
		/// Same window and x100 scaling, written with corrh; 3 is sent as 300.
		/// </summary>
		private void Tb_Humidity_CorrRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{

			if(e.KeyCode == Keys.Return)
			{	
				if(Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01){
					Monitor.Enter(this);
					
					long valueSet = Convert.ToInt64( Convert.ToDouble(Tb_Humidity_CorrRH.Text)*100);
					SetValue(valueSet,corrh);
					lastvalue = Tb_Humidity_CorrRH.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_CorrRH.Text = lastvalue;
				}
			}
			}catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_CorrRH.Text = lastvalue;
			}
		}
		private void Tb_Humidity_CorrRH_Leave(object sender, System.EventArgs e)
		{
			try{
				if(Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01){
					Monitor.Enter(this);
					
					long valueSet = Convert.ToInt64( Convert.ToDouble(Tb_Humidity_CorrRH.Text)*100);
					SetValue(valueSet,corrh);
					lastvalue = Tb_Humidity_CorrRH.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_CorrRH.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_CorrRH.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// The show-places and set-places boxes feed one combined value. Every handler for either
		/// box reads both boxes and writes them together, so editing one also rewrites the other
		/// from its current text.
		/// </summary>
		private void Tb_Humidity_DecShowPlace_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_DecShowPlace.Text;
		}
		/// <summary>
		/// Accepts 0 to 2 inclusive; the text is not required to be whole, so 1.6 passes the check
		/// and is rounded to 2 below.
		/// </summary>
		private void Tb_Humidity_DecShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{

			if(e.KeyCode == Keys.Return)
			{	
				// The range 0 to 2 is checked for this box.
				if(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2){
					Monitor.Enter(this);
					// The inner try/finally releases the form lock even if parsing or SetValue
					// throws. The exception then still reaches the outer catch, which shows the
					// message.
					try
					{
					Int16 showvalue = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
					// The other box is parsed here with no range check. If its text is not a
					// number, the exception rejects this box's entry and restores this box's
					// lastvalue.
					Int16 setvalue = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
					// Set places go into the high byte and show places into the low byte, so set 2
					// with show 1 gives (2 << 8) + 1 = 513. Convert.ToInt16 throws
					// OverflowException once setvalue << 8 exceeds 32767, which happens for
					// setvalue 128 or more.
					long joinvalue = Convert.ToInt16(setvalue<<8) + Convert.ToInt16(showvalue);
					
					SetValue(joinvalue,decplaces2);
					lastvalue = Tb_Humidity_DecShowPlace.Text;
					
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else{
				string messageBoxText = "Only number (0 -> 2)";
				    string caption = "Only number (0 -> 2)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_DecShowPlace.Text = lastvalue;
				}
			}
			}catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 2)";
			    string caption = "Only number (0 -> 2)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_DecShowPlace.Text = lastvalue;
			}
		}
		/// <summary>
		/// Focus-loss version of the combined write; it uses the same packing as KeyDown.
		/// </summary>
		private void Tb_Humidity_DecShowPlace_Leave(object sender, System.EventArgs e)
		{
			try{
				if(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2){
					Monitor.Enter(this);
					try
					{
					Int16 showvalue = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
					Int16 setvalue = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
					long joinvalue = Convert.ToInt16(setvalue<<8) + Convert.ToInt16(showvalue);
					
					SetValue(joinvalue,decplaces2);
					lastvalue = Tb_Humidity_DecShowPlace.Text;
					
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else{
				string messageBoxText = "Only number (0 -> 2)";
				    string caption = "Only number (0 -> 2)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_DecShowPlace.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 2)";
			    string caption = "Only number (0 -> 2)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_DecShowPlace.Text = lastvalue;
			}
		}
		
		private void Tb_Humidity_DecSetPlaces_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_DecSetPlaces.Text;
		}
		/// <summary>
		/// Edits the high byte of the same combined value; the show-places text still fills the low
		/// byte, so show 0 with set 1 gives 256.
		/// </summary>
		private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{

			if(e.KeyCode == Keys.Return)
			{	
				if(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2){
					Monitor.Enter(this);
					try
					{
					Int16 showvalue = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
					Int16 setvalue = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
					long joinvalue = Convert.ToInt16(setvalue<<8) + Convert.ToInt16(showvalue);
					
					SetValue(joinvalue,decplaces2);
					lastvalue = Tb_Humidity_DecSetPlaces.Text;
					
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else{
				string messageBoxText = "Only number (0 -> 2)";
				    string caption = "Only number (0 -> 2)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_DecSetPlaces.Text = lastvalue;
				}
			}
			}catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 2)";
			    string caption = "Only number (0 -> 2)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_DecSetPlaces.Text = lastvalue;
			}
		}
		private void Tb_Humidity_DecSetPlaces_Leave(object sender, System.EventArgs e)
		{
			try{
				if(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2){
					Monitor.Enter(this);
					try
					{
					Int16 showvalue = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
					Int16 setvalue = (Int16) Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
					long joinvalue = Convert.ToInt16(setvalue<<8) + Convert.ToInt16(showvalue);
					
					// Unlike the KeyDown handler, this Leave path writes the value but leaves
					// lastvalue as it was stored at Enter.
					SetValue(joinvalue,decplaces2);
					
					}
					finally
					{
					Monitor.Exit(this);
					}
				}
				else{
				string messageBoxText = "Only number (0 -> 2)";
				    string caption = "Only number (0 -> 2)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_DecSetPlaces.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 2)";
			    string caption = "Only number (0 -> 2)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_DecSetPlaces.Text = lastvalue;
			}
		}
		
		private void Tb_Humidity_Step1_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_Humidity_Step1.Text;
		}
		/// <summary>
		/// Changes one byte field inside a status value by reading, masking and writing it back
		/// instead of calling SetValue. This keeps the bits outside that byte as they were read.
		/// </summary>
		private void Tb_Humidity_Step1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try{

			if(e.KeyCode == Keys.Return)
			{	
				// A -0.01 < value <= 2.55 window, as the result is stored in a byte field, not
				// a whole register.
				if(Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01){
					Monitor.Enter(this);
					
					// Called with step1 before the read below, which then works on mStatusItem and
					// mStatus.
					CreateAndRegisterVariables(step1);
					// UpdateItem runs before GetInt64 reads the Readin value, and WriteItem runs
					// only after SetInt64Value stores the WriteOut value. This order lets the kept
					// bits come from the read just made.
					mDriver.UpdateItem(mStatusItem);
					RuntimeValueAttributes attributes;
					
					long valueSetup = mStatus.GetInt64(ValueSelection.Readin, out attributes, ValueTransformation.None);

					// 65280 is 0xFF00, so this clears bits 8 to 15 and keeps all other bits:
					// 0x1234 becomes 0x0034.
					valueSetup = valueSetup & ~65280L;

					// For example, 1.23 becomes 123 after scaling, and 123 << 8 = 31488. The upper
					// bound of 2.55 gives 254.99999... after multiplication, which Convert.ToInt64
					// rounds to 255.
					double ccc = Convert.ToDouble(Tb_Humidity_Step1.Text);
				
					ccc = ccc * 100;
				
					// The step is scaled by 100 and shifted into the high byte, so 0.5 becomes 50
					// << 8 = 12800. The bound of 2.55 keeps the result within the cleared high
					// byte.
					valueSetup = valueSetup | (Convert.ToInt64(ccc) << 8); 
					// Stores the merged value as WriteOut together with the attributes that came
					// back from the read. Nothing reaches the device until WriteItem runs.
					mStatus.SetInt64Value(ValueSelection.WriteOut, valueSetup, attributes, ValueTransformation.None);

					mDriver.WriteItem(mStatusItem);
					
					lastvalue = Tb_Humidity_Step1.Text;
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 2,55)";
				    string caption = "Only number (0 -> 2,55)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_Step1.Text = lastvalue;
				}
			}
			}catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 2,55)";
			    string caption = "Only number (0 -> 2,55)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_Step1.Text = lastvalue;
			}
		}
		
		
		/// <summary>
		/// Focus-loss version of the byte-field write; it does not update lastvalue after a
		/// successful write.
		/// </summary>
		private void Tb_Humidity_Step1_Leave(object sender, System.EventArgs e)
		{
			try{
				// Same window as KeyDown: 2.55 passes (true ^ false), 2.56 fails (false ^ false)
				// and -0.01 fails (true ^ true).
				if(Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01){
					Monitor.Enter(this);
					
					CreateAndRegisterVariables(step1);
					mDriver.UpdateItem(mStatusItem);
					RuntimeValueAttributes attributes;
					
					long valueSetup = mStatus.GetInt64(ValueSelection.Readin, out attributes, ValueTransformation.None);

					valueSetup = valueSetup & ~65280L;

					double ccc = Convert.ToDouble(Tb_Humidity_Step1.Text);
				
					ccc = ccc * 100;
				
					valueSetup = valueSetup | (Convert.ToInt64(ccc) << 8); 
					mStatus.SetInt64Value(ValueSelection.WriteOut, valueSetup, attributes, ValueTransformation.None);

					mDriver.WriteItem(mStatusItem);
					
					
					Monitor.Exit(this);
				}
				else{
				string messageBoxText = "Only number (0 -> 2,55)";
				    string caption = "Only number (0 -> 2,55)";
				    MessageBoxButtons button = MessageBoxButtons.OK;
				    DialogResult result;

				    // Show message box
				    result = MessageBox.Show(messageBoxText, caption, button);
				    Tb_Humidity_Step1.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string messageBoxText = "Only number (0 -> 2,55)";
			    string caption = "Only number (0 -> 2,55)";
			    MessageBoxButtons button = MessageBoxButtons.OK;
			    DialogResult result;

			    // Show message box
			    result = MessageBox.Show(messageBoxText, caption, button);
			    Tb_Humidity_Step1.Text = lastvalue;
			}
		}
		
		
		
		/// <summary>
		/// Makes two SetMaskValue calls with first argument 256 (bit 8) and third argument 6. The
		/// second argument is 0 first and then 256, and the calls always run in that order.
		/// </summary>
		private void Bt_Digital_LatchDI1Clear_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(256,0,6);
			SetMaskValue(256,256,6);
		}
		
		
		/// <summary>
		/// Same two-call sequence as the DI1 button, using 512 (bit 9).
		/// </summary>
		private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(512,0,6);
			SetMaskValue(512,512,6);
		}
		
		
		
		/// <summary>
		/// Same two-call sequence again, using 1024 (bit 10).
		/// </summary>
		private void Bt_Digital_PUSHClear_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(1024,0,6);
			SetMaskValue(1024,1024,6);
		}
		
		/// <summary>
		/// Does nothing while allowwrite is false. Each of the three option texts maps to fixed
		/// SetMaskValue calls, and any other text writes nothing.
		/// </summary>
		private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
				{
					SetMaskValue(256,0,6);
				}
				// Makes the same 256 call as the second step of the latch clear button, then a
				// call with first argument 1 and latchstate. The second argument of that last call
				// is 1 here and 0 for Log(0).
				if(Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
				{
				
					SetMaskValue(256,256,6); 
					SetMaskValue(1,1,latchstate); 
				}
				// Differs from Log(1) only in passing 0 instead of 1 with latchstate; the 256 call
				// before it is identical.
				if(Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
				{
				
					SetMaskValue(256,256,6); 
					SetMaskValue(1,0,latchstate); 
				}

			}
		}
	
	}
}
