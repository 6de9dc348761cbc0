/*
 * Edit-box handlers on the form turn a typed percentage from 0 to 100 into one byte of a 16-bit
 * register. They pass that byte to SetMaskValue along with a byte mask and a register number. Each
 * of registers 148 to 151 and 154 to 156 holds two settings: one field owns bits 0 to 7 (mask
 * 0x00ff, shift 0) and its partner owns bits 8 to 15 (mask 0xff00, shift 8). A write starts either
 * when Return is seen by a KeyDown or KeyUp handler or when the field loses focus in a Leave
 * handler, and both paths run the same parse, range test, shift and call. The form member
 * lastvalue links all handlers: Enter handlers and every successful write set it, and every
 * rejected entry is put back to it.
 */
using System;
 
using System.Windows.Forms;
using ESG.Graphs;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0112 : Form
    {
		/// <summary>
		/// Enter writes the heat 100 % point of split output 2 into the low byte of register 150.
		/// The Leave handler writes the same field, so pressing Enter and then leaving writes the
		/// same value twice.
		/// </summary>
		void Cb_Outputs_SplitAO2_Heat_100_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        // Only Return starts a write, and other keys leave both the register and lastvalue
	        // untouched. Holding Return makes KeyDown repeat, and every repeat sends the same
	        // write again.
	        if (e.KeyCode == Keys.Return)
            {            	
				// The box is named directly rather than taken from sender, so this body reads and
				// restores this one field whichever control raised the event.
				Control editControl = Cb_Outputs_SplitAO2_Heat_100_Value;
                // Mask and shift belong together: with shift 0 the largest accepted value, 100
                // (0x64), lies entirely inside 0x00ff.
                long newmask = 0x0000ff;
                // 150 decimal is 0x96, as the trailing note shows, and the number goes to
                // SetMaskValue unchanged.
                int address = 150; //0x0096;
                int bit_shift = 0;
                
                try
	            {
                	// The condition passes only for -0.1 < x <= 100: above 100 both sides are
                	// false, and at or below -0.1 both are true, so the XOR is false in both
                	// cases. A value such as -0.05 passes and then rounds to 0.
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	// Convert.ToInt64 rounds to the nearest integer, with halves going to the
                    	// even one (50.5 gives 50, 99.5 gives 100). With a shift of 0 the value
                    	// lands in the low byte, so 40 gives 0x0028.
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        // Only the bits in newmask are meant to change, so the high byte of
                        // register 150 keeps the Heat_0 value.
                        SetMaskValue(newmask, newvalue, address);
                        // lastvalue is updated only after a successful write, so a later rejected
                        // entry falls back to the last value that was written.
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	// Out-of-range numbers get the same text as unparsable input.
                    	// MessageBox.Show is modal, so the restore below runs only after the user
                    	// closes the box.
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	// The field is restored to lastvalue. That is only the right text if
                    	// lastvalue was captured for this same field.
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    // Every exception in the try block lands here, not only parse failures. If
				    // SetMaskValue throws, this message appears too, and lastvalue stays as it was
				    // because the assignment after the call never runs.
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // No register write is issued on this path, so a failed entry sends nothing to
                    // SetMaskValue.
                    editControl.Text = lastvalue;
				}
            }
        }

