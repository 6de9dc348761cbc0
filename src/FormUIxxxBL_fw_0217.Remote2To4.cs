using System;
using System.Threading;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0217 : System.Windows.Forms.Form
    {

        /// <summary>
        /// On Enter, sends the Rem2 place pair: the low byte comes from this box and the high byte
        /// from Tb_Rem2_SetPlace, so both boxes must hold numbers when it is sent. The lastvalue
        /// restored on failure is whatever any handler last stored in that shared field.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any exception in this block, whether from parsing either box or from SetValue, goes
            // to the catch below.
            try
            {
                // Keys other than Enter fall through with no action and no message.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Both bounds are tested. A value of 2.4 passes and becomes 2 when
                    // converted below, and text that is not a number throws and lands in the catch
                    // block.
                    if (System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
                    {
                        // Locking the form object serializes this write with other code that locks
                        // the same instance. The try/finally below releases the lock even if
                        // parsing or SetValue throws, and it is released before the outer catch
                        // shows its dialog.
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        try
                        {
                        short a;
                        short b;
                        long c;
                        // Convert.ToInt64 rounds a double to the nearest whole number, ties to
                        // even, so 1.5 becomes 2 and 0.5 becomes 0.
                        a = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        // The other box is read but not range-checked here. Non-numeric text in it
                        // throws and lands in the catch block, which resets this box rather than
                        // the other one.
                        b = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        // Packs the two place counts into one word, SetPlace in the high byte and
                        // ShowPlace in the low byte: SetPlace 1 and ShowPlace 2 give 256 + 2 = 258
                        // (0x0102).
                        c = (System.Convert.ToInt16(b << 8) + System.Convert.ToInt16(a));
                        this.SetValue(c, this.decplaces5);
                        // Recording the accepted text means a later rejected entry falls back to
                        // this value.
                        this.lastvalue = Tb_Rem2_ShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                        }
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        // Restores the text saved in lastvalue so the box does not keep the
                        // out-of-range number.
                        Tb_Rem2_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Shows the same message as a range failure, so a parse error and an out-of-range
                // value look alike to the user.
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and packed write as the KeyDown handler whenever focus leaves the
        /// box, so a value confirmed with Enter is sent again on leaving.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                    try
                    {
                    short a;
                    short b;
                    long c;
                    a = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    b = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    c = (System.Convert.ToInt16(b << 8) + System.Convert.ToInt16(a));
                    // decplaces5 receives the packed Rem2 pair; the Rem3 place handlers use
                    // decplaces6 instead.
                    this.SetValue(c, this.decplaces5);
                    this.lastvalue = Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                }
                else
                {
                    System.Windows.Forms.DialogResult result;
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem2_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem2_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected entry in this box can be reverted. lastvalue is
        /// one field shared by all boxes, so it holds the text of the box entered most recently.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// On Enter, range-checks this box and sends the same packed pair as the ShowPlace
        /// handlers, with this box's value in the high byte.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Bounds are 0 to 2 inclusive; 1.7 passes and is rounded to 2 below.
                    if (System.Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        try
                        {
                        short a;
                        short b;
                        long c;
                        // ShowPlace is re-read here without a range check, so the pair sent
                        // combines this box with whatever that box currently holds.
                        a = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        b = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        // Example: SetPlace 2 and ShowPlace 0 give 2 << 8 = 512 (0x0200).
                        c = (System.Convert.ToInt16(b << 8) + System.Convert.ToInt16(a));
                        this.SetValue(c, this.decplaces5);
                        // Keeps lastvalue in step with the text that was just sent.
                        this.lastvalue = Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                        }
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        // Only the SetPlace box is reverted; the ShowPlace box keeps its text.
                        Tb_Rem2_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Mirrors the KeyDown handler without the key test, firing whenever focus leaves the box.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                    try
                    {
                    short a;
                    short b;
                    long c;
                    a = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    b = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    c = (System.Convert.ToInt16(b << 8) + System.Convert.ToInt16(a));
                    // The packed word goes to decplaces5, as in the other Rem2 handlers.
                    this.SetValue(c, this.decplaces5);
                    this.lastvalue = Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                }
                else
                {
                    System.Windows.Forms.DialogResult result;
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem2_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem2_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text the box had on entry, for restoring after a rejected value.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// On Enter, converts the typed value to hundredths and sends it to remote3.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The XOR accepts a number only when it is at most 199.99 but not at or below
                    // -200, giving the range above -200 up to 199.99. For example, 50 passes (true
                    // ^ false), -200 fails (true ^ true) and 250 fails (false ^ false).
                    if (System.Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        Int64 a;
                        // Scales to hundredths, so 12.34 becomes 1234 and -199.99 becomes -19999.
                        // ToInt64 rounds away any digits past the second decimal.
                        a = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                        // remote3 takes the signed hundredths value as an Int64.
                        this.SetValue(a, this.remote3);
                        this.lastvalue = Tb_Rem3_Value.Text;
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Rem3_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Non-numeric text ends up here with the same message as an out-of-range number.
                System.Windows.Forms.DialogResult result;
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem3_Value.Text = this.lastvalue;
            }
        }


        /// <summary>
        /// Applies the same range test and hundredths conversion as the KeyDown handler when focus
        /// leaves the box.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Exactly -200 fails because both comparisons are true. -199.999 passes, and
                // scaling gives about -19999.9, which ToInt64 rounds to -20000.
                if (System.Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                    Int64 a;
                    // Uses the same scaling as the KeyDown path, so both paths send identical
                    // numbers for the same text.
                    a = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                    this.SetValue(a, this.remote3);
                    // After a successful send, the next rejection in this box restores this
                    // accepted text.
                    this.lastvalue = Tb_Rem3_Value.Text;
                    System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                }
                else
                {
                    System.Windows.Forms.DialogResult result;
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem3_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem3_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Records the current step text as the revert value for this box.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Rem3_Step.Text;
        }


        /// <summary>
        /// On Enter, converts the step to hundredths, moves it into the high byte of a 16-bit word
        /// and sends it to step3 together with a mask.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The XOR gives the range above 0 up to 2.55: 0 fails because both comparisons
                    // are true, and 2.56 fails because both are false.
                    if (System.Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^ System.Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        ushort g;
                        // 2.55 becomes 255, shifted left by 8 to 65280 (0xFF00); 1.00 gives 100 <<
                        // 8 = 25600 (0x6400). The 2.55 upper bound keeps the hundredths within one
                        // byte before the shift.
                        g = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);//krok 2-3 cifry
                        // The shifted step is also stored in the form's shortvalue field before it
                        // is sent.
                        shortvalue = g;
                        // The mask 0xff00 covers the same high byte that the shifted value
                        // occupies.
                        this.SetMaskValue(0xff00, shortvalue, this.step3);
                        this.lastvalue = Tb_Rem3_Step.Text;
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Rem3_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem3_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same step conversion as the KeyDown handler, but it passes the local g directly instead
        /// of going through shortvalue.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {

                // Example: 1.234 passes, becomes 123 after rounding, and is shifted to 31488
                // (0x7B00).
                if (System.Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^ System.Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                    ushort g;
                    g = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);//krok 2-3 cifry
                    // step3 receives the high-byte step with the 0xff00 mask, as in the KeyDown
                    // path.
                    this.SetMaskValue(0xff00, g, this.step3);
                    this.lastvalue = Tb_Rem3_Step.Text;
                    System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                }
                else
                {
                    System.Windows.Forms.DialogResult result;
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem3_Step.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem3_Step.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text into the shared lastvalue field on focus.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// On Enter, sends the typed value in hundredths to minremote3 under the form lock. A
        /// rejected or unparsable value only shows a message.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Same range as the value box: above -200 up to 199.99.
                    if (System.Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        Int64 a;
                        // Example: -5.5 becomes -550 before it is sent.
                        a = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Min.Text) * 100);
                        this.SetValue(a, this.minremote3);
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Repeats the Min check and write when focus leaves, so pressing Enter and then leaving
        /// sends the value twice.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (System.Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                    Int64 a;
                    a = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Min.Text) * 100);
                    this.SetValue(a, this.minremote3);
                    System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                }
                else
                {
                    System.Windows.Forms.DialogResult result;
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Stores the box text into lastvalue on focus, replacing whatever another box left there.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Rem3_Max.Text;
        }

        /// <summary>
        /// Same handling as the Min box, but the value is written to maxremote3.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // 199.99 passes and is sent as 19999; 200 fails because both comparisons are
                    // false.
                    if (System.Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        Int64 a;
                        a = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Max.Text) * 100);
                        this.SetValue(a, this.maxremote3);
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Leave counterpart of the Max KeyDown handler, with the same range and scaling.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (System.Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                    Int64 a;
                    // Example: 100 becomes 10000.
                    a = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Max.Text) * 100);
                    this.SetValue(a, this.maxremote3);
                    System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                }
                else
                {
                    System.Windows.Forms.DialogResult result;
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Saves the place count on focus so a rejected entry can be reverted.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// On Enter, sends the Rem3 place pair to decplaces6 and then sizes Tb_Rem3_Value to fit
        /// the chosen number of places.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Inclusive range 0 to 2, as for Rem2.
                    if (System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        try
                        {
                        short a;
                        short b;
                        long h;
                        a = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        // The SetPlace box must also parse, or the catch block resets this box.
                        b = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        // Example: SetPlace 0 and ShowPlace 1 give 0 + 1 = 1 (0x0001).
                        h = (System.Convert.ToInt16(b << 8) + System.Convert.ToInt16(a));
                        this.SetValue(h, this.decplaces6);
                        this.lastvalue = Tb_Rem3_ShowPlace.Text;
                        // These tests compare the raw text, not the parsed number. So "02" passes
                        // the range check and is sent, but it matches no branch and leaves
                        // MaxLength unchanged.
                        if (Tb_Rem3_ShowPlace.Text == "2")
                        {
                            // Seven characters fit a value such as -199.99, with a sign and two
                            // decimals.
                            Tb_Rem3_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem3_ShowPlace.Text == "1")
                        {
                            // With one decimal fewer, -199.9 fits in six characters.
                            Tb_Rem3_Value.MaxLength = 6;
                        }
                        else if (Tb_Rem3_ShowPlace.Text == "0")
                        {
                            // With no decimals the limit is five characters.
                            Tb_Rem3_Value.MaxLength = 5;
                        }
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                        }
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        // Puts back the saved place count. MaxLength keeps its previous setting,
                        // since that update runs only after a successful send.
                        Tb_Rem3_ShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem3_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart: the same packed write to decplaces6 and the same MaxLength update for
        /// Tb_Rem3_Value.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                    try
                    {
                    short a;
                    short b;
                    long h;
                    a = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    b = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    // Example: SetPlace 2 and ShowPlace 2 give 512 + 2 = 514 (0x0202).
                    h = (System.Convert.ToInt16(b << 8) + System.Convert.ToInt16(a));
                    this.SetValue(h, this.decplaces6);
                    this.lastvalue = Tb_Rem3_ShowPlace.Text;
                    // MaxLength is changed while the lock is still held. It only limits further
                    // typing and does not shorten text already in the box.
                    if (Tb_Rem3_ShowPlace.Text == "2")
                    {
                        Tb_Rem3_Value.MaxLength = 7;
                    }
                    else if (Tb_Rem3_ShowPlace.Text == "1")
                    {
                        Tb_Rem3_Value.MaxLength = 6;
                    }
                    else if (Tb_Rem3_ShowPlace.Text == "0")
                    {
                        Tb_Rem3_Value.MaxLength = 5;
                    }
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                }
                else
                {
                    System.Windows.Forms.DialogResult result;
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem3_ShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem3_ShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Records the SetPlace text for reverting.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// On Enter, sends the Rem3 pair with this box in the high byte. Unlike the ShowPlace
        /// handlers, it does not touch Tb_Rem3_Value.MaxLength.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if (System.Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        try
                        {
                        short a;
                        short b;
                        long h;
                        a = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        // A value such as 0.4 passes the range check and rounds to 0 here.
                        b = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        h = (System.Convert.ToInt16(b << 8) + System.Convert.ToInt16(a));
                        this.SetValue(h, this.decplaces6);
                        this.lastvalue = Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                        }
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Rem3_SetPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem3_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the SetPlace write to decplaces6.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                    try
                    {
                    short a;
                    short b;
                    long h;

                    // Both boxes are re-read at send time, so the pair reflects their current text
                    // rather than values cached earlier.
                    a = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    b = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    h = (System.Convert.ToInt16(b << 8) + System.Convert.ToInt16(a));
                    this.SetValue(h, this.decplaces6);
                    this.lastvalue = Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                }
                else
                {
                    System.Windows.Forms.DialogResult result;
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem3_SetPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem3_SetPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Keeps the text seen on entry for restoring after a rejected value.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Rem4_Value.Text;
        }

        /// <summary>
        /// On Enter, sends the value in hundredths to remote4, following the same rules as the Rem3
        /// value box.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Accepts values above -200 up to 199.99; -250 fails because both comparisons
                    // are true.
                    if (System.Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        Int64 a;
                        // Example: 7.25 becomes 725.
                        a = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                        this.SetValue(a, this.remote4);
                        this.lastvalue = Tb_Rem4_Value.Text;
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Rem4_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Sends the same remote4 value when focus leaves the box.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ System.Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                    Int64 a;
                    a = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                    this.SetValue(a, this.remote4);
                    this.lastvalue = Tb_Rem4_Value.Text;
                    System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                }
                else
                {
                    System.Windows.Forms.DialogResult result;
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem4_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text so a rejected entry can be put back.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// On Enter, sends the step in hundredths to step4 in the low byte of a word, whereas the
        /// Rem3 step handlers use the high byte.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Same test as the Rem3 step: above 0 up to 2.55.
                    if (System.Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ System.Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this); // začátek komunikace s DU 
                        ushort a;
                        // There is no shift here: 2.55 gives 255 (0x00FF) and 0.5 gives 50
                        // (0x0032), so the value stays inside the low byte.
                        a = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem4_Step.Text) * 100));//krok 1-3 cifry
                        // The 0x00ff mask covers the low byte this value occupies.
                        this.SetMaskValue(0x00ff, a, this.step4);
                        this.lastvalue = Tb_Rem4_Step.Text;
                        System.Threading.Monitor.Exit(this); // konec komunikace s DU  
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result;
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Rem4_Step.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult result;
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                // Non-numeric step text ends up here and is replaced by the saved value.
                Tb_Rem4_Step.Text = this.lastvalue;
            }
        }
    }
}
