/*
 * Checks and commits setpoints typed into the form's temperature text boxes, writing each accepted
 * number to a register field through SetValue, or through SetMaskValue for the step box. Most
 * boxes share one cycle: an Enter handler copies the current text into the shared lastvalue, a
 * KeyDown handler commits on Return, and a Leave handler commits again when focus moves on. A
 * commit parses the text as a double, checks it against a fixed window, multiplies by 100, rounds
 * to an integer and writes it while holding the form's monitor, then stores the text in lastvalue.
 * An out-of-range or unreadable entry shows a modal warning and puts lastvalue back into the box.
 * Since lastvalue is a single field, a restore brings back whatever the most recent Enter or
 * accepted commit saved.
 */
using System;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0212 : Form
    {
        #region Member variables

        /// <summary>
        /// Holds the text of the box that last gained focus, or of the last entry that was
        /// accepted. Every handler in this form shares this one field. A rejected entry is
        /// overwritten with it, so each box's Enter handler must set it before the user edits.
        /// </summary>
        public String lastvalue;
              
        #endregion

        #region Form controls
        
      
        /// <summary>
        /// Each box pairs with one register field in the handlers below: SetTemp_Max with maxtemp,
        /// Corr with corrtemp, Step with step1 through a masked write, SetOutsideTemp with
        /// setoutsidetemp, its Min and Max with minoutsidetemp and maxoutsidetemp, SetDHWTemp with
        /// setdhwtemp, and its Min and Max with mindhwtemp and maxdhwtemp.
        /// </summary>
        private System.Windows.Forms.TextBox Tb_Temperature_SetHeatingCurve;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp;       
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Min;       
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Max;       
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Max;       
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Min;      
        private System.Windows.Forms.TextBox Tb_Temperature_Step;       
        private System.Windows.Forms.TextBox Tb_Temperature_Corr;
        #endregion

        /// <summary>
        /// Commits the maximum temperature when Return is pressed; all other keys pass through
        /// untouched. Any parse error lands in the catch, which restores the previous text.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            // The try covers parsing, the range test and the write together. A FormatException
            // from text that is not a number and any exception raised inside SetValue both end in
            // the same catch.
            try
            {
                // Other keys fall through without parsing, so typing characters never triggers
                // validation; only Return does.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= (double)-200))
                    {
                        // Locks the form so that the register write and the lastvalue update
                        // happen as one step. Other paths that lock the same object cannot
                        // interleave with it.
                        System.Threading.Monitor.Enter(this);
                        // Scales to hundredths for the register. For example, 21.5 becomes 2150
                        // and -12.34 becomes -1234. Convert.ToInt64 rounds half to even, so 0.125
                        // gives 12.5, which rounds to 12.
                        Int64 setpointdhw1 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTemp_Max.Text) * 100);
                        // SetValue takes the scaled integer and the target register field; every
                        // box except the step box uses this same two-argument call with its own
                        // field.
                        SetValue(setpointdhw1, this.maxtemp);
                        // Records the accepted text, so that a later rejected entry in this box
                        // rolls back to this value.
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        // Monitor locks are reentrant for the thread that holds them, so the UI
                        // thread can take this lock again inside a handler without blocking; any
                        // other thread that locks the form waits until this Exit.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The body and caption both state the accepted range. MessageBox.Show is
                        // modal, so the restore below runs only after the user closes the dialog.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the last accepted or focused text, so the box never keeps a
                        // value that was not written.
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Reached for empty text, text the current culture cannot read as a number, or an
                // exception during the write. The response matches the out-of-range branch, so the
                // user sees one message for every kind of rejection.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the maximum temperature when focus leaves the box. It runs the same check and
        /// write as the Return key handler, so a value takes effect even if Return is never
        /// pressed.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e)
        {
            // With no key filter here, every loss of focus parses and writes again; after a Return
            // commit, tabbing away sends the same value a second time.
            try
            {
                // This is the same accepted range as the key handler: -200 < value <= 199.99.
                if ((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= (double)-200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Scaling matches the key handler. For example, 80 becomes 8000 and -0.5
                    // becomes -50.
                    Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTemp_Max.Text) * 100);
                    SetValue(setpointdhw2, this.maxtemp);
                    // Storing the committed text means a later bad entry in this box rolls back to
                    // this value rather than to the text shown when focus arrived.
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // This branch covers text that parses but falls outside the window, such as
                    // 300 or -250; the box is reset and no write is made.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                // Setting Text does not move focus, so the focus change that raised Leave still
                // completes and the box keeps the restored text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // No write is issued from this catch; only the box text is reset.
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text when the box gains focus, giving the restore target if the user's
        /// edit is rejected.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, EventArgs e)
        {
            // Runs when the box gains focus, before the user can type, so lastvalue holds the text
            // as it was on arrival until an accepted commit replaces it.
            lastvalue = Tb_Temperature_Corr.Text;
        }

        /// <summary>
        /// Commits the correction value when Return is pressed, scaled by 100 and written to the
        /// corrtemp register.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is -200 < value <= 199.99. Anything else, including
                    // exactly -200, shows the warning.
                    if ((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_Corr.Text) <= (double)-200))
                    {
                        // No message box or other call that yields to the message loop runs
                        // between the range check and the parse below, so the text converted here
                        // is the text that was checked.
                        System.Threading.Monitor.Enter(this);
                        // For example, a correction of -1.5 becomes -150; a correction of 0
                        // becomes 0 and is still written.
                        Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_Corr.Text) * 100);
                        // The correction goes to corrtemp with the same scaling by 100 as the
                        // setpoint boxes.
                        SetValue(setpointdhw2, this.corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // lastvalue for this box is the text saved by Tb_Temperature_Corr_Enter or
                        // by its last accepted commit, whichever came later.
                        Tb_Temperature_Corr.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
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
        /// Commits the correction value when focus leaves the box, with the same range and scaling
        /// as the Return handler.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Clicking another control after typing commits here, so the range rule applies
                // even when Return is never pressed.
                if ((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_Corr.Text) <= (double)-200))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 2.25 becomes 225.
                    Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_Corr.Text) * 100);
                    SetValue(setpointdhw2, this.corrtemp);
                    lastvalue = Tb_Temperature_Corr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The dialog closes before this restore, and focus has already left the box,
                    // so the user sees the old text on returning.
                    Tb_Temperature_Corr.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Like the else branch, this catch issues no write; only the box text is reset.
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text on focus for rollback after a rejected entry.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, EventArgs e)
        {
            // Runs on focus arrival, giving the step box its own rollback text in the shared
            // field.
            lastvalue = Tb_Temperature_Step.Text;
        }

        /// <summary>
        /// Commits the step value on Return. Unlike the other boxes, it goes through SetMaskValue
        /// with 0xFF instead of SetValue.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers validation; other keys pass through with no parse.
                if (e.KeyCode == Keys.Return)
                {
                    // This uses the window -0.01 < value <= 2.55, one byte of hundredths.
                    if ((Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01))
                    {
                        // Takes the same form-wide lock as the temperature boxes, so a step write
                        // cannot interleave with a setpoint write made under that lock.
                        System.Threading.Monitor.Enter(this);
                        // The scaled value is narrowed to 16 bits before the masked write. For
                        // example, 2.5 becomes 250 (0x00FA).
                        UInt16 setpointdhw2 = (UInt16)Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_Step.Text) * 100);
                        // The 0xFF passed first is the mask argument of SetMaskValue, used
                        // together with the scaled step and the step1 register.
                        SetMaskValue(0xFF, setpointdhw2, this.step1);
                        // Stored after the masked write so that a later rejection restores this
                        // step text.
                        lastvalue = Tb_Temperature_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The warning states the byte range. The check's lower bound excludes
                        // -0.01, so the text 0 passes and is written as 0.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Non-numeric step text lands here and gets the same step-range message as an
                // out-of-range number.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the step value when focus leaves the box, with the same narrowing to 16 bits and
        /// the same masked write as the Return handler.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Tabbing or clicking away commits the step through the same masked path. The text
                // 2.56 is rejected here because it is above 2.55.
                if ((Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    // The scaled value is narrowed to UInt16 as in the key handler. For example,
                    // 1.25 becomes 125.
                    UInt16 setpointsp1 = (UInt16)Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_Step.Text) * 100);
                    // Both step handlers pass identical mask and register arguments, so a change
                    // to one call belongs in the other as well.
                    SetMaskValue(0xFF, setpointsp1, this.step1);
                    lastvalue = Tb_Temperature_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Rollback uses the shared lastvalue, which holds the step text from
                    // Tb_Temperature_Step_Enter or from the last accepted step commit.
                    Tb_Temperature_Step.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                // Any exception on this path, whether from parsing or from SetMaskValue, shows the
                // step message and resets the box.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the outside temperature text on focus as the rollback value.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Saves the rollback text when focus arrives; a later accepted commit replaces it.
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        /// <summary>
        /// Commits the outside temperature setpoint on Return, scaled by 100, to the setoutsidetemp
        /// register.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Return leave the box untouched.
                if (e.KeyCode == Keys.Return)
                {
                    // The range is -200 < value <= 199.99. For example, -15.5 passes and becomes
                    // -1550.
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= (double)-200))
                    {
                        // Takes the form lock so the write to setoutsidetemp and the lastvalue
                        // update happen together.
                        System.Threading.Monitor.Enter(this);
                        Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetOutsideTemp.Text) * 100);
                        // The outside temperature setpoint goes to setoutsidetemp as a signed
                        // integer in hundredths.
                        SetValue(setpointdhw2, this.setoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Rejected text is replaced by the rollback text; setoutsidetemp is not
                        // written on this path.
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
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
        /// Commits the outside temperature setpoint on losing focus. It is the same check and write
        /// as the Return handler.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs on every loss of focus, so an unchanged valid value is written again, and
                // an unchanged invalid value is rejected again.
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= (double)-200))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, -7.25 becomes -725.
                    Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetOutsideTemp.Text) * 100);
                    SetValue(setpointdhw2, this.setoutsidetemp);
                    // Recorded after the write, so a later rejected entry in this box rolls back
                    // to this committed text.
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The box shows lastvalue after the dialog closes.
                    Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // This catch issues no write; only the box text is reset.
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum outside temperature text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e)
        {
            // Keeps the minimum's text as the restore target until an accepted commit replaces it.
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }

        /// <summary>
        /// Commits the minimum outside temperature on Return to the minoutsidetemp register. No
        /// check against the maximum box is made here.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Traced: -30 gives true ^ false and is written as -3000; -200.5 gives true ^
                    // true and is rejected; 200 gives false ^ false and is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= (double)-200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        // The minimum goes to minoutsidetemp, scaled to hundredths like the other
                        // setpoints.
                        SetValue(setpointdhw2, this.minoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The restore uses the shared field, so it brings back the text saved by
                        // this box's Enter handler or its last accepted commit.
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Parsing failures and exceptions from SetValue both reset the box to lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the minimum outside temperature when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same fixed window applies when focus leaves, so the minimum is committed
                // even without Return.
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= (double)-200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                    // Writes minoutsidetemp under the form lock, exactly as the Return path does.
                    SetValue(setpointdhw2, this.minoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text is replaced; the register keeps only values that passed
                    // the check.
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Non-numeric text ends here with the same message as an out-of-range number.
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum outside temperature text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
        {
            // Saves the maximum's text on focus arrival as the value a rejected edit falls back
            // to.
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }

        /// <summary>
        /// Commits the maximum outside temperature on Return to the maxoutsidetemp register, scaled
        /// by 100.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Traced: 35 gives true ^ false and is written as 3500; 199.99 still passes
                    // because the upper test uses <=.
                    if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= (double)-200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        // Writes to maxoutsidetemp; no comparison with the minimum box is made
                        // before the write.
                        SetValue(setpointdhw2, this.maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // After the dialog, the box shows lastvalue and no write has been made.
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Any exception on the Return path, including one from SetValue, resets the box.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the maximum outside temperature when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs on every loss of focus, so a committed maximum is written once more when
                // the user tabs away.
                if ((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= (double)-200))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 12.5 becomes 1250.
                    Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                    SetValue(setpointdhw2, this.maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The rejected text is replaced and maxoutsidetemp is left unwritten by this
                    // branch.
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Empty or unreadable text ends here rather than in the else branch.
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the DHW setpoint text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
        {
            // Records the DHW setpoint text on focus arrival; this one shared field serves every
            // box that restores from it.
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }

        /// <summary>
        /// Commits the DHW setpoint on Return. For example, 55 is written as 5500 to the setdhwtemp
        /// register.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Traced: 60 gives true ^ false and is written; 250 gives false ^ false and is
                    // rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= (double)-200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Rounding goes through Convert.ToInt64, which rounds to the nearest
                        // integer with ties to even, so a product a hair below a whole number, as
                        // floating-point scaling can give, still becomes that whole number.
                        Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDHWTemp.Text) * 100);
                        SetValue(setpointdhw2, this.setdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The dialog closes first and then the box text returns to lastvalue.
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Non-numeric DHW text gets the same range message as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the DHW setpoint when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The DHW setpoint is checked and written on losing focus with the same window as
                // on Return.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= (double)-200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDHWTemp.Text) * 100);
                    // Writes setdhwtemp under the form lock; a Return commit followed by leaving
                    // the box writes the same value twice.
                    SetValue(setpointdhw2, this.setdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The restore happens while focus is already moving away, so the box shows the
                    // old value when the user looks back.
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // This catch issues no write; only the box text is reset.
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum DHW text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e)
        {
            // Holds the minimum DHW text as the rollback target for edits made before focus
            // leaves.
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        /// <summary>
        /// Commits the minimum DHW temperature on Return to the mindhwtemp register. Its order
        /// relative to the maximum is not checked.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Traced: 40 gives true ^ false and is written as 4000; -250 gives true ^ true
                    // and is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= (double)-200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                        // The minimum DHW value goes to mindhwtemp in hundredths.
                        SetValue(setpointdhw2, this.mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Rejected text is replaced by lastvalue with no write.
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Parse failures and exceptions from SetValue reset the box with the standard
                // range message.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the minimum DHW temperature when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Committing on Leave means a valid minimum takes effect as soon as the user
                // clicks elsewhere.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= (double)-200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                    // Same write as the Return path: mindhwtemp, under the form lock.
                    SetValue(setpointdhw2, this.mindhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // After the dialog closes, the box shows the text saved by its Enter handler
                    // or its last accepted commit.
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Empty or unreadable text ends here with the same message and reset.
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum DHW text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e)
        {
            // Saves the maximum DHW text on focus arrival for use by a later rejection.
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        /// <summary>
        /// Commits the maximum DHW temperature on Return to the maxdhwtemp register, scaled by 100.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Traced: 65 gives true ^ false and is written as 6500; 199.991 gives false ^
                    // false and is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= (double)-200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        // The maximum DHW value goes to maxdhwtemp; no comparison with the minimum
                        // DHW box is made before the write.
                        SetValue(setpointdhw2, this.maxdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The box reverts to lastvalue and maxdhwtemp is left unwritten by this
                        // branch.
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // Any exception on the Return path resets the box to the rollback text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the maximum DHW temperature when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Every loss of focus re-runs the check, so a valid maximum is sent again on each
                // exit from the box.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= (double)-200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 setpointdhw2 = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                    // Writes maxdhwtemp under the form lock, matching the Return path.
                    SetValue(setpointdhw2, this.maxdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text is replaced; only text that passed the window is ever
                    // written.
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // This catch issues no write; only the box text is reset.
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the heating curve text on focus. This overwrites the shared lastvalue that the
        /// other boxes restore from.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
        {
            // Any rejection that restores from lastvalue after this runs, and before another Enter
            // handler or accepted commit updates it, receives the heating curve text.
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

    }
}