/// <summary>
/// Enter writes the heat 0 % point of split output 2 into the high byte of register 150, beside
/// Heat_100 in the low byte.
/// </summary>
void Cb_Outputs_SplitAO2_Heat_0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        // e.KeyCode leaves out modifier keys, so Shift+Return or Ctrl+Return also pass this
	        // test and start the write.
	        if (e.KeyCode == Keys.Return)
            {            	
				// The Leave handler for this same Heat_0 box repeats this body with the same
				// register, mask and shift.
				Control editControl = Cb_Outputs_SplitAO2_Heat_0_Value;
                // The mask covers bits 8 to 15 and must agree with bit_shift 8. Otherwise the
                // value would overwrite the Heat_100 byte.
                long newmask = 0x00ff00;
                // This is the same register as the Heat_100 handler above, and only mask and shift
                // tell the two apart.
                int address = 150; //0x0096;
                // Shifting by 8 multiplies by 256, so 25 becomes 6400 (0x1900).
                int bit_shift = 8;
                
                try
	            {
                	// Boundary cases: 100 passes, while 100.4 fails because it is above 100, even
                	// though it would round to 100. -0.1 itself fails because both comparisons are
                	// true.
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	// After the shift, 40 becomes 0x2800 (10240). The largest accepted value,
                    	// 100, becomes 0x6400, which still fits in a ushort.
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        // newvalue already has its byte in bits 8 to 15, and newmask marks those
                        // same bits: 0x2800 & 0xff00 is still 0x2800.
                        SetMaskValue(newmask, newvalue, address);
                        // The typed text is stored, not the rounded number, so an entry of 40.6
                        // stays 40.6 for a later restore even though 41 was sent.
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	// Setting Text does not raise Leave. When this box later loses focus, its
                    	// Leave handler parses the restored text and writes it to register 150.
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    editControl.Text = lastvalue;
				}
            }
        }

 /// <summary>
 /// Enter writes the cool 100 % point of split output 2 into the low byte of register 151.
 /// </summary>
 void Cb_Outputs_SplitAO2_Cool_100_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        // Cool_100 of split output 2 uses the same Return test. Its register 151 follows the
	        // heat register 150 of the same output.
	        if (e.KeyCode == Keys.Return)
            {            	
				Control editControl = Cb_Outputs_SplitAO2_Cool_100_Value;
                long newmask = 0x0000ff;
                // Register 151 holds both cool points of split output 2: this field in the low
                // byte and Cool_0 in the high byte.
                int address = 151;
                int bit_shift = 0;
                
                try
	            {
                	// Example: the text 75 passes the test, converts to 75, is shifted by 0 and is
                	// sent as 0x004B with mask 0x00ff.
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	// The cast to ushort cannot lose bits here: after the range test the
                    	// shifted value is at most 100.
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        SetMaskValue(newmask, newvalue, address);
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	// lastvalue was last set either by an Enter handler or by the most recent
                    	// successful write in any handler. It matches this box only if nothing
                    	// else has set it since.
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // The catch path also restores, so a box emptied by the user gets lastvalue
                    // back instead of staying blank.
                    editControl.Text = lastvalue;
				}
            }
        }

/// <summary>
/// Enter writes the cool 0 % point of split output 2 into the high byte of register 151.
/// </summary>
void Cb_Outputs_SplitAO2_Cool_0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (e.KeyCode == Keys.Return)
            {            	
				// Cool_0 of split output 2 goes into the half of register 151 that the Cool_100
				// handler leaves out of its mask.
				Control editControl = Cb_Outputs_SplitAO2_Cool_0_Value;
                long newmask = 0x00ff00;
                int address = 151;
                // Example: 60 becomes 60 << 8 = 15360 (0x3C00).
                int bit_shift = 8;
                
                try
	            {
                	// Exponent notation parses too: 1e2 reads as 100 and passes, while 100.0001
                	// fails.
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        // The value sent is already shifted, so its set bits lie inside newmask:
                        // 0x3C00 & 0xff00 equals 0x3C00.
                        SetMaskValue(newmask, newvalue, address);
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // The field is restored but not written, so register 151 gets no write from
                    // this failed attempt.
                    editControl.Text = lastvalue;
				}
            }
        }
        
