/*
 * Handles editing of the form's temperature text boxes. Each box's Enter handler saves its text in
 * the lastvalue field. Its KeyDown handler (Return only) and its Leave handler parse the text,
 * check the range, scale it to hundredths and pass it with that box's target (maxtemp, corrtemp,
 * setoutsidetemp and so on) to SetValue; the step box goes to SetMaskValue instead. Text that
 * fails to parse or is out of range brings up a modal message and puts lastvalue back into the
 * box. Each accepted write holds a Monitor lock on the form and then refreshes lastvalue, so a
 * later rejection rolls back to the last accepted text.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0209 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Acts only when Return is pressed. It accepts values above -200 up to 199.99 and sends
        /// them in hundredths to the maxtemp target. Anything else, including text that does not
        /// parse, is answered with the range message, and the box is reset to lastvalue.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Typing digits also raises KeyDown, so this test keeps half-typed values from
                // being sent on every keystroke. Only Return commits the entry.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR is true only when exactly one test holds. 150 gives true ^ false and
                    // is accepted. 250 gives false ^ false and -250 gives true ^ true, and both
                    // are refused. The accepted interval is therefore above -200 and at most
                    // 199.99.
                    if(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)<=199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)<=-200)
                    {
                        // Locks on the form so the register write and the lastvalue update go
                        // together. The finally block releases the lock even if the write throws.
                        System.Threading.Monitor.Enter(this);
                        // Monitor is reentrant, so this Enter does not block if the UI thread
                        // already holds the form's lock from an outer call.
                        try {
                        // Convert.ToInt64 rounds to the nearest integer, with ties going to even,
                        // rather than truncating. So 21.5 gives 2150, and 0.29, whose product is
                        // 28.999999999999996, still gives 29 instead of 28.
                        System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        // lastvalue is assigned only after SetValue returns. If SetValue throws,
                        // the catch below restores the previously accepted text, not the text that
                        // failed.
                        SetValue(val, maxtemp);
                        // Stores the raw text the user typed, not the scaled integer, so a
                        // rollback shows the user's own formatting, for example trailing zeros.
                        lastvalue = (Tb_Temperature_SetTemp_Max.Text);
                        } finally { System.Threading.Monitor.Exit(this); }
                    }else{
                        // The range-rejection path and the parse-failure path show the same text
                        // as message and caption.
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        // Show is modal and returns only after OK is pressed. The returned result
                        // is never read.
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                        (Tb_Temperature_SetTemp_Max.Text )= lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Reached for unparseable text and for any exception from SetValue. Both cases get
                // the same range message and the same rollback to lastvalue.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
               (Tb_Temperature_SetTemp_Max.Text) =lastvalue;
            }
           
        }

        /// <summary>
        /// Runs whenever focus moves away from the box, by Tab or by a click. It applies the same
        /// check and write as the KeyDown handler without waiting for Return. After an entry
        /// confirmed with Return, leaving the box sends that same value a second time.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same XOR range test as on Return: for example, -199.5 gives false ^ false... is
                // accepted as true ^ false, while 200 is refused as false ^ false.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)
                {
                    // Holds the form lock while the value is sent and lastvalue is refreshed, so
                    // code that locks on the same form sees the two steps together.
                    System.Threading.Monitor.Enter(this);
                    // A value of 60 becomes 6000 and -20 becomes -2000.
                    System.Int64 val = System.Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) *100);
                    // Sends to the same maxtemp target as the Return path.
                    SetValue(val, maxtemp);
                    // Refreshing lastvalue here means a later bad entry in this box rolls back to
                    // this accepted text, not to the text saved on Enter.
                    lastvalue = (Tb_Temperature_SetTemp_Max.Text);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    // A modal dialog opened during Leave holds up the focus change until OK is
                    // pressed. The box text is replaced only after the dialog closes.
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                    (Tb_Temperature_SetTemp_Max.Text) = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // The catch is reached when the text does not parse or when the write throws, and
                // it uses the same rollback as the range branch.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetTemp_Max.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the text the box holds when it gets focus, so a rejected entry can be put back.
        /// lastvalue is one field used by every box in this form, so it holds only the value of the
        /// box most recently entered or written.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue =(Tb_Temperature_Corr.Text);
        }

        /// <summary>
        /// Return commits the correction value to the corrtemp target. It uses the same range test
        /// and hundredths scaling as the set-point boxes.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Values between -200 and -199.99 also pass, because the lower test is strict.
                    // -199.995, for instance, gives false ^ false... is accepted as true ^ false.
                    if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // A correction of -1.25 becomes -125, and 10.75 becomes 1075.
                        System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        // The corrtemp identifier selects where the correction is written. The
                        // call is otherwise the same as for the set points.
                        SetValue(val, corrtemp);
                        // lastvalue now holds the accepted correction text, ready for rollback if
                        // the next edit fails.
                        lastvalue =(Tb_Temperature_Corr.Text);
                        System.Threading.Monitor.Exit(this);

                    }else{
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        // After OK the box shows lastvalue again. Nothing is sent to corrtemp on
                        // this path.
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                        (Tb_Temperature_Corr.Text) =lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Covers parse failures and exceptions from SetValue alike, using the same message
                // as the range branch.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_Corr.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// On leaving the correction box, the current text is checked and sent without a Return
        /// press. After a rejection the restored lastvalue text is written again on the next Leave,
        /// because this handler rechecks whatever the box holds.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // For example, 3.5 is accepted as true ^ false, and -200 is refused as true ^
                // true.
                if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // Rounding to the nearest integer keeps values such as 0.29 at 29 hundredths
                    // instead of losing one to floating-point error.
                    System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                    // Same target as the Return path, so the correction reaches corrtemp whichever
                    // way the edit ends.
                    SetValue(val, corrtemp);
                    lastvalue = (Tb_Temperature_Corr.Text);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                    (Tb_Temperature_Corr.Text) = lastvalue;
                }
            }
            catch (System.Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_Corr.Text) = lastvalue;
            }
           
        }

        /// <summary>
        /// Saves the step text on focus so a rejected step entry can be rolled back.
        /// </summary>
        private void Tb_Temperature_Step_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = (Tb_Temperature_Step.Text);
        }

        /// <summary>
        /// Follows the same pattern as the temperature boxes, but with a narrower range, a 16-bit
        /// value and SetMaskValue with mask 0x00ff and target step1 in place of SetValue.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return commits. Other keys leave the text untouched for further typing.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The range check keeps the step from 0 to 2.55, one byte of hundredths.
                    if (Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01)
                    {
                        // The lock covers both the masked write and the lastvalue update.
                        System.Threading.Monitor.Enter(this);
                        // unchecked lets the narrowing cast drop high bits instead of throwing
                        // OverflowException, even if the project turns on overflow checking.
                        unchecked
                        {
                            // Truncates the scaled Int64 to 16 bits. For example, 2.5 gives 250
                            // (0x00FA).
                            System.UInt16 val = (System.UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                            // The 0x00ff mask matches the one-byte range allowed above. 1.15,
                            // whose product is 114.99999999999999, rounds to 115 before the cast.
                            SetMaskValue(0x00ff, val, step1);
                        }
                        // Keeps the accepted step text for later rollback.
                        lastvalue = (Tb_Temperature_Step.Text);
                        System.Threading.Monitor.Exit(this);
                    }else{
                        // The step box uses its own message with the 0 to 2,55 range, not the
                        // temperature range.
                        const string message = "Only number (0 -> 2,55)";
                        const string caption = "Only number (0 -> 2,55)";
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                        (Tb_Temperature_Step.Text) = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // A step that does not parse, or a write that throws, gets the same step-range
                // message and rollback.
                const string message = "Only number (0 -> 2,55)";
                const string caption = "Only number (0 -> 2,55)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_Step.Text) = lastvalue;
            }
           
        }

        /// <summary>
        /// On leaving the step box, the same range test and masked write run without waiting for
        /// Return.
        /// </summary>
        private void Tb_Temperature_Step_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // 2.56 gives false ^ false and is refused, 0 gives true ^ false and is accepted,
                // and -0.01 gives true ^ true and is refused. Only values above -0.01 and up to
                // 2.55 get through.
                if (Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01)
                {
                    System.Threading.Monitor.Enter(this);
                    unchecked
                    {
                        // 0.5 becomes 50 (0x0032) and 2.55 becomes 255 (0x00FF), the largest value
                        // in the accepted range.
                        System.UInt16 val = (System.UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        // Same mask and step1 target as the Return path.
                        SetMaskValue(0x00ff, val, step1);
                    }
                    lastvalue = (Tb_Temperature_Step.Text);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // After OK the step text returns to lastvalue, and nothing is written.
                    const string message = "Only number (0 -> 2,55)";
                    const string caption = "Only number (0 -> 2,55)";
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                    (Tb_Temperature_Step.Text) = lastvalue;
                }
            }
            catch (System.Exception)
            {
                const string message = "Only number (0 -> 2,55)";
                const string caption = "Only number (0 -> 2,55)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_Step.Text) = lastvalue;
            }
           
        }

        /// <summary>
        /// Saves the outside set-point text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = (Tb_Temperature_SetOutsideTemp.Text);
        }
       
        /// <summary>
        /// Return writes the outside-temperature set point to setoutsidetemp, with the common range
        /// test and hundredths scaling.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // 35.25 passes as true ^ false. 199.995 fails as false ^ false.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // 35.25 becomes 3525 hundredths.
                        System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        // The setoutsidetemp identifier routes the value. The scaling is the same
                        // as for every temperature box.
                        SetValue(val, setoutsidetemp);
                        // Convert.ToString on a string returns the same string, so this stores the
                        // same text as the plain assignments in the other handlers.
                        lastvalue = Convert.ToString(Tb_Temperature_SetOutsideTemp.Text);
                        System.Threading.Monitor.Exit(this);
                    }else{
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                        (Tb_Temperature_SetOutsideTemp.Text) = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Parse errors and write errors share the range message, and both restore
                // lastvalue.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetOutsideTemp.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// Leaving the outside set-point box writes its current text if it is in range. Otherwise
        /// the box is rolled back after the message.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // 5 becomes 500.
                    System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) *100);
                    SetValue(val, setoutsidetemp);
                    // Refreshing lastvalue keeps a later rollback at this accepted value.
                    lastvalue = Convert.ToString(Tb_Temperature_SetOutsideTemp.Text);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                    (Tb_Temperature_SetOutsideTemp.Text) = lastvalue;
                }
            }
            catch (System.Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetOutsideTemp.Text) = lastvalue;
            }
           
        }

        /// <summary>
        /// Saves the minimum outside-temperature text on focus so bad input can be undone.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }

        /// <summary>
        /// Return writes the lower outside-temperature limit to minoutsidetemp. It is checked only
        /// against the fixed range shown here.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // -15 passes as true ^ false. -200 fails as true ^ true.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // -15 becomes -1500.
                        System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        // The minoutsidetemp target is used by both this handler and the matching
                        // Leave handler.
                        SetValue(val, minoutsidetemp);
                        lastvalue = Convert.ToString(Tb_Temperature_SetOutsideTemp_Min.Text);
                        System.Threading.Monitor.Exit(this);
                    }else{
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                        (Tb_Temperature_SetOutsideTemp_Min.Text) =lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                // Restores the limit text after any parse or write failure.
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetOutsideTemp_Min.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// Leaving the minimum outside box writes the same value as Return would. After a Return
        /// commit, the value is sent once more here.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // Rounds like the other boxes, so the stored limit is a whole number of
                    // hundredths.
                    System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                    SetValue(val, minoutsidetemp);
                    lastvalue = Convert.ToString(Tb_Temperature_SetOutsideTemp_Min.Text);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                    (Tb_Temperature_SetOutsideTemp_Min.Text) =lastvalue;
                }
            }
            catch (System.Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetOutsideTemp_Min.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the maximum outside-temperature text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = (Tb_Temperature_SetOutsideTemp_Max.Text);
        }
       
        /// <summary>
        /// Return writes the upper outside limit to maxoutsidetemp, with the common range test.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // 20 becomes 2000.
                        System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        // Only maxoutsidetemp is written. No other box's value is read or changed.
                        SetValue(val, maxoutsidetemp);
                        lastvalue = (Tb_Temperature_SetOutsideTemp_Max.Text);
                        System.Threading.Monitor.Exit(this);

                    }else{
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                        (Tb_Temperature_SetOutsideTemp_Max.Text) = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetOutsideTemp_Max.Text) =lastvalue;
            }
           
        }

  
        /// <summary>
        /// Leaving the maximum outside box rechecks and writes its text, the same as pressing
        /// Return.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // 21.5 becomes 2150.
                    System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) *100);
                    SetValue(val, maxoutsidetemp);
                    lastvalue = (Tb_Temperature_SetOutsideTemp_Max.Text);
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                    (Tb_Temperature_SetOutsideTemp_Max.Text) = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Restores lastvalue when parsing or the write fails.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetOutsideTemp_Max.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the DHW set-point text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = (Tb_Temperature_SetDHWTemp.Text);
        }
       
        /// <summary>
        /// Return writes the DHW set point to setdhwtemp, with the common range test and hundredths
        /// scaling.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // 55 passes as true ^ false. 250 fails as false ^ false.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // 55 becomes 5500.
                        System.Int64 val =Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        // The setdhwtemp identifier routes the value to the DHW set point.
                        SetValue(val, setdhwtemp);
                        lastvalue = (Tb_Temperature_SetDHWTemp.Text);
                        System.Threading.Monitor.Exit(this);

                    }else{
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                        (Tb_Temperature_SetDHWTemp.Text) = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // A parse or write failure restores the last accepted DHW text.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetDHWTemp.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// Leaving the DHW box writes its current text if it is in range. Otherwise the box is
        /// rolled back.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // 0.29 still becomes 29, because of rounding rather than truncation.
                    System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) *100);
                    SetValue(val, setdhwtemp);
                    lastvalue = (Tb_Temperature_SetDHWTemp.Text);
                    System.Threading.Monitor.Exit(this);
                
                }else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                    (Tb_Temperature_SetDHWTemp.Text) = lastvalue;
                }
            }
            catch (System.Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetDHWTemp.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the DHW minimum text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = (Tb_Temperature_SetDHWTemp_Min.Text);
        }
       
        /// <summary>
        /// Return writes the DHW lower limit to mindhwtemp, with the common range test.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // 40 becomes 4000.
                        System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) *100);
                        // The mindhwtemp target is shared with the Leave handler below.
                        SetValue(val, mindhwtemp);
                        lastvalue = (Tb_Temperature_SetDHWTemp_Min.Text);
                        System.Threading.Monitor.Exit(this);
                    }else{
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                        (Tb_Temperature_SetDHWTemp_Min.Text )= lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // On failure the box shows the last accepted DHW minimum again.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetDHWTemp_Min.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// Leaving the DHW minimum box repeats the check and write of the Return path.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) *100);
                    // Same target as the Return path, so the limit is written either way.
                    SetValue(val, mindhwtemp);
                    lastvalue =(Tb_Temperature_SetDHWTemp_Min.Text);
                    System.Threading.Monitor.Exit(this);
                
                }else{
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                    (Tb_Temperature_SetDHWTemp_Min.Text) =lastvalue;
                }
            }
            catch (System.Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetDHWTemp_Min.Text) = lastvalue;
            }
           
        }

        /// <summary>
        /// Saves the DHW maximum text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = (Tb_Temperature_SetDHWTemp_Max.Text);
        }
       
        /// <summary>
        /// Return writes the DHW upper limit to maxdhwtemp, with the common range test.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // 65 becomes 6500.
                        System.Int64 val =Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        // Only maxdhwtemp is written here.
                        SetValue(val, maxdhwtemp);
                        lastvalue = (Tb_Temperature_SetDHWTemp_Max.Text);
                        System.Threading.Monitor.Exit(this);

                    }else{
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                        (Tb_Temperature_SetDHWTemp_Max.Text) = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Reverts the DHW maximum text after a parse or write failure.
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetDHWTemp_Max.Text) = lastvalue;
            }
            
        }

        /// <summary>
        /// Leaving the DHW maximum box checks and writes its text without a Return press.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    System.Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                    // Same maxdhwtemp target as on Return.
                    SetValue(val, maxdhwtemp);
                    lastvalue =(Tb_Temperature_SetDHWTemp_Max.Text);
                    System.Threading.Monitor.Exit(this);

                }else{
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                    (Tb_Temperature_SetDHWTemp_Max.Text) = lastvalue;
                }
            }
            catch (System.Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                (Tb_Temperature_SetDHWTemp_Max.Text) = lastvalue;
            }
           
        }

        /// <summary>
        /// Saves the heating-curve text in lastvalue when the box gets focus, as the other Enter
        /// handlers do, so it can be put back later.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(System.Object sender, System.EventArgs e)
        {
             lastvalue = (Tb_Temperature_SetHeatingCurve.Text);
        }
    }
}
