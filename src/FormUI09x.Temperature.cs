/*
 * Event handlers for the temperature text boxes on this form. Each box follows the same pattern:
 * its Enter handler copies the current text into the shared lastvalue field, and its KeyDown
 * handler (Return only) and Leave handler check the text. A value that passes is converted to an
 * integer and handed to SetValue or SetMaskValue while holding the lock on the form. A value that
 * fails, including text that does not parse, shows a message box and puts lastvalue back into the
 * box. Temperatures are sent as hundredths, the two decimal-place boxes are packed into one value,
 * and the step is sent as hundredths under a 0x00FF mask.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class FormUI09x : Form
	{
        /// <summary>
        /// Commits the night temperature only when Return is pressed, so other keys just edit the
        /// text. Pressing Return and then leaving the box sends the same value a second time
        /// through the Leave handler.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        try
	        {
		        if(e.KeyCode == Keys.Return)
		        {
			        // The XOR is true only when exactly one comparison holds, so the accepted
			        // range is above -200.00 up to 199.99. For example, 25 gives true ^ false and
			        // is accepted, -200 gives true ^ true and is rejected, and 250 gives false ^
			        // false and is rejected.
			        if(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text)<= -200.00 )
			        {
				        // The write and the lastvalue update happen under the form's monitor. Any
				        // other code that locks on this form therefore waits until both are done.
				        Monitor.Enter(this);
				        try
				        {
				        // Scales to hundredths for SetValue. For example, 21.5 becomes 2150 and
				        // -5.25 becomes -525. Convert.ToInt64 rounds any fraction left after
				        // scaling to the nearest integer instead of truncating it.
				        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text)*100);
				        SetValue(tempvalue, setnighttemp);
				
				        // Only accepted text becomes the new restore point, so a later rejection
				        // returns the box to the last value that was actually sent.
				        lastvalue = Tb_Temperature_SetNightTemp.Text;
				        }
				        finally
				        {
				        Monitor.Exit(this);
				        }
			        }
			        else
			        {
				        // Reached for numbers outside the accepted range. The box shows the
				        // previous good text again, and nothing is sent.
				        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				        Tb_Temperature_SetNightTemp.Text = lastvalue;
			        }
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetNightTemp.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Runs the same check and write as the KeyDown handler when focus leaves the box, so an
        /// edit is committed even if Return was never pressed.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, System.EventArgs e)
        {
	        try
	        {
		        if(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text)<= -200.00 )
		        {
			        // No try/finally here, so the lock release on the following lines is only
			        // reached if SetValue returns normally.
			        Monitor.Enter(this);
			        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text)*100);
			        SetValue(tempvalue, setnighttemp);
			
			        lastvalue = Tb_Temperature_SetNightTemp.Text;
			        Monitor.Exit(this);
		        }
		        else
		        {
			        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			        Tb_Temperature_SetNightTemp.Text = lastvalue;
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetNightTemp.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Stores the text at the moment of focusing so a rejected entry can be undone. lastvalue
        /// is one field shared by every box in this file, so each Enter overwrites the value saved
        /// by the previous box.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Enter(object sender, System.EventArgs e)
        {
	        lastvalue = Tb_Temperature_DecShowPlace.Text;				
        }

        /// <summary>
        /// Commits the shown decimal-place count on Return. It has to read the set decimal-place
        /// box as well, because both counts travel in one combined value.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        try
	        {
		        if(e.KeyCode == Keys.Return)
		        {
			        // This field accepts the 0 to 2 range named in its message.
			        if(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)>= 0 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)<= 2)
			        {
				        Monitor.Enter(this);
				        try
				        {
				
				        // Whole number of places. The double is rounded by Convert.ToInt64, so 1.4
				        // becomes 1 and 1.5 becomes 2, after the 0 to 2 check on the unrounded
				        // text.
				        short tempdecshowvalue = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
				        // The other box is parsed here but not range-checked. Text that does not
				        // parse, or a number large enough that the shifted result below overflows
				        // Int16, throws and lands in this handler's catch, which restores this
				        // box.
				        short tempdecsetvalue = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
				        // The set count goes in the high byte and the shown count in the low byte.
				        // For example, set 2 and show 1 give 2 << 8 + 1 = 513, which is 0x0201.
				        Int64 tempdecvalue = Convert.ToInt16(tempdecsetvalue <<8) + Convert.ToInt16(tempdecshowvalue);
				        SetValue(tempdecvalue, decplaces1);

				
				        lastvalue = Tb_Temperature_DecShowPlace.Text;
				        }
				        finally
				        {
				        Monitor.Exit(this);
				        }
			        }
			        else
			        {
				        DialogResult result = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
				        Tb_Temperature_DecShowPlace.Text = lastvalue;
			        }
		        }
	        }
	        catch(Exception)
	        {
		        // Covers parse failures in either box and overflow in the packing. Only this box
		        // is reset.
		        DialogResult result = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
		        Tb_Temperature_DecShowPlace.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Same validation and packed write as the KeyDown handler, triggered by losing focus. The
        /// write happens in a try/finally, so the lock is released even if SetValue throws.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, System.EventArgs e)
        {
	        try
	        {
		        if(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)>= 0 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)<= 2)
		        {
			        Monitor.Enter(this);
			        try
			        {
                    short tempdecshowvalue = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short tempdecsetvalue = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
			        Int64 tempdecvalue = Convert.ToInt16(tempdecsetvalue <<8) + Convert.ToInt16(tempdecshowvalue);
			        SetValue(tempdecvalue, decplaces1);
			        lastvalue = Tb_Temperature_DecShowPlace.Text;
			        }
			        finally
			        {
			        Monitor.Exit(this);
			        }
		        }
		        else
		        {
			        DialogResult result = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
			        Tb_Temperature_DecShowPlace.Text = lastvalue;
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
		        Tb_Temperature_DecShowPlace.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Saves the set decimal-place text before editing so a rejected value can be restored.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(object sender, System.EventArgs e)
        {
	        lastvalue = Tb_Temperature_DecSetPlace.Text;				
        }

        /// <summary>
        /// Mirror of the shown-places handler with the roles swapped. This box is range-checked 0
        /// to 2, and the shown-places box is read only to rebuild the combined value.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        try
	        {
		        if(e.KeyCode == Keys.Return)
		        {
			        // This field accepts the 0 to 2 range named in its message.
			        if(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)>= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)<= 2)
			        {
				        Monitor.Enter(this);
				        try
				        {
				
				        short tempdecshowvalue = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
				        short tempdecsetvalue = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
				        // Produces the same high-byte and low-byte layout as the shown-places
				        // handlers. For example, set 1 and show 2 give 256 + 2 = 258.
				        Int64 tempdecvalue = Convert.ToInt16(tempdecsetvalue <<8) + Convert.ToInt16(tempdecshowvalue);
				        SetValue(tempdecvalue, decplaces1);

				
				        lastvalue = Tb_Temperature_DecSetPlace.Text;
				        }
				        finally
				        {
				        Monitor.Exit(this);
				        }
			        }
			        else
			        {
				        DialogResult result = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
				        Tb_Temperature_DecSetPlace.Text = lastvalue;
			        }
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 29)",MessageBoxButtons.OK);
		        Tb_Temperature_DecSetPlace.Text = lastvalue;
	        }

        }

        /// <summary>
        /// Leave counterpart of the set-places KeyDown handler. It writes the same packed value and
        /// restores this box on any failure.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, System.EventArgs e)
        {
	        try
	        {
		        // Same 0 to 2 range as the Enter path.
		        if(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)>= 0 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)<= 2)
		        {
			        Monitor.Enter(this);
			        try
			        {
                    short tempdecshowvalue = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short tempdecsetvalue = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
			        // The set count goes in the high byte and the shown count in the low byte. For
			        // example, set 0 and show 2 give 2.
			        Int64 tempdecvalue = Convert.ToInt16(tempdecsetvalue <<8) + Convert.ToInt16(tempdecshowvalue);
			        SetValue(tempdecvalue, decplaces1);

			
			        lastvalue = Tb_Temperature_DecSetPlace.Text;
			        }
			        finally
			        {
			        Monitor.Exit(this);
			        }
		        }
		        else
		        {
			        DialogResult result = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 2)",MessageBoxButtons.OK);
			        Tb_Temperature_DecSetPlace.Text = lastvalue;
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (0 -> 2)","Only number (0 -> 29)",MessageBoxButtons.OK);
		        Tb_Temperature_DecSetPlace.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Captures the minimum temperature text as the restore point.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, System.EventArgs e)
        {
	        lastvalue = Tb_Temperature_SetTemp_Min.Text;				
        }

        /// <summary>
        /// Commits the minimum temperature on Return, in hundredths, with the same XOR range check.
        /// lastvalue is not updated on success here, so a later rejection restores the text
        /// captured on Enter, not the last value sent.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        try
	        {
		        if(e.KeyCode == Keys.Return)
		        {
			        // Accepts values above -200.00 up to 199.99. Both true or both false means out
			        // of range.
			        if(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text)<= -200.00 )
			        {
				        Monitor.Enter(this);
				        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text)*100);
				        SetValue(tempvalue, mintemp);
				
				
				        Monitor.Exit(this);
			        }
			        else
			        {
				        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				        Tb_Temperature_SetTemp_Min.Text = lastvalue;
			        }
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetTemp_Min.Text = lastvalue;
	        }

        }

        /// <summary>
        /// Leave counterpart for the minimum temperature. It sends hundredths to mintemp and, as in
        /// its KeyDown handler, leaves lastvalue unchanged after a successful write.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, System.EventArgs e)
        {
	        try
	        {
		        if(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text)<= -200.00 )
		        {
			        Monitor.Enter(this);
			        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text)*100);
			        SetValue(tempvalue, mintemp);
			        Monitor.Exit(this);
		        }
		        else
		        {
			        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			        Tb_Temperature_SetTemp_Min.Text = lastvalue;
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetTemp_Min.Text = lastvalue;
	        }

        }

        /// <summary>
        /// Captures the maximum temperature text as the restore point.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, System.EventArgs e)
        {
	        lastvalue = Tb_Temperature_SetTemp_Max.Text;				
        }

        /// <summary>
        /// Commits the maximum temperature on Return. For example, 80.25 is sent as 8025, and the
        /// text is kept as the new restore point.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        try
	        {
		        if(e.KeyCode == Keys.Return)
		        {
			        if(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)<= -200.00 )
			        {
				        Monitor.Enter(this);
				        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)*100);
				        SetValue(tempvalue, maxtemp);

				
				        lastvalue = Tb_Temperature_SetTemp_Max.Text;
				        Monitor.Exit(this);
			        }
			        else
			        {
				        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				        Tb_Temperature_SetTemp_Max.Text = lastvalue;
			        }
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetTemp_Max.Text = lastvalue;
	        }

        }

        /// <summary>
        /// Leave counterpart for the maximum temperature, with the same range and scaling as the
        /// KeyDown handler.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, System.EventArgs e)
        {
	        try
	        {
		        if(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)<= -200.00 )
		        {
			        Monitor.Enter(this);
			        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)*100);
			        SetValue(tempvalue, maxtemp);

			
			        lastvalue = Tb_Temperature_SetTemp_Max.Text;
			        Monitor.Exit(this);
		        }
		        else
		        {
			        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			        Tb_Temperature_SetTemp_Max.Text = lastvalue;
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetTemp_Max.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Captures the correction text as the restore point.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, System.EventArgs e)
        {
	        lastvalue = Tb_Temperature_Corr.Text;				
        }

        /// <summary>
        /// The correction uses the same signed hundredths encoding as the temperatures. For
        /// example, -1.5 is sent to corrtemp as -150.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        try
	        {
		        if(e.KeyCode == Keys.Return)
		        {
			        if(Convert.ToDouble(Tb_Temperature_Corr.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text)<= -200.00 )
			        {
				        Monitor.Enter(this);
				        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text)*100);
				        SetValue(tempvalue, corrtemp);

				        lastvalue = Tb_Temperature_Corr.Text;
				        Monitor.Exit(this);
			        }
			        else
			        {
				        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				        Tb_Temperature_Corr.Text = lastvalue;
			        }
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_Corr.Text = lastvalue;
	        }

        }

        /// <summary>
        /// Leave counterpart for the correction. It writes on focus loss with the same range check.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, System.EventArgs e)
        {
	        try
	        {
		        if(Convert.ToDouble(Tb_Temperature_Corr.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text)<= -200.00 )
		        {
			        Monitor.Enter(this);
			        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text)*100);
			        SetValue(tempvalue, corrtemp);

			        lastvalue = Tb_Temperature_Corr.Text;
			        Monitor.Exit(this);
		        }
		        else
		        {
			        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			        Tb_Temperature_Corr.Text = lastvalue;
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_Corr.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Captures the step text as the restore point.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, System.EventArgs e)
        {
	        lastvalue = Tb_Temperature_Step.Text;				
        }

        /// <summary>
        /// The step is stored in hundredths and limited to 0 to 255 so it fits the 0x00FF mask. For
        /// example, 2.55 gives 255 and is accepted, while 2.56 gives 256 and is rejected.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        try
	        {
		        if(e.KeyCode == Keys.Return)
		        {
			        // The step must be non-negative and its hundredths must fit the 0x00FF mask
			        // used below.
			        if(Convert.ToDouble(Tb_Temperature_Step.Text)>= 0 && Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text)*100)<= 0x00FF)
			        {
				        Monitor.Enter(this);
				        // Hundredths, cast to UInt16. For example, 0.5 becomes 50. Negative
				        // values are rejected above, so the cast does not wrap.
				        UInt16 tempvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text)*100);
				        // Passes 0x00FF as the mask together with the value. The range check above
				        // keeps the value within that mask.
				        SetMaskValue(0x00FF,tempvalue, step1);

				
				        lastvalue = Tb_Temperature_Step.Text;
				        Monitor.Exit(this);
			        }
			        else
			        {
				        // Negative input or more than 255 hundredths ends here. Because the check
				        // rounds after scaling, 2.554 gives 255 and still passes.
				        DialogResult result = MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",MessageBoxButtons.OK);
				        Tb_Temperature_Step.Text = lastvalue;
			        }
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",MessageBoxButtons.OK);
		        Tb_Temperature_Step.Text = lastvalue;
	        }

        }

        /// <summary>
        /// Leave counterpart of the step handler, with the same two-part check and masked write.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, System.EventArgs e)
        {
	        try
	        {
		        // The first test rejects negatives, and the second bounds the rounded hundredths
		        // by 255.
		        if(Convert.ToDouble(Tb_Temperature_Step.Text)>= 0 && Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text)*100)<= 0x00FF)
		        {
			        Monitor.Enter(this);
			        UInt16 tempvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text)*100);
			        SetMaskValue(0x00FF,tempvalue, step1);

			
			        lastvalue = Tb_Temperature_Step.Text;
			        Monitor.Exit(this);
		        }
		        else
		        {
			        DialogResult result = MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",MessageBoxButtons.OK);
			        Tb_Temperature_Step.Text = lastvalue;
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (0 -> 2,55)","Only number (0 -> 2,55)",MessageBoxButtons.OK);
		        Tb_Temperature_Step.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Captures the outside temperature text as the restore point.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, System.EventArgs e)
        {
	        lastvalue = Tb_Temperature_SetOutsideTemp.Text;				
        }

        /// <summary>
        /// Commits the outside temperature on Return in signed hundredths. For example, -12.75
        /// becomes -1275 for setoutsidetemp.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        try
	        {
		        if(e.KeyCode == Keys.Return)
		        {
			        if(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text)<= -200.00 )
			        {
				        Monitor.Enter(this);
				        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text)*100);
				        SetValue(tempvalue, setoutsidetemp);
				
				
				        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
				        Monitor.Exit(this);
			        }
			        else
			        {
				        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
			        }
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
	        }

        }

        /// <summary>
        /// Leave counterpart for the outside temperature. It applies the same XOR range check and
        /// the same scaling.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, System.EventArgs e)
        {
	        try
	        {
		        if(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text)<= -200.00 )
		        {
			        Monitor.Enter(this);
			        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text)*100);
			        SetValue(tempvalue, setoutsidetemp);
			
			
			        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
			        Monitor.Exit(this);
		        }
		        else
		        {
			        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Captures the minimum outside temperature text as the restore point.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, System.EventArgs e)
        {
	        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;				
        }

        /// <summary>
        /// Commits the minimum outside temperature on Return in hundredths to minoutsidetemp. The
        /// accepted text becomes the new restore point.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        try
	        {
		        if(e.KeyCode == Keys.Return)
		        {
			        if(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text)<= -200.00 )
			        {
				        Monitor.Enter(this);
				        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text)*100);
				        SetValue(tempvalue, minoutsidetemp);
				
				        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
				        Monitor.Exit(this);
			        }
			        else
			        {
				        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
				        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
			        }
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
	        }

        }

        /// <summary>
        /// Leave counterpart for the minimum outside temperature. The range, scaling and restore
        /// behavior are identical to its KeyDown handler.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, System.EventArgs e)
        {
	        try
	        {
		        if(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text)<= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text)<= -200.00 )
		        {
			        Monitor.Enter(this);
			        Int64 tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text)*100);
			        SetValue(tempvalue, minoutsidetemp);
			
			        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
			        Monitor.Exit(this);
		        }
		        else
		        {
			        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
			        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
		        }
	        }
	        catch(Exception)
	        {
		        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)","Only number (-199,99 -> +199,99)",MessageBoxButtons.OK);
		        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
	        }
        }

        /// <summary>
        /// Captures the maximum outside temperature text into lastvalue when the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, System.EventArgs e)
        {
	        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;				
        }
}
}