// Values write into target on LostFocus
        void Cb_Outputs_SplitAO1_Heat_100_Value_Leave(object sender, System.EventArgs e)
        {
        	// Leave runs whenever focus moves off the box, for example by Tab or a click on
        	// another control. Leaving a box without editing it therefore still sends its current
        	// text to register 148.
        	Control editControl = Cb_Outputs_SplitAO1_Heat_100_Value;
            long newmask = 0x0000ff;
            // Register 148 is shared by two fields: Heat_100 in the low byte and Heat_0 in the
            // high byte.
            int address = 148;
            // Shift 0 matches mask 0x0000ff, so this field can never reach the Heat_0 byte above
            // it.
            int bit_shift = 0;
            
            try
            {
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	// Example for register 148: 100 is sent as 0x0064 in the low byte.
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    SetMaskValue(newmask, newvalue, address);
                    // The value stored here is what the next rejected field restores to, unless
                    // something else sets lastvalue first.
                    lastvalue = editControl.Text;
                }
                else
                {
                 	string message = "Only number (0 -> 100)";
			    	string caption = "Only number (0 -> 100)";
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result = MessageBox.Show(message, caption, buttons);
                 	// Changing Text here does not raise Leave again, so the restored value is sent
                 	// only the next time the box is left.
                 	editControl.Text = lastvalue;
                }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                // A parse failure on leave leaves the box showing lastvalue, and no write is sent
                // for this focus change.
                editControl.Text = lastvalue;
			}
        }
        
        
/// <summary>
/// Leaving the field writes the heat 0 % point of split output 1 into the high byte of register
/// 148.
/// </summary>
void Cb_Outputs_SplitAO1_Heat_0_Value_Leave(object sender, System.EventArgs e)
        {
        	// Heat_0 of split output 1 pairs with the Heat_100 Leave handler above on register
        	// 148.
        	Control editControl = Cb_Outputs_SplitAO1_Heat_0_Value;
            long newmask = 0x00ff00;
            int address = 148;
            // Example: 20 shifted by 8 becomes 0x1400 (5120).
            int bit_shift = 8;
            
            try
            {
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    // The mask 0x00ff00 and the shifted value both cover bits 8 to 15 of register
                    // 148.
                    SetMaskValue(newmask, newvalue, address);
                    lastvalue = editControl.Text;
                }
                else
                {
                 	string message = "Only number (0 -> 100)";
			    	string caption = "Only number (0 -> 100)";
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result = MessageBox.Show(message, caption, buttons);
                 	// The user sees lastvalue in the box after closing the message, and register
                 	// 148 gets no write from this rejected text.
                 	editControl.Text = lastvalue;
                }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                editControl.Text = lastvalue;
			}
        }

	/// <summary>
	/// Leaving the field writes the cool 100 % point of split output 1 into the low byte of
	/// register 149.
	/// </summary>
	void Cb_Outputs_SplitAO1_Cool_100_Value_Leave(object sender, System.EventArgs e)
        {
        	// Cool_100 of split output 1 writes register 149, which follows the heat register 148.
        	Control editControl = Cb_Outputs_SplitAO1_Cool_100_Value;
            long newmask = 0x0000ff;
            // Register 149 is shared with Cool_0, which uses the high byte.
            int address = 149;
            int bit_shift = 0;
            
            try
            {
                // Example: -0.09 passes because it is above -0.1, rounds to 0 and writes 0x0000.
                // -0.1 is refused.
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	// Convert.ToInt64 rounds halves to even, so 2.5 sends 2 and 3.5 sends 4.
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    SetMaskValue(newmask, newvalue, address);
                    lastvalue = editControl.Text;
                 }
                 else
                 {
                 	string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                 	// A refused value never reaches SetMaskValue, so the byte in register 149
                 	// keeps its earlier content.
                 	editControl.Text = lastvalue;
                 }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                // A FormatException from text such as abc takes this branch with the same message
                // as an out-of-range number.
                editControl.Text = lastvalue;
			}
        }
/// <summary>
/// Leaving the field writes the cool 0 % point of split output 1 into the high byte of register
/// 149.
/// </summary>
void Cb_Outputs_SplitAO1_Cool_0_Value_Leave(object sender, System.EventArgs e)
        {
        	// Cool_0 of split output 1 writes the high byte of register 149.
        	Control editControl = Cb_Outputs_SplitAO1_Cool_0_Value;
            long newmask = 0x00ff00;
            int address = 149;
            // Example: 33.5 rounds to 34 under round-half-to-even, then 34 << 8 = 8704 (0x2200).
            int bit_shift = 8;
            
            try
            {
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    // 0x2200 & 0xff00 is 0x2200, so the shifted value lies entirely inside the
                    // mask.
                    SetMaskValue(newmask, newvalue, address);
                    lastvalue = editControl.Text;
                 }
                 else
                 {
                 	string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                 	// Restoring Text does not raise Leave, so the restored value is sent on the
                 	// next focus loss.
                 	editControl.Text = lastvalue;
                 }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                editControl.Text = lastvalue;
			}
        }
