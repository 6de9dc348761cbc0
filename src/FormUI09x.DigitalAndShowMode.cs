/*
 * Turns edits on the settings form into packed integer values and writes them out through
 * SetValue, SetMaskValue or the driver. The humidity decimal-place and step boxes check their
 * text, write the accepted number into a bit field, and on rejection put back the text held in the
 * shared lastvalue field. The digital latch, relay, show-mode, knob and quick-edit controls set or
 * clear single bits or small fields. They work either on the cached longvalue fields or through
 * SetMaskValue on targets such as latchenable, latchstate, relaystate, relaystart, showmode,
 * settings and quckeditmodenumber. The combo, checkbox and radio handlers do nothing while
 * allowwrite is false. The humidity and relay handlers hold a monitor on the form instance while
 * they build and write their values.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
	/// <summary>
	/// FormUI09x form implementation.
	/// 
	/// </summary>
	public partial class FormUI09x : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Acts only when the key is Enter; any other key leaves the box alone. The box must parse
		/// to a number from 0 to 2. The value is then combined with the set-places box and written
		/// to decplaces2, and the accepted text becomes lastvalue so a later rejection can fall
		/// back to it.
		/// </summary>
		private void Tb_Humidity_DecShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         // The try also covers the parsing, so unparsable text, an out-of-range conversion or a
         // failing SetValue all end in the same message and restore.
         try
         {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
               if ((System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2) & (System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))
               {
                  // Locks on the form instance so the packing and the write run as one step with
                  // respect to other code that locks the same object; the finally below releases
                  // the lock even if SetValue throws.
                  System.Threading.Monitor.Enter(this);
                  try
                  {

                  // Convert.ToInt64 rounds the double to the nearest integer, with halves going to
                  // the even neighbour. So text 1.5 passes the range check and is stored as 2,
                  // while 0.5 is stored as 0.
                  Int16 A = unchecked((Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                  // The other box is read as it stands; only this handler's own box is
                  // range-checked. A parse failure in the other box still ends in the catch that
                  // restores this box.
                  Int16 B = unchecked((Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));

                  // Set places go in the high byte and show places in the low byte. Example: set
                  // places 2 and show places 1 give (2 << 8) + 1 = 513, hex 0x0201. B << 8 is
                  // computed as int and fits Int16 for the accepted range.
                  Int64 T_Value = System.Convert.ToInt16(B << 8) + System.Convert.ToInt16(A);
                  SetValue(T_Value, decplaces2);

                  // Stored only after SetValue returns, so if the write throws, the catch restores
                  // the previous fallback text.
                  lastvalue = Tb_Humidity_DecShowPlace.Text;
                  }
                  finally
                  {
                     System.Threading.Monitor.Exit(this);
                  }
               }
               else
               {
                  // Out-of-range number: warn and put back the last accepted text. lastvalue is
                  // one field shared by every box in this file, so it holds whatever the most
                  // recent Enter handler or successful write stored.
                  String messageBoxText = "Only number (0 -> 2)";
                  String caption = "Only number (0 -> 2)";
                  MessageBoxButtons button = MessageBoxButtons.OK;
                  DialogResult result;
                  result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                  Tb_Humidity_DecShowPlace.Text = lastvalue;
               }
            }
         }
         catch (System.Exception)
         {
            // Reached for unparsable text and for any failure inside the locked block; by this
            // point the finally has already released the monitor.
            string messageBoxText = "Only number (0 -> 2)";
            string caption = "Only number (0 -> 2)";
            MessageBoxButtons button = MessageBoxButtons.OK;
            DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
            Tb_Humidity_DecShowPlace.Text = lastvalue;
         }
      }
		
        /// <summary>
        /// Runs the same check, packing and write as the Enter-key path when focus leaves the box,
        /// so a value typed without pressing Enter is still written to decplaces2.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2) & (System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    Int16 A = unchecked((Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                    Int16 B = unchecked((Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));

                    // Same packing as the key handler: set places in bits 8 to 15, show places in
                    // bits 0 to 7.
                    Int64 T_Value = System.Convert.ToInt16(B << 8) + System.Convert.ToInt16(A);
                    SetValue(T_Value, decplaces2);

                    lastvalue = Tb_Humidity_DecShowPlace.Text;

                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    String messageBoxText = "Only number (0 -> 2)";
                    String caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    Tb_Humidity_DecShowPlace.Text = lastvalue; 
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }

        }
		
        /// <summary>
        /// Saves the text when the box gains focus so a rejected edit can be put back. Because
        /// lastvalue is shared, this replaces whatever another box stored there.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }
		
        /// <summary>
        /// Range-checks the set-places box, then builds the same combined word as the show-place
        /// handlers. Whichever of the two boxes is edited, decplaces2 receives both values
        /// together.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2) & (System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        Int16 A = unchecked((Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                        // Example: show places 0 and set places 2 give 2 << 8 = 512, plus 0, so
                        // 512 is written.
                        Int16 B = unchecked((Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));

                        Int64 T_Value = System.Convert.ToInt16(B << 8) + System.Convert.ToInt16(A);
                        SetValue(T_Value, decplaces2);

                        // On success the accepted set-places text becomes the new fallback.
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;

                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 2)";
                        String caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }
		
		/// <summary>
		/// Same range check and write on focus loss. On success lastvalue is left as it was, so it
		/// still holds the text saved when the box gained focus.
		/// </summary>
		private void Tb_Humidity_DecSetPlaces_Leave(object sender, System.EventArgs e)
		{
            try
            {
                if ((System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2) & (System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    Int16 A = unchecked((Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                    Int16 B = unchecked((Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));

                    Int64 T_Value = System.Convert.ToInt16(B << 8) + System.Convert.ToInt16(A);
                    SetValue(T_Value, decplaces2);

                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    String messageBoxText = "Only number (0 -> 2)";
                    String caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    Tb_Humidity_DecSetPlaces.Text = lastvalue; 
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
		}
		
		/// <summary>
		/// Stores the step text on focus as the fallback for a rejected edit.
		/// </summary>
		private void Tb_Humidity_Step1_Enter(object sender, System.EventArgs e)
		{
            lastvalue = Tb_Humidity_Step1.Text;
        }

       /// <summary>
       /// On Enter, accepts values above -0.01 and up to 2.55 and scales them by 100 to an integer.
       /// It then writes that integer into bits 8 to 15 of the status variable: it reads the
       /// current value, replaces that byte and writes the whole value back.
       /// </summary>
       private void Tb_Humidity_Step1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
       {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The upper limit matches the byte field: 2.55 × 100 = 255, the largest value
                    // bits 8 to 15 can hold.
                    if ((System.Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) & (System.Convert.ToDouble(Tb_Humidity_Step1.Text) > -0.01))
                    {
                        // The monitor covers the whole read-modify-write, so no other code that
                        // locks this form can change the status value between the read and the
                        // write.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Both calls come before GetInt64, so the value read and modified below is
                        // the one present after they run.
                        CreateAndRegisterVariables(step1);
                        mDriver.UpdateItem(mStatusItem);

                        RuntimeValueAttributes Q;
                        Int64 R_Value;
                        // Q receives the value's attributes from the read and is passed back
                        // unchanged with the write below.
                        R_Value = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out Q, (ValueTransformation)2);
                        // Clears bits 8 to 15 only; every other bit read from the status value is
                        // kept. Example: 0x00123456 becomes 0x00120056.
                        R_Value = R_Value & ~0x0000ff00L;

                        double A;
                        A = System.Convert.ToDouble(Tb_Humidity_Step1.Text);
                        // Floating-point scaling can land just below the intended integer.
                        // Example: 0.29 (typed with the current culture's decimal separator) times
                        // 100 is 28.999999999999996.
                        A = A * 100;

                        // Convert.ToInt64 rounds to the nearest integer, so 28.999999999999996
                        // becomes 29, and 29 << 8 = 7424 (0x1D00) is ORed into the cleared byte.
                        R_Value = R_Value | (System.Convert.ToInt64(A) << 8);
                        ((CommunicationVariable)mStatus).SetInt64Value((ValueSelection)1, R_Value, Q, (ValueTransformation)2);
                        // Sends the item through the driver after the new value has been set on
                        // the variable; the set must come first so the item carries the new byte.
                        mDriver.WriteItem(mStatusItem);

                        // The accepted step text becomes the fallback for the next rejected edit.
                        lastvalue = Tb_Humidity_Step1.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 2,55)";
                        String caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                String messageBoxText = "Only number (0 -> 2,55)";
                String caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_Step1.Text = lastvalue;
            }

       }

       /// <summary>
       /// Performs the same read, byte replacement and write as the Enter-key handler when focus
       /// leaves the box. It does not update lastvalue.
       /// </summary>
       private void Tb_Humidity_Step1_Leave(object sender, System.EventArgs e)
		{
            try
            {
                if ((System.Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) & (System.Convert.ToDouble(Tb_Humidity_Step1.Text) > -0.01))
                {
                    System.Threading.Monitor.Enter(this);

                    CreateAndRegisterVariables(step1);
                    mDriver.UpdateItem(mStatusItem);

                    RuntimeValueAttributes Q;
                    Int64 R_Value;
                    R_Value = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0, out Q, (ValueTransformation)2);
                    // Same clearing of bits 8 to 15 as the key handler, keeping every other status
                    // bit.
                    R_Value = R_Value & ~0x0000ff00L;

                    double A;
                    A = System.Convert.ToDouble(Tb_Humidity_Step1.Text);
                    A = A * 100;

                    // Same scaling as above: the step times 100, rounded to an integer and shifted
                    // into bits 8 to 15.
                    R_Value = R_Value | (System.Convert.ToInt64(A) << 8);
                    ((CommunicationVariable)mStatus).SetInt64Value((ValueSelection)1, R_Value, Q, (ValueTransformation)2);
                    mDriver.WriteItem(mStatusItem);

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (0 -> 2,55)";
                    String caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    Tb_Humidity_Step1.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                String messageBoxText = "Only number (0 -> 2,55)";
                String caption = "Only number (0 -> 2,55)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_Step1.Text = lastvalue;
            }
		}
		
		/// <summary>
		/// Writes bit 0x100 of latchenable first as 0 and then as 1, so the bit is cleared before
		/// it is set again. Swapping the two calls would make 0 the final value written.
		/// </summary>
		private void Bt_Digital_LatchDI1Clear_Click(object sender, System.EventArgs e)
		{
            SetMaskValue(0x00000100, 0, latchenable);
			SetMaskValue(0x00000100, 0x00000100, latchenable);
		}
		
		/// <summary>
		/// Same two-step write, 0 then 1, on bit 0x200 of latchenable.
		/// </summary>
		private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
		{
            SetMaskValue(0x00000200, 0, latchenable);
			SetMaskValue(0x00000200, 0x00000200, latchenable);
		}
		
		/// <summary>
		/// Same two-step write, 0 then 1, on bit 0x400 of latchenable.
		/// </summary>
		private void Bt_Digital_PUSHClear_Click(object sender, System.EventArgs e)
		{
            SetMaskValue(0x00000400, 0, latchenable);
			SetMaskValue(0x00000400, 0x00000400, latchenable);
		}
		
		/// <summary>
		/// Maps the selection onto two cached words: bit 0x100 of longvalue1 enables latching and
		/// bit 0x1 of longvalue2 holds the state. Disabled clears only the enable bit and leaves
		/// the state bit as it was. Log(1) sets both bits; Log(0) sets the enable bit and clears
		/// the state bit.
		/// </summary>
		private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Text that matches none of the three labels changes no bit, but both words are
				// still written below.
				if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
				{
                    // Each update clears the bit and then ORs in its new value; ORing zero keeps
                    // that clear-then-set form even where the bit ends at 0.
                    longvalue1 = longvalue1 & (~0x00000100L);
					longvalue1 = longvalue1 | 0x00000000;
				}
				
				if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
				{
                    longvalue1 = longvalue1 & (~0x00000100L);
					longvalue1 = longvalue1 | 0x00000100;
                    // Example: longvalue2 = 0x0004 becomes 0x0005; the other bits are untouched.
                    longvalue2 = longvalue2 & (~0x00000001L);
					longvalue2 = longvalue2 | 0x00000001;
				}
				
				if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
				{
                    longvalue1 = longvalue1 & (~0x00000100L);
					longvalue1 = longvalue1 | 0x00000100;
					longvalue2 = longvalue2 & (~0x00000001L);
					longvalue2 = longvalue2 | 0x00000000;
				}
				
				// Both cached words are written whole, so any bits that other handlers put in
				// longvalue1 and longvalue2 are written along with these.
				SetValue(longvalue1, latchenable);
				SetValue(longvalue2, latchstate);
			}
		}
		
		/// <summary>
		/// Same mapping as the DI1 handler on different bits: 0x400 in longvalue1 enables latching
		/// and 0x4 in longvalue2 holds the state.
		/// </summary>
		private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
				{
                    longvalue1 = longvalue1 & (~0x00000400L);
					longvalue1 = longvalue1 | 0x00000000;
				}
				
				if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
				{
                    longvalue1 = longvalue1 & (~0x00000400L);
					longvalue1 = longvalue1 | 0x00000400;
					// Example: longvalue2 = 0x0001 becomes 0x0005, leaving the DI1 state bit in
					// place.
					longvalue2 = longvalue2 & (~0x00000004L);
					longvalue2 = longvalue2 | 0x00000004;
				}
				
				if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
				{
                    longvalue1 = longvalue1 & (~0x00000400L);
					longvalue1 = longvalue1 | 0x00000400;
					longvalue2 = longvalue2 & (~0x00000004L);
					longvalue2 = longvalue2 | 0x00000000;
				}
				
				SetValue(longvalue1, latchenable);
				SetValue(longvalue2, latchstate);
			}
		}
		
		/// <summary>
		/// Rebuilds three cached words from the wait-time, offline-action and start-action boxes,
		/// not only from the control that changed, and then writes them. The five relay handlers in
		/// this file run this same code, so each gives the same result for the same control state.
		/// </summary>
		private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// The monitor is held across the build and the three writes. Exceptions are caught
				// inside, so the Exit after the catch is still reached when the conversion or a
				// write fails.
				System.Threading.Monitor.Enter(this);
				
				try
				{
                    // Bits 8 to 15 of longvalue3 hold the wait time, from 0 to 255. Example: 30
                    // gives 30 << 8 = 7680 (0x1E00).
                    longvalue3 = longvalue3 & (~0x0000FF00L);
					// Convert.ToInt64 accepts only integer text. Decimal or empty text throws
					// FormatException and leads to the Only numbers message before any write,
					// though the wait-time byte of longvalue3 has already been cleared.
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					
					// Offline action: None clears enable bit 0x100 of longvalue2 and leaves bit 0
					// of longvalue3 as it was. Relay On and Relay Off set the enable bit and put 1
					// or 0 into bit 0 of longvalue3.
					if (Cb_Digital_DO1_OfflineAction.Text == "None")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000000;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000001;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000000;
					}
					

                    // Start action in longvalue4: bit 0 enables it and bit 8 is the relay level.
                    // None clears bit 0 and keeps bit 8; Relay On sets both; Relay Off sets bit 0
                    // and clears bit 8. Example: starting from 0, Relay On gives 0x0101 = 257 and
                    // Relay Off gives 0x0001.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000000;
                    }
 
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000100;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000000;
                    }               
                    

                    // relaystate and relaystart are written whole; the offline enable bit of
                    // longvalue2 goes to latchstate alone.
                    SetValue(longvalue3, relaystate);
		            SetValue(longvalue4, relaystart);
                    // Example: longvalue2 = 0x0105 passes 0x0100 as the value, so the latch-state
                    // bits 0x1 and 0x4 that the latch handlers keep are not sent from here.
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (System.Exception)
                {
                    // Shown for a failed conversion or write; changes already made to the cached
                    // words stay in place.
                    String messageBoxText = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                }
				
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Same rebuild and the same three writes as the DO1 offline handler, from the same
		/// controls.
		/// </summary>
		private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				System.Threading.Monitor.Enter(this);
				
				try
				{
                    longvalue3 = longvalue3 & (~0x0000FF00L);
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					
					if (Cb_Digital_DO1_OfflineAction.Text == "None")
					{           
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000000;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000001;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000000;
					}
				
				    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000000;
                    }
 
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000100;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000000;
                    }               

                    SetValue(longvalue3, relaystate);
		            SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (System.Exception)
                {
                    String messageBoxText = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                }
				
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Runs the same rebuild as the DO1 handlers, reading the same DO1 boxes and wait time, and
		/// writes relaystate, relaystart and bit 0x100 of latchstate.
		/// </summary>
		private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				System.Threading.Monitor.Enter(this);
				
				try
				{    
                    longvalue3 = longvalue3 & (~0x0000FF00L);
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					
					if (Cb_Digital_DO1_OfflineAction.Text == "None")
					{           
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000000;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000001;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000000;
					}
				
				    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000000;
                    }
 
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000100;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000000;
                    }               

                    SetValue(longvalue3, relaystate);
		            SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (System.Exception)
                {
                    String messageBoxText = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                }
				
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Same rebuild and writes as the other relay handlers, from the DO1 boxes and the wait
		/// time.
		/// </summary>
		private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				System.Threading.Monitor.Enter(this);
				
				try
				{
                    longvalue3 = longvalue3 & (~0x0000FF00L);
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					
					if (Cb_Digital_DO1_OfflineAction.Text == "None")
					{           
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000000;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000001;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000000;
					}
				
				    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000000;
                    }
 
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000100;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000000;
                    }               

                    SetValue(longvalue3, relaystate);
		            SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (System.Exception)
                {
                    String messageBoxText = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                }
				
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Changing the wait time rewrites the whole relay configuration, because the wait-time
		/// byte shares longvalue3 with the offline relay bit and is written together with the other
		/// two values.
		/// </summary>
		private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				System.Threading.Monitor.Enter(this);
				
				try
				{
                    longvalue3 = longvalue3 & (~0x0000FF00L);
					// Example: wait time 5 puts 0x0500 in bits 8 to 15; bit 0, the offline relay
					// level, is kept unless an offline action below sets it.
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					
					if (Cb_Digital_DO1_OfflineAction.Text == "None")
					{           
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000000;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000001;
					}
					
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
					{
                        longvalue2 = longvalue2 & (~0x00000100L);
						longvalue2 = longvalue2 | 0x00000100;
                        longvalue3 = longvalue3 & (~0x00000001L);
						longvalue3 = longvalue3 | 0x00000000;
					}
				
				    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000000;
                    }
 
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000100;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & (~0x00000001L);
                        longvalue4 = longvalue4 | 0x00000001;
                        longvalue4 = longvalue4 & (~0x00000100L);
				        longvalue4 = longvalue4 | 0x00000000;
                    }               

                    SetValue(longvalue3, relaystate);
		            SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (System.Exception)
                {
                    String messageBoxText = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                }
				
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Each show-mode checkbox owns one bit of showmode and changes only that bit. Temperature
		/// is bit 0 (0x1), and the handlers below take bits 1 through 15 in order, ending with
		/// SetTemp at 0x8000.
		/// </summary>
		private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Temperature.Checked == true)
				{
					// Mask and value are the same bit when checked and 0 when cleared, so the bit
					// follows the checkbox and the other fifteen bits are untouched.
					SetMaskValue(0x00000001, 0x00000001, showmode);
				}
				else
				{
					SetMaskValue(0x00000001, 0x00000000, showmode);
				}
			}
		}
		
		/// <summary>
		/// Bit 1 (0x2), changed alone as above.
		/// </summary>
		private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Humidity.Checked == true)
				{
					SetMaskValue(0x00000002, 0x00000002, showmode);
				}
				else
				{
					SetMaskValue(0x00000002, 0x00000000, showmode);
				}
			}
		}
		
		/// <summary>
		/// Bit 2 (0x4).
		/// </summary>
		private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Settings_ShowMode_Time.Checked == true)
				{
					SetMaskValue(0x00000004, 0x00000004, showmode);
				}
				else
				{
					SetMaskValue(0x00000004, 0x00000000, showmode);
				}
			}
		}

        /// <summary>
        /// Bit 3 (0x8).
        /// </summary>
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked == true)
                {
                    SetMaskValue(0x00000008, 0x00000008, showmode);
                }
                else
                {
                    SetMaskValue(0x00000008, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 4 (0x10).
        /// </summary>
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked == true)
                {
                    SetMaskValue(0x00000010, 0x00000010, showmode);
                }
                else
                {
                    SetMaskValue(0x00000010, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 5 (0x20).
        /// </summary>
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_OutsideTemp.Checked == true)
                {
                    SetMaskValue(0x00000020, 0x00000020, showmode);
                }
                else
                {
                    SetMaskValue(0x00000020, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 6 (0x40).
        /// </summary>
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked == true)
                {
                    SetMaskValue(0x00000040, 0x00000040, showmode);
                }
                else
                {
                    SetMaskValue(0x00000040, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 7 (0x80), the last bit of the low byte.
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_HeatingCurve.Checked == true)
                {
                    SetMaskValue(0x00000080, 0x00000080, showmode);
                }
                else
                {
                    SetMaskValue(0x00000080, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Remote0 to Remote4 take bits 8 to 12 (0x100 to 0x1000) in order; this one is bit 8.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote0.Checked == true)
                {
                    SetMaskValue(0x00000100, 0x00000100, showmode);
                }
                else
                {
                    SetMaskValue(0x00000100, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 9 (0x200).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote1.Checked == true)
                {
                    SetMaskValue(0x00000200, 0x00000200, showmode);
                }
                else
                {
                    SetMaskValue(0x00000200, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 10 (0x400).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote2.Checked == true)
                {
                    SetMaskValue(0x00000400, 0x00000400, showmode);
                }
                else
                {
                    SetMaskValue(0x00000400, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 11 (0x800).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote3.Checked == true)
                {
                    SetMaskValue(0x00000800, 0x00000800, showmode);
                }
                else
                {
                    SetMaskValue(0x00000800, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 12 (0x1000).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked == true)
                {
                    SetMaskValue(0x00001000, 0x00001000, showmode);
                }
                else
                {
                    SetMaskValue(0x00001000, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 13 (0x2000).
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked == true)
                {
                    SetMaskValue(0x00002000, 0x00002000, showmode);
                }
                else
                {
                    SetMaskValue(0x00002000, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 14 (0x4000).
        /// </summary>
        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_CO2.Checked == true)
                {
                    SetMaskValue(0x00004000, 0x00004000, showmode);
                }
                else
                {
                    SetMaskValue(0x00004000, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 15 (0x8000), the highest bit used in showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked == true)
                {
                    SetMaskValue(0x00008000, 0x00008000, showmode);
                }
                else
                {
                    SetMaskValue(0x00008000, 0x00000000, showmode);
                }
            }
        }

        /// <summary>
        /// The selected text is an integer placed in bits 8 to 11 of settings under mask 0x0F00;
        /// bits outside the mask are not changed. Example: 5 gives 5 &lt;&lt; 8 = 1280 (0x0500).
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
                // shortvalue is a field shared by both knob handlers. Text that is not an integer
                // makes Convert.ToInt64 throw FormatException, and Convert.ToUInt16 throws
                // OverflowException when the shifted value exceeds 65535.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
				SetMaskValue(0x00000F00, shortvalue , settings);
			}
		}
		
		/// <summary>
		/// Bits 12 to 15 of settings under mask 0xF000. Example: 3 gives 3 &lt;&lt; 12 = 12288
		/// (0x3000). A value of 16 or more gives at least 65536, which Convert.ToUInt16 rejects
		/// with OverflowException.
		/// </summary>
		private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
				SetMaskValue(0x0000F000, shortvalue, settings);
			}
		}
		
		/// <summary>
		/// The radio buttons share bits 8 to 15 of quckeditmodenumber as a mode code shifted left
		/// by 8: None 0, PresenceMode 1, DayNIghtMode 2, Fan 3, HeatCoolMode 4, ChangeShowMode 5.
		/// CheckedChanged also fires when a button is cleared, and these handlers do not test
		/// Checked. So both the old and the new button write their code, and the code that remains
		/// is the one written last.
		/// </summary>
		private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				SetMaskValue(0x0000FF00, 0x00000000, quckeditmodenumber);
			}
		}
		
		private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Code 1: 1 << 8 = 0x0100 = 256.
				SetMaskValue(0x0000FF00, 0x00000100, quckeditmodenumber);
			}
		}
		
		private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Code 2: 0x0200 = 512.
				SetMaskValue(0x0000FF00, 0x00000200, quckeditmodenumber);
			}
		}
		
		private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Code 3: 0x0300 = 768.
				SetMaskValue(0x0000FF00, 0x00000300, quckeditmodenumber);
			}
		}
		
		private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Code 4: 0x0400 = 1024.
				SetMaskValue(0x0000FF00, 0x00000400, quckeditmodenumber);
			}
		}
		
		private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Code 5: 0x0500 = 1280, the highest code these buttons write.
				SetMaskValue(0x0000FF00, 0x00000500, quckeditmodenumber);
			}
		}
    }
}
