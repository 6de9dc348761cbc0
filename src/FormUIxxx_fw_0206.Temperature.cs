/*
 * Validates temperature settings typed into the form's text boxes and passes each accepted value,
 * scaled to hundredths, to SetValue or SetMaskValue along with the form field for that setting.
 * Most boxes have three handlers: Enter saves the current text in the shared lastvalue field,
 * KeyDown commits when the Enter key is pressed, and Leave commits again when focus moves away. A
 * commit parses the text, checks its range, multiplies by 100 and rounds inside lock(this), and in
 * most handlers then records the text as lastvalue. Any failure shows a modal message box and puts
 * lastvalue back into the box. Because every box shares lastvalue, the restored text is whatever
 * the latest Enter handler or successful commit stored.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using ESG.Graphs.Implementation.Base;
using Caldelio;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0206 : Form
    {

        /// <summary>
        /// Commits Tb_Temperature_SetTemp_Min to this.mintemp when focus leaves the box. On success
        /// this handler does not update lastvalue, so a rejected entry is replaced by whatever text
        /// the most recent Enter handler or commit stored.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e)
        {
            
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text)) <= -200))
                {
                    lock (this)
                    {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                        // Scales to hundredths. Convert.ToInt64 rounds to the nearest integer with
                        // ties to even, so 21.5 becomes 2150 and 0.375 becomes 38. Accepted input
                        // therefore maps into -20000 to 19999.
                        Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        SetValue(f, this.mintemp);
                    }
                }
                else throw new System.Exception();
            }
            catch
            {
                // Reached by any exception in the try block: empty or unparseable text, a number
                // outside the range, or an exception raised by SetValue itself.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // MessageBox.Show blocks until the user presses OK, so the text is restored only
                // after the message is dismissed.
                result = MessageBox.Show(message, caption, buttons);
                // Only puts the saved text back into the box. Nothing calls SetValue for it here,
                // so the restored text is shown but not sent until a later commit.
                Tb_Temperature_SetTemp_Min.Text = lastvalue;



            }
            
        }

        /// <summary>
        /// Saves the text as it was when the box gained focus, so a rejected edit in the KeyDown or
        /// Leave handler below can put it back.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }

        /// <summary>
        /// Commits the maximum set temperature to this.maxtemp when the Enter key is pressed. The
        /// Leave handler commits the same value again once focus moves on.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Every other key falls through without parsing, so text that is only partly typed
                // is never checked or sent.
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)) <= -200))
                    {
                        lock (this)
                        {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                            Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                            SetValue(f, this.maxtemp);
                            // Recorded only after SetValue returns. If SetValue throws, the catch
                            // restores the older lastvalue instead.
                            lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        }
                    }
                    else throw new System.Exception();
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // If the restored text is valid, the Leave handler parses it and sends it through
                // SetValue when focus moves away.
                Tb_Temperature_SetTemp_Max.Text = lastvalue;

                
            }
     
        }

        /// <summary>
        /// Runs whenever focus leaves the box, including after Enter was already handled. A value
        /// committed by the Enter key therefore reaches SetValue a second time here.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // This is the same check as the KeyDown path. For example, 150 is accepted, while
                // -250 makes both comparisons true and is rejected.
                if (((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text)) <= -200))
                {
                    lock (this)
                    {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                        Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        SetValue(f, this.maxtemp);
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    }
                }
               
                else throw new System.Exception();
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Starts an edit of the correction value by saving its current text in lastvalue.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_Corr.Text;
        }

        /// <summary>
        /// Commits the correction value to this.corrtemp when the Enter key is pressed. It uses the
        /// same range and scaling as the set temperatures, so negative corrections are allowed.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    // Text that parses to NaN fails both comparisons and gives false ^ false.
                    // Positive and negative infinity also make both sides equal, so neither
                    // passes.
                    if (((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_Corr.Text)) <= -200))
                    {
                        lock (this)
                        {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                            // For example, -0.5 becomes -50 and 1.25 becomes 125.
                            Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                            SetValue(f, this.corrtemp);
                            lastvalue = Tb_Temperature_Corr.Text;
                        }
                    }
                    else throw new System.Exception();
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Corr.Text = lastvalue;


            }
        }

        /// <summary>
        /// Commits the correction again when focus leaves. After a successful Enter, a failure here
        /// restores the same text that was just sent.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_Corr.Text)) <= -200))
   
                {
                    lock (this)
                    {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                        // Parsing uses the current culture's number format, so whether a comma or
                        // a point is read as the decimal separator depends on the machine's
                        // settings.
                        Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        SetValue(f, this.corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;
                    }
                }
                
                else throw new System.Exception();
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the step text so a rejected value can be put back.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_Step.Text;
        }

        /// <summary>
        /// Commits the step setting to this.step1 when the Enter key is pressed. Unlike the
        /// temperatures, it uses SetMaskValue and the range 0 to 2.55.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    // The step takes 0 to 2.55, the hundredths that fit the low byte, so negative
                    // text fails this test.
                    if (((Convert.ToDouble(Tb_Temperature_Step.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_Step.Text)) <= 2.55))
                    {

                        lock (this)
                        {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                            // The scaled Int64 is cast to UInt16 without a checked context, so it
                            // keeps only the low 16 bits. For example, 1.5 becomes 150.
                            UInt16 f = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                            // Passes 255 as the first argument along with the scaled step. After
                            // the range check, f lies between 0 and 255, so it never needs more
                            // than eight bits.
                            SetMaskValue(255, f, this.step1);
                            lastvalue = Tb_Temperature_Step.Text;
                        }
                    }

                    else throw new System.Exception();
                }
            }
            catch
            {
                // The message differs from the temperature boxes because this box accepts only 0
                // to 2.55.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;


            }
        }

        /// <summary>
        /// Repeats the Enter commit when focus leaves, so the step is sent through SetMaskValue a
        /// second time.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses && rather than XOR, and both bounds are inclusive. So 0 and 2.55 pass,
                // -0.01 and 2.56 fail, and NaN fails the first comparison.
                if (((Convert.ToDouble(Tb_Temperature_Step.Text) >= 0) && (Convert.ToDouble(Tb_Temperature_Step.Text)) <= 2.55))
                {
                    lock (this)
                    {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                        // Rounding to nearest instead of truncating keeps a product that lands a
                        // hair below a whole number in binary doubles on that number. A tie goes
                        // to even: 0.125 gives 12.5, which becomes 12.
                        UInt16 f = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        SetMaskValue(255, f, this.step1);
                        lastvalue = Tb_Temperature_Step.Text;
                    }

                }
                else throw new System.Exception();
            }
            catch
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the outside temperature text before editing so the catch branches below can
        /// restore it.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e)
        {

            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        /// <summary>
        /// Commits the outside temperature to this.setoutsidetemp when the Enter key is pressed,
        /// with the check of above -200 up to 199.99 and scaling to hundredths.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text)) <= -200))
                    {
                        lock (this)
                        {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                            Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                            // Runs inside the lock, so other code that locks on this form waits
                            // until the value has been handed over and lastvalue updated.
                            SetValue(f, this.setoutsidetemp);
                            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        }
                    }
                    else throw new System.Exception();
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }

           
        }

        /// <summary>
        /// Second commit of the outside temperature when focus leaves. A valid value already sent
        /// on Enter is sent again.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text)) <= -200))
                {
                    lock (this)
                    {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                        Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        SetValue(f, this.setoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    }
                }
                
                else throw new System.Exception();
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }

            
        }

        /// <summary>
        /// Saves the text of the minimum outside temperature box when it gains focus.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }

        /// <summary>
        /// Commits the minimum outside temperature to this.minoutsidetemp when the Enter key is
        /// pressed. No check here compares it with the maximum outside temperature, so a minimum
        /// above the maximum is accepted.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text)) <= -200))
                    {
                        lock (this)
                        {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                            Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                            SetValue(f, this.minoutsidetemp);
                            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        }
                    }
                    else throw new System.Exception();
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }

            
        }

        /// <summary>
        /// Commits the minimum again when focus leaves. The text is parsed three times, twice for
        /// the comparisons and once for scaling, and each parse reads the current Text.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text)) <= -200))
                {
                    lock (this)
                    {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                        Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        SetValue(f, this.minoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                    }
                }
                else throw new System.Exception();
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Records the maximum outside temperature text before any edit.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }

        /// <summary>
        /// Commits this.maxoutsidetemp when the Enter key is pressed. Any other key leaves both the
        /// box and lastvalue untouched.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text)) <= -200))
                    {
                        lock (this)
                        {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                            Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                            SetValue(f, this.maxoutsidetemp);
                            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        }
                    }
                    else throw new System.Exception();
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }

            
        }

        /// <summary>
        /// Commits again when focus leaves, checking whatever text the box holds, including text
        /// just restored after a rejected Enter.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text)) <= -200))
                {
                    lock (this)
                    {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                        Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        SetValue(f, this.maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                    }
                }
                else throw new System.Exception();
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the Tb_Temperature_SetDHWTemp text on focus so the catch branches below can
        /// restore it.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
        {

            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }

        /// <summary>
        /// Commits Tb_Temperature_SetDHWTemp to this.setdhwtemp when the Enter key is pressed. For
        /// example, 55 becomes 5500.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text)) <= -200))
                    {
                        lock (this)
                        {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                            Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                            SetValue(f, this.setdhwtemp);
                            lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        }
                    }
                    else throw new System.Exception();
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }

            
        }

        private void Tb_Temperature_SetDHWTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text)) <= -200))
                {
                    lock (this)
                    {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                        Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        SetValue(f, this.setdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    }
                }
                else throw new System.Exception();
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Tb_Temperature_SetDHWTemp_Min text when the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        /// <summary>
        /// Commits the minimum to this.mindhwtemp when the Enter key is pressed. Values from just
        /// above -200 up to 199.99 are accepted, and no check compares it with the maximum box.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)) <= -200))
                    {
                        lock (this)
                        {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                            Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                            SetValue(f, this.mindhwtemp);
                            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        }
                    }
                    else throw new System.Exception();
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }

            
        }

        /// <summary>
        /// Commits again when focus leaves. An exception from SetValue here is reported with the
        /// same range message as bad input.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {

                if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)) <= -200))
                {
                    lock (this)
                    {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                        Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                        SetValue(f, this.mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    }
                }

                else throw new System.Exception();
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
      
        }

        /// <summary>
        /// Saves the Tb_Temperature_SetDHWTemp_Max text so a rejected edit can be reverted.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        /// <summary>
        /// Commits Tb_Temperature_SetDHWTemp_Max to this.maxdhwtemp when the Enter key is pressed,
        /// with the same range, scaling and restore-on-failure path as the other temperature boxes.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)) <= -200))
                    {
                        lock (this)
                        {  //je kriticka oblast takze do tej to pojde iba jedno vlakno 
                            Int64 f = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                            SetValue(f, this.maxdhwtemp);
                            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        }
                    }
                    else throw new System.Exception();
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Restores the text saved when the box gained focus or at the last successful
                // commit from any box.
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }

           
        }
    }
}