/// <summary>
/// Leaving the field writes the same byte as the Enter handler for this field, the low byte of
/// register 150.
/// </summary>
void Cb_Outputs_SplitAO2_Heat_100_Value_Leave(object sender, System.EventArgs e)
        {
        	// Split output 2 Heat_100 on leave uses the same register, mask and shift as its
        	// Return handler.
        	Control editControl = Cb_Outputs_SplitAO2_Heat_100_Value;
            long newmask = 0x0000ff;
            int address = 150; //0x0096;
            int bit_shift = 0;
            
            try
            {
                // The same range test applies: 100 passes and 101 fails.
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    // The call sends the low byte of register 150 with mask 0x0000ff.
                    SetMaskValue(newmask, newvalue, address);
                    lastvalue = editControl.Text;
                }
                else
                {
                 	string message = "Only number (0 -> 100)";
			    	string caption = "Only number (0 -> 100)";
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result = MessageBox.Show(message, caption, buttons);
                 	// The restore shows lastvalue, which at this point may hold text written by
                 	// another field.
                 	editControl.Text = lastvalue;
                }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                editControl.Text = lastvalue;
			}
        }
        
        
/// <summary>
/// Leaving the field writes the high byte of register 150, the same as the Enter handler for
/// Heat_0.
/// </summary>
void Cb_Outputs_SplitAO2_Heat_0_Value_Leave(object sender, System.EventArgs e)
        {
        	// Split output 2 Heat_0 on leave writes the high byte of register 150 with the same
        	// mask and shift as its Return handler.
        	Control editControl = Cb_Outputs_SplitAO2_Heat_0_Value;
            long newmask = 0x00ff00;
            int address = 150; //0x0096;
            // Example: 100 shifted by 8 gives 25600 (0x6400), the largest value this handler can
            // send.
            int bit_shift = 8;
            
            try
            {
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    SetMaskValue(newmask, newvalue, address);
                    // Storing the text after the write keeps lastvalue equal to what was last sent
                    // from any field.
                    lastvalue = editControl.Text;
                }
                else
                {
                 	string message = "Only number (0 -> 100)";
			    	string caption = "Only number (0 -> 100)";
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result = MessageBox.Show(message, caption, buttons);
                 	editControl.Text = lastvalue;
                }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                editControl.Text = lastvalue;
			}
        }

	/// <summary>
	/// Leaving the field writes the low byte of register 151.
	/// </summary>
	void Cb_Outputs_SplitAO2_Cool_100_Value_Leave(object sender, System.EventArgs e)
        {
        	// Split output 2 Cool_100 on leave writes the low byte of register 151, like its
        	// Return handler.
        	Control editControl = Cb_Outputs_SplitAO2_Cool_100_Value;
            long newmask = 0x0000ff;
            int address = 151;
            int bit_shift = 0;
            
            try
            {
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    // The unshifted value goes out with mask 0x0000ff, so 12 is sent as 0x000C.
                    SetMaskValue(newmask, newvalue, address);
                    lastvalue = editControl.Text;
                }
                else
                {
                 	string message = "Only number (0 -> 100)";
			    	string caption = "Only number (0 -> 100)";
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result = MessageBox.Show(message, caption, buttons);
                 	// After a refusal the box shows lastvalue, and register 151 gets no write from
                 	// this handler.
                 	editControl.Text = lastvalue;
                }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                editControl.Text = lastvalue;
			}
        }
