/*
 * Checks percentage entries typed into output controls and passes each accepted value to
 * SetMaskValue as one byte of a register word. Each handler picks its control, a byte mask, a
 * register address and a shift. It then parses the text, accepts only values above -0.1 and up to
 * 100, rounds the value to an integer, shifts it into place and hands it on. The shared lastvalue
 * field holds the text to put back after a rejected entry. The Enter handlers fill it, and every
 * successful commit updates it. A commit runs on the Return key and again when focus leaves the
 * control.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using ESG.Graphs.Implementation;

using ESG.Graphs.Implementation.Base;


namespace Caldelio
{
	public partial class Form_id_F021_fw_0110 : Form
	{
		/// <summary>
		/// Sends the low byte of register 150 when Return is pressed here. The Heat_0 handler
		/// writes the high byte of the same address, so the two controls share one 16-bit word and
		/// differ only in mask and shift.
		/// </summary>
		private void Cb_Outputs_SplitAO2_Heat_100_Value_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Return starts a commit. Every other key falls through without any parsing, so
			// typing is never interrupted by a message box.
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_SplitAO2_Heat_100_Value;
				// The mask 0xff selects bits 0 to 7. With digit at 0 the value is not shifted, so
				// the accepted range of 0 to 100 always fits inside the masked bits.
				long mask = 255; //0xff
				int addr=150;
				int digit=0;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						// Convert.ToInt64 rounds to the nearest integer, with ties going to the
						// even number. So "42.6" becomes 43, "42.5" becomes 42 and "43.5" becomes
						// 44. The result is shifted by digit and cast to ushort, and for accepted
						// input the largest result, 100, stays within 16 bits.
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						// SetMaskValue gets the mask, the already shifted value and the register
						// address. The value is placed to line up with the mask before this call.
						SetMaskValue(mask,value,addr);
						// The text is saved only after SetMaskValue returns. If that call throws,
						// the catch below restores the older text rather than the rejected one.
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						// Puts back the text last stored in lastvalue, so an out-of-range entry is
 						// not left showing in the control after the message box closes.
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					// This runs when parsing throws. Empty text or letters raise FormatException,
					// and a number too large for a double raises OverflowException. It shows the
					// same message and restores the same text as the range check, so the user sees
					// no difference between the two failures.
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// Sends the high byte of register 150 on Return. It pairs with the Heat_100 control, which
		/// fills the low byte of the same address.
		/// </summary>
		void Cb_Outputs_SplitAO2_Heat_0_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_SplitAO2_Heat_0_Value;
				// The mask 0xff00 selects bits 8 to 15. It only lines up with the value because
				// digit below is 8.
				long mask = 65280; //0xff00
				int addr=150;
				// A shift of 8 moves the percentage into the high byte. For example, "42.6" rounds
				// to 43, and 43 << 8 gives 11008 (0x2B00), which lies inside the mask. The largest
				// accepted input, 100, gives 25600 (0x6400), well below the ushort limit.
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						// The ushort cast cannot drop bits for accepted input, since at most 100
						// << 8 = 25600.
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// Sends the low byte of register 151 on Return. It uses the same mask and shift as the
		/// heat low-byte control, one address higher.
		/// </summary>
		void Cb_Outputs_SplitAO2_Cool_100_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_SplitAO2_Cool_100_Value;
				long mask = 255; //0xff
				// Heat settings use the even addresses 148 and 150, and cool settings use the odd
				// addresses 149 and 151 that follow them.
				int addr=151;
				int digit=0;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// Sends the high byte of register 151 on Return. It is the partner of Cool_100 at the same
		/// address.
		/// </summary>
		void Cb_Outputs_SplitAO2_Cool_0_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_SplitAO2_Cool_0_Value;
				long mask = 65280; //0xff00
				// This must match the address in Cool_100's handlers, or the two bytes would end
				// up in different words.
				int addr=151;
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// Sends the low byte of register 148 each time focus leaves this control. It runs on any
		/// focus loss, even if the text was not changed, so SetMaskValue may be called again with a
		/// value it already received.
		/// </summary>
		void Cb_Outputs_SplitAO1_Heat_100_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_SplitAO1_Heat_100_Value;
				long mask = 255; //0xff
				int addr=148;
				int digit=0;
				
				try{
					// Same range rule as the Return handlers: values above -0.1 and up to 100
					// pass, and everything else is rejected.
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						// lastvalue is one field shared by every handler here. The text restored
 						// is whatever was stored last, which may have come from a different
 						// control.
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}

		/// <summary>
		/// Sends the high byte of register 148 when focus leaves. It is the partner of
		/// SplitAO1_Heat_100.
		/// </summary>
		void Cb_Outputs_SplitAO1_Heat_0_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_SplitAO1_Heat_0_Value;
				long mask = 65280; //0xff00
				int addr=148;
				// A shift of 8 matches the 0xff00 mask. For example, 50 becomes 12800 (0x3200).
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
		/// <summary>
		/// Sends the low byte of register 149 when focus leaves.
		/// </summary>
		void Cb_Outputs_SplitAO1_Cool_100_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_SplitAO1_Cool_100_Value;
				long mask = 255; //0xff
				int addr=149;
				int digit=0;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
		
		/// <summary>
		/// Sends the high byte of register 149 when focus leaves. It is the partner of
		/// SplitAO1_Cool_100.
		/// </summary>
		void Cb_Outputs_SplitAO1_Cool_0_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_SplitAO1_Cool_0_Value;
				long mask = 65280; //0xff00
				int addr=149;
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
		/// <summary>
		/// Sends the same low byte of register 150 as the Return handler above. If Return is
		/// pressed and focus then moves away, the value is parsed and sent twice, and each pass
		/// also overwrites lastvalue.
		/// </summary>
		void Cb_Outputs_SplitAO2_Heat_100_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_SplitAO2_Heat_100_Value;
				long mask = 255; //0xff
				int addr=150;
				int digit=0;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
		/// <summary>
		/// Sends the high byte of register 150 when focus leaves, matching the Return handler for
		/// the same control.
		/// </summary>
		void Cb_Outputs_SplitAO2_Heat_0_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_SplitAO2_Heat_0_Value;
				long mask = 65280; //0xff00
				int addr=150;
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
		/// <summary>
		/// Sends the low byte of register 151 when focus leaves, matching its Return handler.
		/// </summary>
		void Cb_Outputs_SplitAO2_Cool_100_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_SplitAO2_Cool_100_Value;
				long mask = 255; //0xff
				int addr=151;
				int digit=0;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
		/// <summary>
		/// Sends the high byte of register 151 when focus leaves, matching its Return handler.
		/// </summary>
		void Cb_Outputs_SplitAO2_Cool_0_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_SplitAO2_Cool_0_Value;
				long mask = 65280; //0xff00
				int addr=151;
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						// For example, "100" parses to 100, and 100 << 8 gives 25600 (0x6400),
						// which is inside mask 0xff00.
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
		
		void toolStripStatusSTATUS_Click(object sender, EventArgs e)
		{}
		/// <summary>
		/// Saves the text present when the control gains focus. A rejected Return or Leave commit
		/// in this control then restores what was shown before editing started.
		/// </summary>
		void Cb_Outputs_AO1_Min_Value_Enter(object sender, EventArgs e)
		{
			// This overwrites whatever any other control stored, so the restore point always
			// belongs to the control most recently entered.
			lastvalue = Cb_Outputs_AO1_Min_Value.Text;
		}
		/// <summary>
		/// Same focus snapshot for the AO1 maximum control.
		/// </summary>
		void Cb_Outputs_AO1_Max_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_AO1_Max_Value.Text;
		}
		/// <summary>
		/// Same focus snapshot for the AO2 minimum control.
		/// </summary>
		void Cb_Outputs_AO2_Min_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_AO2_Min_Value.Text;
		}
		/// <summary>
		/// Same focus snapshot for the AO2 maximum control.
		/// </summary>
		void Cb_Outputs_AO2_Max_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_AO2_Max_Value.Text;
		}
		/// <summary>
		/// Same focus snapshot for the AO3 minimum control.
		/// </summary>
		void Cb_Outputs_AO3_Min_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Cb_Outputs_AO3_Min_Value.Text;
		}
		/// <summary>
		/// Same focus snapshot for the AO3 maximum control.
		/// </summary>
		void Cb_Outputs_AO3_Max_Value_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_AO3_Max_Value.Text;
		}
		
		/// <summary>
		/// Sends the AO1 minimum as the low byte of register 154 on Return. The AO1 maximum fills
		/// the high byte of the same address.
		/// </summary>
		void Cb_Outputs_AO1_Min_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_AO1_Min_Value;
				// Minimum values use the low byte, with mask 0xff and no shift.
				long mask = 255; //0xff
				int addr=154;
				int digit=0;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// Sends the AO1 maximum as the high byte of register 154 on Return.
		/// </summary>
		void Cb_Outputs_AO1_Max_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_AO1_Max_Value;
				long mask = 65280; //0xff00
				int addr=154;
				// For example, a maximum of "80" gives 80 << 8 = 20480 (0x5000).
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// Sends the AO2 minimum as the low byte of register 155 on Return.
		/// </summary>
		void Cb_Outputs_AO2_Min_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_AO2_Min_Value;
				long mask = 255; //0xff
				int addr=155;
				int digit=0;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// This handler reacts to KeyUp, not KeyDown, so the commit happens when Return is released
		/// rather than pressed. Otherwise it works the same way and sends the high byte of register
		/// 155.
		/// </summary>
		void Cb_Outputs_AO2_Max_Value_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_AO2_Max_Value;
				long mask = 65280; //0xff00
				int addr=155;
				// A shift of 8 lines the value up with mask 0xff00 for the maximum half of
				// register 155.
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// Sends the AO3 minimum as the low byte of register 156 on Return.
		/// </summary>
		void Cb_Outputs_AO3_Min_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_AO3_Min_Value;
				long mask = 255; //0xff
				int addr=156;
				int digit=0;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// Sends the AO3 maximum as the high byte of register 156 on Return.
		/// </summary>
		void Cb_Outputs_AO3_Max_Value_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return){
				Control ctrl = Cb_Outputs_AO3_Max_Value;
				long mask = 65280; //0xff00
				int addr=156;
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						// Rounding happens before the shift, so "99.5" becomes 100 (ties to even)
						// and then 25600.
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
			}
		}
		/// <summary>
		/// Sends the AO1 minimum when focus leaves. It repeats the Return commit for register 154's
		/// low byte, so a Tab or mouse click away also saves the entry.
		/// </summary>
		void Cb_Outputs_AO1_Min_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_AO1_Min_Value;
				long mask = 255; //0xff
				int addr=154;
				int digit=0;
				
				try{
					// On a rejection here, lastvalue normally holds the text saved by the Enter
					// handler, so the control goes back to its value from before the edit.
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
		/// <summary>
		/// Sends the AO1 maximum when focus leaves, as the high byte of register 154.
		/// </summary>
		void Cb_Outputs_AO1_Max_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_AO1_Max_Value;
				long mask = 65280; //0xff00
				int addr=154;
				int digit=8;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
		/// <summary>
		/// Sends the AO2 minimum when focus leaves, as the low byte of register 155. Like the other
		/// Leave handlers, it does not check whether Return already committed the same text.
		/// </summary>
		void Cb_Outputs_AO2_Min_Value_Leave(object sender, EventArgs e)
		{
				Control ctrl = Cb_Outputs_AO2_Min_Value;
				long mask = 255; //0xff
				int addr=155;
				int digit=0;
				
				try{
					if ((Convert.ToDouble(ctrl.Text) <= 100) ^ (Convert.ToDouble(ctrl.Text) <= -0.1)){
						ushort value=(ushort)((Convert.ToInt64(Convert.ToDouble(ctrl.Text))) << digit);
						SetMaskValue(mask,value,addr);
						lastvalue = ctrl.Text;}
					else{
						string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;
 					}
				}
				catch(Exception ex){
					// Any parse failure here, such as an empty field left behind, shows the range
					// message and restores lastvalue instead of sending anything.
					string message  = "Only number (0 -> 100)";
                        string title    = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
 						ctrl.Text = lastvalue;}
		}
	}
}
