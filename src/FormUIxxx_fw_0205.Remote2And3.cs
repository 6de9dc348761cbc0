#pragma warning disable 1591

using System;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when the field loses focus. After Enter has already committed the value, leaving
        /// the field writes the same value again.
        /// </summary>
        private void Tb_Rem2_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200.00)
                {
                    // The form instance itself is the lock. Any other code that locks on this form
                    // will wait here until Exit runs.
                    System.Threading.Monitor.Enter(this);                    
                    // The value is sent as a scaled integer in hundredths. For example, 12.34
                    // gives 1234 and -199.99 gives -19999. Convert.ToInt64 rounds to the nearest
                    // integer, so a product such as 1233.9999 still becomes 1234.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100);
                    // SetValue is called with the scaled value and this.minremote2 as its second
                    // argument. The other numeric handlers below use the same call and differ only
                    // in the field they pass: maxremote2, remote3, minremote3 or maxremote3.
                    SetValue(val, this.minremote2);
                    
                    // lastvalue is updated only after SetValue returns, so the restore value
                    // always matches the last value that was written.
                    lastvalue = this.Tb_Rem2_Min.Text;

                    // Releases the lock taken above. The SetValue call and the lastvalue update
                    // both happen while it is held.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range number is rejected here. The field is reset to the text
                    // saved in lastvalue.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    // In each rejection dialog in this file, the caption and the message are the
                    // same string, with one text for each kind of box.
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    // MessageBox.Show is modal. The handler waits here until the operator presses
                    // OK, and only then is the old text put back.
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    // Restoring the text writes nothing to the device. Only a later accepted entry
                    // calls SetValue again.
                    this.Tb_Rem2_Min.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Parse errors end up here, such as an empty field, letters, or a number too large
                // for a double. Any exception from SetValue also ends up here. In every case the
                // previous text is restored.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                // After this restore the box holds lastvalue. The next Return or Leave parses that
                // text like any other entry.
                this.Tb_Rem2_Min.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the text as it was when focus arrived, so a rejected entry can be put back. Every
        /// field on the form shares the single lastvalue field.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Only the Return key commits. Other keys fall through without parsing, so partial input
        /// is not validated while the operator is still typing.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Keys.Return is the same key code as Keys.Enter, so the main Enter key commits
                // the value. Every other key returns without parsing.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same window as the Leave handler: above -200.00 up to 199.99, written in
                    // hundredths.
                    if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.00)
                    {
                        // The lock is taken only after the range check succeeds, so a rejected
                        // entry does not touch the form's monitor.
                        System.Threading.Monitor.Enter(this);
                        // For example, an entry of 150 gives 15000, and 199.99, the top of the
                        // window, gives 19999.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                        // The upper limit goes to maxremote2. Nothing here compares it with the
                        // value written to minremote2, so the two limits are written independently
                        // of each other.
                        SetValue(val, this.maxremote2);

                        // Updating lastvalue here means that a later rejection in this same focus
                        // visit falls back to this committed text, not to the text seen on Enter.
                        lastvalue = this.Tb_Rem2_Max.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        // Puts back lastvalue. If a value was already committed during this focus
                        // visit, that committed text is what returns.
                        this.Tb_Rem2_Max.Text = lastvalue;
                    }
                }            	
            }
            catch (System.Exception)
            {
                 // Same dialog and restore as the out-of-range branch. This path runs when parsing
                 // or SetValue throws.
                 string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem2_Max.Text = lastvalue;  
            }

        }

        /// <summary>
        /// Leave path for the upper limit. It repeats the KeyDown logic so that tabbing or clicking
        /// away also commits the value.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, System.EventArgs e)
        {
            // Leave runs even after Return has committed. An unchanged value is then sent to
            // maxremote2 a second time.
            try
            {
                // The window is the same as on the Return path, so both ways of committing accept
                // and reject the same entries.
                if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(val, this.maxremote2);
                    
                    lastvalue = this.Tb_Rem2_Max.Text;

                    // The lock is released only after lastvalue has been updated, the same order
                    // as in the other numeric handlers.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem2_Max.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// lastvalue takes this box's text for restores. The partner SetPlace box is not restored
        /// by any ShowPlace handler.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Rem2_ShowPlace.Text;
        }
        /// <summary>
        /// Both place counts share one register. This field's value goes in the low byte and the
        /// SetPlace value goes in the high byte, so editing either field rewrites the whole word.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The range 0 to 2 is tested here, as the message text gives.
                    if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2)
                    {
                        // The finally below releases the monitor even when the partner parse or
                        // SetValue throws. The outer catch then shows its message with the lock
                        // already released.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Fractions are rounded to an integer before packing, so an entry of 1.6
                        // is stored as 2.
                        short place1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        // The partner field is read as currently displayed. If it cannot be
                        // parsed, the catch block restores this field, not the partner.
                        short place2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        // Packing example: SetPlace 2 and ShowPlace 1 give (2 << 8) + 1 = 0x0201 =
                        // 513.
                        long val = Convert.ToInt16(place2 << 8) + Convert.ToInt16(place1);
                        // decplaces5 receives the packed word. Only this box is range-checked, so
                        // the SetPlace box can hold a larger number. A partner of 128 makes place2
                        // << 8 equal 32768, and Convert.ToInt16 then throws OverflowException. The
                        // outer catch then shows the 0 to 2 message and restores this box.
                        SetValue(val, this.decplaces5);

                        // Set inside the lock and only after SetValue returns, so a failed write
                        // leaves the previous restore text in place.
                        lastvalue = this.Tb_Rem2_ShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The same 0 to 2 message is used for every place box, whether the value
                        // is out of range or cannot be parsed.
                        string messageBoxText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        // Only ShowPlace is reset. SetPlace keeps whatever it currently displays.
                        this.Tb_Rem2_ShowPlace.Text = lastvalue;
                    }
                }          	
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                // Reached when the ShowPlace or SetPlace text cannot be parsed, or when packing
                // overflows. Either way, only this box is restored.
                this.Tb_Rem2_ShowPlace.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Runs on every focus loss, whether or not Return was pressed. A ShowPlace value that was
        /// already committed is packed and written to decplaces5 again.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave variant of the ShowPlace commit. It writes the same packed word as the
                // Return path.
                if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short place1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    // SetPlace is read as displayed. An empty or non-numeric SetPlace box throws
                    // here and sends control to the outer catch.
                    short place2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    // For example, ShowPlace 0 and SetPlace 0 give the word 0. ShowPlace 2 and
                    // SetPlace 0 give 2.
                    long val = Convert.ToInt16(place2 << 8) + Convert.ToInt16(place1);
                    SetValue(val, this.decplaces5);
                    
                    // The restore text is updated only when the packed word was written without an
                    // exception.
                    lastvalue = this.Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Rem2_ShowPlace.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves SetPlace's text. A rejection in the SetPlace handlers puts this text back, and
        /// ShowPlace is left as it is.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// Mirror of the ShowPlace handler. This field now supplies the high byte and ShowPlace
        /// supplies the low byte.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The same 0 to 2 test as ShowPlace, now applied to SetPlace. The ShowPlace
                    // box supplies the other byte without its own range test here.
                    if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // ShowPlace is parsed first. If it holds non-numeric text, the exception
                        // comes from this line even though the edit was made to SetPlace, and
                        // SetPlace is the box that gets restored.
                        short place1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        short place2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        // Same packing: ShowPlace 0 and SetPlace 1 give 0x0100 = 256.
                        long val = Convert.ToInt16(place2 << 8) + Convert.ToInt16(place1);
                        SetValue(val, this.decplaces5);


                        // Recorded after the write so that a later rejection in this box falls
                        // back to the committed place count.
                        lastvalue = this.Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        // Only SetPlace is reset. ShowPlace keeps its displayed text.
                        this.Tb_Rem2_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem2_SetPlace.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Leave variant. Leaving after Return writes the same packed word to decplaces5 a second
        /// time.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave variant of the SetPlace commit. It uses the same 0-to-2 rule and the same
                // packed word.
                if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // ShowPlace's text is used as displayed. It is not required to have been
                    // committed through its own handlers.
                    short place1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    short place2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    long val = Convert.ToInt16(place2 << 8) + Convert.ToInt16(place1);
                    SetValue(val, this.decplaces5);
                    
                    // Updated inside the try, after SetValue returns, and before the finally
                    // releases the lock.
                    lastvalue = this.Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Rem2_SetPlace.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem2_SetPlace.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the set value's text so that an out-of-range or unparsable entry can be undone.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// Set value for remote input 3. It is accepted above -200.00 up to 199.99 and written in
        /// hundredths to remote3.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The accepted window is the same as for remote 2: -200.00 is rejected,
                    // -199.99 and 199.99 are accepted, and 200 is rejected.
                    if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Value.Text) <= -200.00)
                    {
                        System.Threading.Monitor.Enter(this);                        
                        // Example: 25.5 is written as 2550.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                        // remote3 receives the set value. Nothing here checks it against the
                        // limits written to minremote3 and maxremote3 below.
                        SetValue(val, this.remote3);
                        
                        lastvalue = this.Tb_Rem3_Value.Text;

                        // The lock covers both the write and the lastvalue update, the same as in
                        // the remote 2 numeric handlers.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        // Restores the text saved on Enter, or the last text committed during this
                        // focus visit.
                        this.Tb_Rem3_Value.Text = lastvalue;
                    }
                }
                
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_Value.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Leave variant of the remote 3 set value. It repeats the Return logic.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave repeats the Return check. A value already committed with Return is sent to
                // remote3 again when focus leaves.
                if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Value.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);                    
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                    // The scaled value is computed the same way as on the Return path, so both
                    // routes send identical numbers for the same text.
                    SetValue(val, this.remote3);
                    
                    lastvalue = this.Tb_Rem3_Value.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Rem3_Value.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_Value.Text = lastvalue;
            }            
        }


        /// <summary>
        /// Saves the step text. Both step handlers restore it on rejection.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Rem3_Step.Text;
        }

        /// <summary>
        /// The step size is accepted when greater than 0.00 and at most 2.55. The XOR rejects 0
        /// itself and anything above 2.55.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Tracing the XOR: 1.00 gives true ^ false, so it is accepted. 0 gives true ^
                    // true and -1 gives true ^ true, so both are rejected. 3 gives false ^ false,
                    // so it is rejected.
                    if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem3_Step.Text) <= 0.00)
                    {
                        System.Threading.Monitor.Enter(this);                        
                        // The step in hundredths fits one byte (1 to 255) and is shifted into the
                        // high byte. For example, 1.50 gives 150 << 8 = 0x9600 = 38400. This path
                        // stores the result in the shortvalue field, while the Leave path uses a
                        // local variable.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);
                        // The 0xFF00 mask selects the high byte of step3, matching the shift
                        // above.
                        SetMaskValue((long)0xFF00, shortvalue, this.step3);
                        
                        // lastvalue keeps the text as typed, not the rounded step. An entry of
                        // 1.234 therefore restores as 1.234, although 123 hundredths (123.4
                        // rounded) were sent.
                        lastvalue = this.Tb_Rem3_Step.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message says 0 to 2,55, but the check above rejects 0 itself. Only
                        // values above zero pass.
                        string messageBoxText = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Rem3_Step.Text = lastvalue;
                    }
                }
                
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                // Parse failures and exceptions from SetMaskValue both end here and restore the
                // saved step text.
                this.Tb_Rem3_Step.Text = lastvalue;
            }            
        }

        private void Tb_Rem3_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem3_Step.Text) <= 0.00)
                {
                    // A positive entry below 0.005 passes the check. For example, 0.004 scales to
                    // 0.4, rounds to 0 and is sent as 0x0000 in the high byte.
                    System.Threading.Monitor.Enter(this);                    
                    // Same encoding as the Return path: 2.55 gives 255 << 8 = 0xFF00.
                    ushort stepvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);
                    // SetMaskValue is called with the 0xFF00 mask, the shifted step and step3, the
                    // same as on the Return path.
                    SetMaskValue((long)0xFF00, stepvalue, this.step3);
                    
                    // Recorded before the lock is released, in the same order as the Return path.
                    lastvalue = this.Tb_Rem3_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Rem3_Step.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_Step.Text = lastvalue;
            }            
        }

        /// <summary>
        /// The Rem3 Min handlers below do not read back the text saved here. It stays in lastvalue
        /// until another box's Enter or commit replaces it.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// Lower limit for remote 3. This handler never sets or restores lastvalue, so a rejected
        /// entry stays in the field as typed.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same window as the other numeric boxes. A rejection here shows a dialog and
                    // leaves the text untouched.
                    if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Min.Text) <= -200.00)
                    {
                        System.Threading.Monitor.Enter(this);                        
                        // Scaled to hundredths: -50.25 gives -5025.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text) * 100);
                        // minremote3 gets the scaled lower limit. For example, -199.99 gives
                        // -19999.
                        SetValue(val, this.minremote3);

                        // Releases the lock right after the write. Unlike the remote 2 handlers,
                        // no lastvalue update happens inside it.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // After this dialog the rejected text stays in the box. Pressing Return
                        // again repeats the same rejection until the text is changed.
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    }
                }
            	
            }
            catch (System.Exception)
            {
                // Parse failures, such as an empty box, also leave the text as typed. Only the
                // dialog is shown.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
            }
        }

        /// <summary>
        /// Leave variant. Like the Return path, it leaves the typed text in place on error.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave variant of the lower limit. It writes minremote3 again on every focus loss
                // while the text is in range.
                if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Min.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);                    
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text) * 100);
                    SetValue(val, this.minremote3);
                    
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // As on the Return path, no restore follows this dialog, so the out-of-range
                    // text is still there when focus moves on.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
            }         
        }

        /// <summary>
        /// Saves the text, but the Rem3 Max handlers below do not read it back.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Rem3_Max.Text;
        }

        /// <summary>
        /// Upper limit for remote 3. It follows the same pattern as the lower limit, with no
        /// lastvalue update or restore.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same window as the lower limit. An upper limit below the lower limit is
                    // still accepted, because neither handler compares the two.
                    if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Max.Text) <= -200.00)
                    {
                        System.Threading.Monitor.Enter(this);
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text) * 100);
                        // maxremote3 gets the scaled upper limit. For example, 100 gives 10000.
                        SetValue(val, this.maxremote3);
                        
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        // No restore follows, so the rejected text stays in the box.
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    }
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
            }          
        }


        /// <summary>
        /// Leave variant for the remote 3 upper limit.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Runs on every focus loss and rewrites maxremote3 whenever the text is in range.
                if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Max.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text) * 100);
                    SetValue(val, this.maxremote3);
                    
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
            }            
        }

        /// <summary>
        /// Saves the text so that the ShowPlace handlers can restore it after a rejection.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// Same byte packing as remote 2, but into decplaces6. It also resizes the set-value field
        /// to match the number of decimal places.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        short place1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short place2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        long val = Convert.ToInt16(place2 << 8) + Convert.ToInt16(place1);
                        // decplaces6 is the remote 3 counterpart of decplaces5, with the same
                        // layout: ShowPlace in the low byte and SetPlace in the high byte.
                        SetValue(val, this.decplaces6);

                        lastvalue = this.Tb_Rem3_ShowPlace.Text;
                        // The comparison is on the raw text, so an entry such as "2.0" passes the
                        // numeric check but leaves MaxLength unchanged. Seven characters fit
                        // "-199,99".
                        if (Tb_Rem3_ShowPlace.Text == "2") Tb_Rem3_Value.MaxLength = 7;
                        else if (Tb_Rem3_ShowPlace.Text == "1") Tb_Rem3_Value.MaxLength = 6;
                        else if (Tb_Rem3_ShowPlace.Text == "0") Tb_Rem3_Value.MaxLength = 5;

                        }
                        finally
                        {
                        // Releases the monitor whether or not packing, SetValue or the MaxLength
                        // update threw.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        // Only ShowPlace is reset, and Tb_Rem3_Value.MaxLength keeps whatever it
                        // was last set to.
                        this.Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave variant. It packs the same way and applies the same MaxLength rule.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same 0 to 2 check as the Return path. A fractional entry such as 1.5 passes and
                // is rounded before packing.
                if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short place1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short place2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    long val = Convert.ToInt16(place2 << 8) + Convert.ToInt16(place1);
                    // Leaving after Return writes the same packed word to decplaces6 a second
                    // time.
                    SetValue(val, this.decplaces6);
                    
                    // lastvalue is updated before MaxLength is adjusted. Both happen only after
                    // SetValue succeeds.
                    lastvalue = this.Tb_Rem3_ShowPlace.Text;
                    // Same text-based MaxLength selection as the Return path.
                    if (Tb_Rem3_ShowPlace.Text == "2") Tb_Rem3_Value.MaxLength = 7;
                    else if (Tb_Rem3_ShowPlace.Text == "1") Tb_Rem3_Value.MaxLength = 6;
                    else if (Tb_Rem3_ShowPlace.Text == "0") Tb_Rem3_Value.MaxLength = 5;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    // The value box's MaxLength is left unchanged when the entry is rejected.
                    this.Tb_Rem3_ShowPlace.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_ShowPlace.Text = lastvalue;
            }            
        }

        /// <summary>
        /// Saves SetPlace's text. A rejection in the SetPlace handlers restores only this box.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// SetPlace for remote 3 fills the high byte of decplaces6. Unlike ShowPlace, it does not
        /// change MaxLength.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same 0 to 2 test as ShowPlace, applied to SetPlace.
                    if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // ShowPlace is read as displayed. If it does not parse, this box is
                        // restored and the lock is released by the finally.
                        short place1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short place2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        // Example: SetPlace 2 and ShowPlace 2 give 0x0202 = 514.
                        long val = Convert.ToInt16(place2 << 8) + Convert.ToInt16(place1);
                        SetValue(val, this.decplaces6);
                        
                        // Updated after SetValue returns. Tb_Rem3_Value.MaxLength is left
                        // unchanged on this path.
                        lastvalue = this.Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Rem3_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave variant of the remote 3 SetPlace commit.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave variant. Leaving after Return writes the same packed word to decplaces6
                // again.
                if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short place1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short place2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    long val = Convert.ToInt16(place2 << 8) + Convert.ToInt16(place1);
                    // Sends the packed word. For example, SetPlace 1 and ShowPlace 0 give 0x0100,
                    // which is 256.
                    SetValue(val, this.decplaces6);
                    
                    lastvalue = this.Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Rem3_SetPlace.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string messageBoxText = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                // Restores only SetPlace. ShowPlace and the value box's MaxLength stay as they
                // were.
                this.Tb_Rem3_SetPlace.Text = lastvalue;
            }            
        }

        /// <summary>
        /// Records the text on focus so a later rejection can restore it.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, System.EventArgs e)
        {
            // Replaces whatever text another box left in lastvalue, so lastvalue now holds
            // Tb_Rem4_Value's text.
            lastvalue = this.Tb_Rem4_Value.Text;
        }
    }
}
#pragma warning restore 1591