/// <summary>
/// Leaving the field writes the high byte of register 151.
/// </summary>
void Cb_Outputs_SplitAO2_Cool_0_Value_Leave(object sender, System.EventArgs e)
        {
        	// Split output 2 Cool_0 on leave writes the high byte of register 151.
        	Control editControl = Cb_Outputs_SplitAO2_Cool_0_Value;
            long newmask = 0x00ff00;
            int address = 151;
            // Example: 12 shifted by 8 becomes 3072 (0x0C00).
            int bit_shift = 8;
            
            try
            {
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    // The shifted value and the mask 0x00ff00 both cover bits 8 to 15 only.
                    SetMaskValue(newmask, newvalue, address);
                    lastvalue = editControl.Text;
                 }
                 else
                 {
                 	string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                 	// Parse failures and range failures both end with the box showing lastvalue.
                 	editControl.Text = lastvalue;
                 }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                editControl.Text = lastvalue;
			}
        }
		  void toolStripStatusSTATUS_Click(object sender, System.EventArgs e)
        {
        }
        
		/// <summary>
		/// lastvalue is one field shared by every edit box. Entering a box records its text so that
		/// a rejected entry can be restored to it.
		/// </summary>
		void Cb_Outputs_AO1_Min_Value_Enter(object sender, System.EventArgs e)
        {
            // Enter fires before any keystroke in the box, so the text captured is what the box
            // showed on entry. A later successful write in any handler replaces it.
            lastvalue = Cb_Outputs_AO1_Min_Value.Text;
        }

        void Cb_Outputs_AO1_Max_Value_Enter(object sender, System.EventArgs e)
        {
            // The same capture happens for the AO1 maximum, the high-byte partner in register 154.
            lastvalue = Cb_Outputs_AO1_Max_Value.Text;
        }

        void Cb_Outputs_AO2_Min_Value_Enter(object sender, System.EventArgs e)
        {
            // The AO2 minimum is captured here, and its byte is the low byte of register 155.
            lastvalue = Cb_Outputs_AO2_Min_Value.Text;
        }

        void Cb_Outputs_AO2_Max_Value_Enter(object sender, System.EventArgs e)
        {
            // The AO2 maximum is captured here, and its write handler listens to KeyUp instead of
            // KeyDown.
            lastvalue = Cb_Outputs_AO2_Max_Value.Text;
        }

        void Cb_Outputs_AO3_Min_Value_Enter(object sender, System.EventArgs e)
        {
            // The AO3 minimum is captured here, and its byte is the low byte of register 156.
            lastvalue = Cb_Outputs_AO3_Min_Value.Text;
        }

        void Cb_Outputs_AO3_Max_Value_Enter(object sender, System.EventArgs e)
        {
            // The AO3 maximum is captured here, and its byte is the high byte of register 156.
            lastvalue = Cb_Outputs_AO3_Max_Value.Text;
        }

        /// <summary>
        /// Enter writes the AO1 minimum into the low byte of register 154. The AO1 maximum shares
        /// this register in the high byte.
        /// </summary>
        void Cb_Outputs_AO1_Min_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        // The AO1 minimum and maximum share register 154, and each handler sends only its own
	        // byte mask.
	        if (e.KeyCode == Keys.Return)
            {            	
				Control editControl = Cb_Outputs_AO1_Min_Value;
                long newmask = 0x0000ff;
                int address = 154;
                int bit_shift = 0;
                
                try
	            {
                	// Example: 0 passes and sends 0x0000 with mask 0x00ff, while -1 fails and the
                	// box goes back to lastvalue.
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        SetMaskValue(newmask, newvalue, address);
                        // Because lastvalue takes the written text, a second Return on an
                        // unchanged box sends the same byte again.
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	// With the Enter handler above, lastvalue is the text this box had on
                    	// entry or the text it last wrote, unless another handler changed it in
                    	// between.
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Empty or non-numeric text ends here, and the box is reset to the text
                    // captured on entry.
                    editControl.Text = lastvalue;
				}
            }
        }

/// <summary>
/// Enter writes the AO1 maximum into the high byte of register 154.
/// </summary>
void Cb_Outputs_AO1_Max_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (e.KeyCode == Keys.Return)
            {            	
				// The AO1 maximum fills the byte that the AO1 minimum handler leaves out of its
				// mask.
				Control editControl = Cb_Outputs_AO1_Max_Value;
                long newmask = 0x00ff00;
                int address = 154;
                // Example: 90 shifted by 8 becomes 23040 (0x5A00).
                int bit_shift = 8;
                
                try
	            {
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        // 0x5A00 & 0xff00 is 0x5A00, so the value lies entirely inside the mask.
                        SetMaskValue(newmask, newvalue, address);
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	// The box returns to the text it had on entry, captured by the AO1 maximum
                    	// Enter handler.
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    editControl.Text = lastvalue;
				}
            }
        }

 /// <summary>
 /// Enter writes the AO2 minimum into the low byte of register 155.
 /// </summary>
 void Cb_Outputs_AO2_Min_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (e.KeyCode == Keys.Return)
            {            	
				// The AO2 minimum fills the low byte of register 155.
				Control editControl = Cb_Outputs_AO2_Min_Value;
                long newmask = 0x0000ff;
                int address = 155;
                int bit_shift = 0;
                
                try
	            {
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	// Example: 5.5 rounds to 6 under round-half-to-even and is sent as 0x0006.
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        SetMaskValue(newmask, newvalue, address);
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	// The box returns to lastvalue, which is usually the text captured by the
                    	// AO2 minimum Enter handler.
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    editControl.Text = lastvalue;
				}
            }
        }

/// <summary>
/// This handler reacts on KeyUp rather than KeyDown, so the write happens when Enter is released.
/// </summary>
void Cb_Outputs_AO2_Max_Value_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        // KeyUp fires once per release, whereas a held Return repeats KeyDown, so holding the
	        // key sends this write only once.
	        if (e.KeyCode == Keys.Return)
            {            	
				// The AO2 maximum goes into the high byte of register 155, beside the AO2 minimum.
				Control editControl = Cb_Outputs_AO2_Max_Value;
                long newmask = 0x00ff00;
                int address = 155;
                // Shift 8 must stay paired with mask 0x00ff00 so that the AO2 minimum in the low
                // byte is not covered.
                int bit_shift = 8;
                
                try
	            {
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	// Example: 50 becomes 12800 (0x3200) and is sent with mask 0xff00 on
                    	// register 155.
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        SetMaskValue(newmask, newvalue, address);
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	// Setting Text does not raise KeyUp or Leave, so the restored text is not
                    	// sent here.
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    editControl.Text = lastvalue;
				}
            }
        }

/// <summary>
/// Enter writes the AO3 minimum into the low byte of register 156.
/// </summary>
void Cb_Outputs_AO3_Min_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (e.KeyCode == Keys.Return)
            {            	
				// The AO3 minimum fills the low byte of register 156.
				Control editControl = Cb_Outputs_AO3_Min_Value;
                long newmask = 0x0000ff;
                int address = 156;
                int bit_shift = 0;
                
                try
	            {
                	// Example: 99.5 passes the test and rounds to 100, because halves go to the
                	// even neighbour.
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        SetMaskValue(newmask, newvalue, address);
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	// The restore does not write to the register.
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    editControl.Text = lastvalue;
				}
            }
        }
        
 /// <summary>
 /// Enter writes the AO3 maximum into the high byte of register 156.
 /// </summary>
 void Cb_Outputs_AO3_Max_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (e.KeyCode == Keys.Return)
            {            	
				// The AO3 maximum fills the high byte of register 156.
				Control editControl = Cb_Outputs_AO3_Max_Value;
                long newmask = 0x00ff00;
                int address = 156;
                // Example: 70 shifted by 8 becomes 17920 (0x4600).
                int bit_shift = 8;
                
                try
	            {
                	if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                    {
                    	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                        // The shifted value lies inside mask 0xff00, so only the high byte of
                        // register 156 is targeted.
                        SetMaskValue(newmask, newvalue, address);
                        lastvalue = editControl.Text;
                    }
                    else
                    {
                    	string message = "Only number (0 -> 100)";
					    string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
					    DialogResult result = MessageBox.Show(message, caption, buttons);
                    	editControl.Text = lastvalue;
                    }
	            }
				catch (System.Exception ex)
				{
				    string message = "Only number (0 -> 100)";
				    string caption = "Only number (0 -> 100)";
				    MessageBoxButtons buttons = MessageBoxButtons.OK;
				    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Any exception, including one from SetMaskValue, shows the range message and
                    // restores the box.
                    editControl.Text = lastvalue;
				}
            }
        }
// Values write into target on LostFocus
        void Cb_Outputs_AO1_Min_Value_Leave(object sender, System.EventArgs e)
        {
        	// This sends the same byte as the Return handler of the AO1 minimum, so pressing
        	// Return and then leaving the box sends it twice.
        	Control editControl = Cb_Outputs_AO1_Min_Value;
            long newmask = 0x0000ff;
            int address = 154;
            // The low byte of register 154 belongs to this field, and the high byte belongs to the
            // AO1 maximum.
            int bit_shift = 0;
            
            try
            {
                // On leave the same test applies: 0 to 100 are accepted, and values down to just
                // above -0.1 round to 0.
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    SetMaskValue(newmask, newvalue, address);
                    lastvalue = editControl.Text;
                }
                else
                {
                 	string message = "Only number (0 -> 100)";
			    	string caption = "Only number (0 -> 100)";
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result = MessageBox.Show(message, caption, buttons);
                 	// Changing Text does not raise Leave, so the restored value is sent on the
                 	// next focus loss.
                 	editControl.Text = lastvalue;
                }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                editControl.Text = lastvalue;
			}
        }
        
        /// <summary>
        /// Leaving the field writes the AO1 maximum into the high byte of register 154.
        /// </summary>
        void Cb_Outputs_AO1_Max_Value_Leave(object sender, System.EventArgs e)
        {
        	// The AO1 maximum on leave repeats the Return handler: register 154, high byte.
        	Control editControl = Cb_Outputs_AO1_Max_Value;
            long newmask = 0x00ff00;
            int address = 154;
            // Example: 100 shifted by 8 becomes 25600 (0x6400).
            int bit_shift = 8;
            
            try
            {
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    SetMaskValue(newmask, newvalue, address);
                    // The text stored here becomes the fallback for whichever field is rejected
                    // next.
                    lastvalue = editControl.Text;
                }
                else
                {
                 	string message = "Only number (0 -> 100)";
			    	string caption = "Only number (0 -> 100)";
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result = MessageBox.Show(message, caption, buttons);
                 	editControl.Text = lastvalue;
                }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                editControl.Text = lastvalue;
			}
        }
        
 /// <summary>
 /// Leaving the field writes the AO2 minimum into the low byte of register 155.
 /// </summary>
 void Cb_Outputs_AO2_Min_Value_Leave(object sender, System.EventArgs e)
        {
        	// The AO2 minimum on leave writes the low byte of register 155, as its Return handler
        	// does.
        	Control editControl = Cb_Outputs_AO2_Min_Value;
            long newmask = 0x0000ff;
            int address = 155;
            // Shift 0 keeps the value in bits 0 to 7, where mask 0x0000ff points.
            int bit_shift = 0;
            
            try
            {
                if (Convert.ToDouble(editControl.Text) <= 100 ^ Convert.ToDouble(editControl.Text) <= -0.1)
                {
                	ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(editControl.Text)) << bit_shift);
                    // Example: 8 is sent as 0x0008 with mask 0x00ff on register 155.
                    SetMaskValue(newmask, newvalue, address);
                    lastvalue = editControl.Text;
                }
                else
                {
                 	string message = "Only number (0 -> 100)";
			    	string caption = "Only number (0 -> 100)";
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	DialogResult result = MessageBox.Show(message, caption, buttons);
                 	editControl.Text = lastvalue;
                }
            }
			catch (System.Exception ex)
			{
			    string message = "Only number (0 -> 100)";
			    string caption = "Only number (0 -> 100)";
			    MessageBoxButtons buttons = MessageBoxButtons.OK;
			    DialogResult result = MessageBox.Show(message, caption, buttons);
                // An entry that cannot be parsed leaves register 155 unwritten, and the box shows
                // lastvalue again.
                editControl.Text = lastvalue;
			}
        }
    }
}
