/*
 * Checks and writes the temperature, hot-water, heating-curve and humidity settings that a user
 * types into the form's text boxes, and switches the unit labels between °F and °C. Every box
 * follows one pattern. Its Enter handler copies the current text into the shared lastvalue field.
 * A commit, on Return in KeyDown or on focus loss in Leave, parses the text, tests its range,
 * scales it and passes it to SetValue together with the field that belongs to that box. A rejected
 * or unparsable entry, or an exception while writing, shows a modal message and puts back the text
 * held in lastvalue. Because lastvalue is shared, that rollback is only right when the same box's
 * Enter ran before the commit.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0204 : Form
    {
        /// <summary>
        /// Commits the outdoor setpoint whenever focus leaves the box, whether or not the text was
        /// changed, so tabbing through the box sends its current value again.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e)
        {
			// Parsing and the SetValue call share this try, so a failure while writing also shows
			// the range message and leaves lastvalue as it was before this commit.
			try
            {
                // The XOR of the two comparisons is true only when the value is above -200 and at
                // most 199.99. At -200 or below both sides are true, and above 199.99 both are
                // false, so either case is rejected. For example, 25 is accepted, -200 is rejected
                // and 200 is rejected.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)
                {
                    // The lock is held across the write and the lastvalue update, so that
                    // lastvalue changes only after SetValue has returned without throwing.
                    lock (this)
                    {
                    // The unit takes hundredths, so 21.5 becomes 2150. Convert.ToInt64 rounds
                    // halves to even, so 0.125 * 100 = 12.5 is sent as 12.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                    // SetValue receives the scaled whole number and the field that goes with this
                    // box. Every handler passes its own field, so a handler copied for a new box
                    // must have this argument changed or it will write another box's setting.
                    SetValue(value, setoutsidetemp);
                    // lastvalue is a single field shared by every box on this form. It is
                    // refreshed here and on each box's Enter, so a rollback always restores the
                    // text captured for the box that currently has focus.
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    }
                   
                }
                else
                {
                        // MessageBox.Show is modal, so the rollback below runs only after the user
                        // closes the dialog.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the text saved when the box was entered or last written
                        // successfully. Nothing is sent to the unit on this path.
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

                        // None of the handlers here react to a change of Text, so the restored
                        // text is sent again only on a later Return or focus loss.
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }

        #region Func Tb_Temperature_SetOutsideTemp_Min

            /// <summary>
            /// Saves the current text as the rollback value before the user edits it.
            /// </summary>
            private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e)
            {
			    // Every other box also overwrites lastvalue on Enter, so this copy is valid only
			    // while focus stays in this box.
			    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
            }

		    /// <summary>
		    /// Writes when Return is pressed. Any other key passes through without parsing, so
		    /// partial input is never checked while the user is still typing.
		    /// </summary>
		    private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
		    {
			    // e.Handled and e.SuppressKeyPress are left untouched, so the Return key still
			    // reaches the text box after the write.
			    try
                {
                    // Leaving the box afterwards runs the Leave handler, which writes the same
                    // value again.
                    if (e.KeyCode == Keys.Return)
                    {
                        // The range rule is the same as for the outdoor setpoint: above -200 and
                        // at most 199.99.
                        if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                        {
                            // Holding Return down repeats KeyDown, so each repeat parses and
                            // writes the value again.
                            lock (this)
                            {
                            // Scaled to hundredths, so -5.25 becomes -525.
                            long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                            // minoutsidetemp is also the field passed by this box's Leave handler
                            // below, so both ways of committing write the same setting.
                            SetValue(value, minoutsidetemp);
                            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                            }
                   
                        }
                        else
                        {
                                // Reached for a number that parsed but lies outside the range,
                                // such as 250. The dialog blocks until it is closed, and then the
                                // box shows lastvalue again.
                                string message = "Only number (-199,99 -> +199,99)";
                                string caption = "Only number (-199,99 -> +199,99)";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result;
                                result = MessageBox.Show(message, caption, buttons);

                                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                        }
                    }
                }
			    catch (Exception)
                {
                        // Catches FormatException for text such as "abc" or an empty box, and any
                        // exception thrown by SetValue.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
		    }

		    /// <summary>
		    /// Also commits the value when focus moves away, so edits made without pressing Return
		    /// still reach the unit or get rolled back.
		    /// </summary>
		    private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e)
		    {
			    // Leave also runs after a rejected Return. The text was already restored from
			    // lastvalue, so this handler checks the restored text and writes it if it is in
			    // range. If the restored text is not a number either, for example an empty box,
			    // the message appears a second time.
			    try
                {
                    // This range check must stay the same as the one in the KeyDown handler, so
                    // that both ways of committing accept the same input.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200)
                    {
                        // Every handler here locks the same form instance. A C# lock is reentrant
                        // for the thread that already holds it, so a nested commit on the UI
                        // thread does not block itself.
                        lock (this)
                        {
                        // -199.99 passes the check and is sent as -19999, because the product lies
                        // within 0.5 of that whole number and Convert.ToInt64 rounds to the
                        // nearest one.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        SetValue(value, minoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        }
                   
                    }
                    else
                    {
                            // If the text parses to NaN, both comparisons are false, so the XOR is
                            // false and the entry is rejected here as well.
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Only number (-199,99 -> +199,99)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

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

                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
		    }

        #endregion

        #region Func Tb_Temperature_SetOutsideTemp_Max

            /// <summary>
            /// Saves the rollback value for the outdoor maximum box.
            /// </summary>
            private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
            {
			    // Captured on entry, so a rejected maximum goes back to the text that this box
			    // showed and not to a value left by the minimum box.
			    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
            }

		    /// <summary>
		    /// Writes the outdoor maximum on Return, with the same parse, range test and hundredths
		    /// scaling as the minimum box. Only the field passed to SetValue differs.
		    /// </summary>
		    private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
		    {
			    try
                {
                    // KeyCode holds the key without its modifiers, so Shift+Return or Ctrl+Return
                    // also commits.
                    if (e.KeyCode == Keys.Return)
                    {
                        // The accepted range is above -200 and at most 199.99.
                        if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                        {
                            lock (this)
                            {
                            // Hundredths, so 35 becomes 3500.
                            long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                            SetValue(value, maxoutsidetemp);
                            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                            }
                   
                        }
                        else
                        {
                                // A value such as 199.995 lands here. It is above 199.99, so both
                                // sides of the XOR are false.
                                string message = "Only number (-199,99 -> +199,99)";
                                string caption = "Only number (-199,99 -> +199,99)";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result;
                                result = MessageBox.Show(message, caption, buttons);

                                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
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

                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
		    }

		    /// <summary>
		    /// Commits the outdoor maximum on focus loss, using the same rule and scaling as the
		    /// Return key.
		    /// </summary>
		    private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e)
		    {
			    // The parse accepts spaces before and after the number, so " 35 " passes and is
			    // sent as 3500. lastvalue then keeps the text with its spaces.
			    try
                {
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200)
                    {
                        lock (this)
                        {
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        SetValue(value, maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        }
                   
                    }
                    else
                    {
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Only number (-199,99 -> +199,99)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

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

                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
		    }

        #endregion

        #region Func Tb_Temperature_SetDHWTemp

            /// <summary>
            /// Saves the rollback value for the hot-water setpoint box.
            /// </summary>
            private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
            {
			    // lastvalue is a string copy of the text as shown, before any parsing. A rollback
			    // therefore restores the exact characters, so "50,50" stays "50,50" and does not
			    // become "50.5".
			    lastvalue = Tb_Temperature_SetDHWTemp.Text;
            }

		    /// <summary>
		    /// Writes the hot-water setpoint on Return. The commit path matches the outdoor boxes
		    /// except for the field passed to SetValue, so any change to the range or the scaling
		    /// has to be made in each copy.
		    /// </summary>
		    private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
		    {
			    try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // The hot-water limits use the same accepted range as the outdoor limits:
                        // above -200 and at most 199.99.
                        if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)
                        {
                            lock (this)
                            {
                            // Hundredths, so 50.5 becomes 5050.
                            long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                            SetValue(value, setdhwtemp);
                            lastvalue = Tb_Temperature_SetDHWTemp.Text;
                            }
                            
                        }
                        else
                        {
                                string message = "Only number (-199,99 -> +199,99)";
                                string caption = "Only number (-199,99 -> +199,99)";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result;
                                result = MessageBox.Show(message, caption, buttons);

                                Tb_Temperature_SetDHWTemp.Text = lastvalue;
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

                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
		    }

		    /// <summary>
		    /// Commits the hot-water setpoint on focus loss.
		    /// </summary>
		    private void Tb_Temperature_SetDHWTemp_Leave(object sender, EventArgs e)
		    {
			    try
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200)
                    {
                        lock (this)
                        {
                        // The range check keeps the product well inside the long range, so
                        // Convert.ToInt64 never overflows here. Results run from -20000 to 19999.
                        // For example, -199.996 is accepted and sent as -20000, because -19999.6
                        // rounds to the nearest whole number.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        SetValue(value, setdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        }
                   
                    }
                    else
                    {
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Only number (-199,99 -> +199,99)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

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

                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
		    }

        #endregion

        #region Func Tb_Temperature_SetDHWTemp_Min

            /// <summary>
            /// Saves the rollback value for the hot-water minimum box.
            /// </summary>
            private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e)
            {
			    // Strings cannot be changed, so editing the box later puts a new string in Text
			    // while lastvalue keeps the old characters.
			    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
            }

		    /// <summary>
		    /// Writes the hot-water minimum on Return with hundredths scaling, and rolls back to
		    /// lastvalue on any failure, whether the range test fails or an exception is thrown.
		    /// </summary>
		    private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, KeyEventArgs e)
		    {
			    try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // The accepted range is above -200 and at most 199.99.
                        if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)
                        {
                            lock (this)
                            {
                            // Hundredths, so 40 becomes 4000.
                            long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                            SetValue(value, mindhwtemp);
                            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                            }
                   
                        }
                        else
                        {
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Only number (-199,99 -> +199,99)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

                            Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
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

                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
		    }

		    /// <summary>
		    /// Commits the hot-water minimum on focus loss.
		    /// </summary>
		    private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, EventArgs e)
		    {
			    try
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200)
                    {
                        lock (this)
                        {
                        // A product such as 1.1 * 100 may not be exact in binary. Convert.ToInt64
                        // rounds to the nearest whole number instead of cutting off the fraction,
                        // so 1.1 is sent as 110.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                        SetValue(value, mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        }
                   
                    }
                    else
                    {
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Only number (-199,99 -> +199,99)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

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

                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
		    }

        #endregion

        #region Func Tb_Temperature_SetDHWTemp_Max

            /// <summary>
            /// Saves the rollback value for the hot-water maximum box.
            /// </summary>
            private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e)
            {
			    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
            }

		    /// <summary>
		    /// Writes the hot-water maximum on Return. The Leave handler below writes it again on
		    /// focus loss, so both must keep the same range and scaling.
		    /// </summary>
		    private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, KeyEventArgs e)
		    {
			    try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // The accepted range is above -200 and at most 199.99.
                        if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)
                        {
                            lock (this)
                            {
                            // Hundredths, so 60 becomes 6000.
                            long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                            SetValue(value, maxdhwtemp);
                            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                            }
                   
                        }
                        else
                        {
                                string message = "Only number (-199,99 -> +199,99)";
                                string caption = "Only number (-199,99 -> +199,99)";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result;
                                result = MessageBox.Show(message, caption, buttons);

                                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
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

                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
		    }

		    /// <summary>
		    /// Commits the hot-water maximum on focus loss.
		    /// </summary>
		    private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, EventArgs e)
		    {
			    try
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)
                    {
                        lock (this)
                        {
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        SetValue(value, maxdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        }
                   
                    }
                    else
                    {
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Only number (-199,99 -> +199,99)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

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

                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
		    }

        #endregion

        #region Func Tb_Temperature_SetHeatingCurve

            /// <summary>
            /// Saves the rollback value for the heating curve box.
            /// </summary>
            private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
            {
			    // Captured as text, so a rollback after a rejected entry such as "2.5" restores
			    // exactly what the box showed on entry.
			    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
            }
		    /// <summary>
		    /// Commits the heating curve on Return. Its range and message differ from the
		    /// temperature boxes, but the Enter, lock and rollback steps are the same.
		    /// </summary>
		    private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
		    {
			    try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // The check accepts the whole numbers 1 to 4. Values below 1 make both XOR
                        // sides true and are rejected, values above 4 make both false and are
                        // rejected, and fractions fail the last test.
                        if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                        {
                            // For 3, the first side is true and the second is false, and 3 % 1 is
                            // 0, so 3 is written. For 4.5, both sides are false, so it is
                            // rejected. For 0, both sides are true, so it is rejected too.
                            lock (this)
                            {
                            // The heating curve is sent unscaled as a whole number.
                            long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) * 1);
                            // The check above admits only whole numbers, so Convert.ToInt64 has
                            // nothing to round here and 2 is sent as 2.
                            SetValue(value, setheatingcurve);
                            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                            }
                   
                        }
                        else
                        {
                            // 0, 5 and 2.5 all land here, each failing a different part of the
                            // test.
                            string message = "Only number (1 -> 4)";
                            string caption = "Only number (1 -> 4)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

                            Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                        }
                    }
                }
			    catch (Exception)
                {
                    // Empty or non-numeric text ends here and shows the heating-curve message, not
                    // the temperature one.
                    string message = "Only number (1 -> 4)";
                    string caption = "Only number (1 -> 4)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
		    }

		    /// <summary>
		    /// Commits the heating curve on focus loss, using the same range and rounding as the
		    /// Return key.
		    /// </summary>
		    private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
		    {
			    try
                {
                    // Accepts the whole numbers 1 to 4.
                    if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                    {
                        lock (this)
                        {
                        // "2.0" passes as 2 because the check looks at the parsed number and not
                        // the characters. lastvalue still keeps the text as it was typed.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) * 1);
                        SetValue(value, setheatingcurve);
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        }
                   
                    }
                    else
                    {
                            string message = "Only number (1 -> 4)";
                            string caption = "Only number (1 -> 4)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

                            Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }

                }
                catch (Exception)
                {
                        string message = "Only number (1 -> 4)";
                        string caption = "Only number (1 -> 4)";
				        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    
                }
		    }

        #endregion

        #region Func Cb_Temperature_OperationMode

            /// <summary>
            /// Only the unit label texts change here. The numbers already in the boxes and the
            /// values sent to the unit are not converted.
            /// </summary>
            private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
            {
			    // This is an exact text match. Any other selection text leaves the labels as they
			    // are.
			    if (Cb_Temperature_OperationMode.Text == "°F")
                {
				    // The same thirteen labels are set in both branches. A label added to one list
				    // must also be added to the other, or it keeps the old unit after a switch.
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
			    // This is a separate if and not an else if. The two texts differ, so at most one
			    // branch can match.
			    if (Cb_Temperature_OperationMode.Text == "°C")
                {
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

        #endregion

        #region Func Tb_Humidity_SetRH

            /// <summary>
            /// Saves the rollback value for the humidity setpoint box.
            /// </summary>
            private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
            {
			    // The humidity boxes use the same lastvalue field as the temperature boxes, so
			    // this copy replaces whatever a temperature box left there.
			    lastvalue = Tb_Humidity_SetRH.Text;
            }

		    /// <summary>
		    /// Writes the humidity setpoint on Return. 100 is accepted and sent as 10000, while
		    /// 100.01 is rejected.
		    /// </summary>
		    private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
		    {
			    try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Accepts values above -0.01 and at most 100, so 0 is allowed and -0.01 or
                        // lower is rejected.
                        if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                        {
                            lock (this)
                            {
                            // Humidity is also sent in hundredths, so 45.5 becomes 4550.
                            long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                            // -0.004 passes the check because it is above -0.01, and it becomes 0
                            // after scaling and rounding.
                            SetValue(value, setrh);
                            lastvalue = Tb_Humidity_SetRH.Text;
                            }
                   
                        }
                        else
                        {
                            // Out-of-range humidity such as 101 or -1 ends here.
                            string message = "Only number (0 -> 100)";
                            string caption = "Only number (0 -> 100)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

                            Tb_Humidity_SetRH.Text = lastvalue;
                        }
                    }
                }
			    catch (Exception)
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Humidity_SetRH.Text = lastvalue;
                }
		    }

		    /// <summary>
		    /// Commits the humidity setpoint on focus loss.
		    /// </summary>
		    private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
		    {
			    // Leave repeats the Return path for the humidity setpoint, so both must keep the
			    // lower bound at -0.01 and the upper bound at 100.
			    try
                {
                    if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                    {
                        lock (this)
                        {
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                        SetValue(value, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        }
                   
                    }
                    else
                    {
                            string message = "Only number (0 -> 100)";
                            string caption = "Only number (0 -> 100)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

                            Tb_Humidity_SetRH.Text = lastvalue;
                    }

                }
			    catch (Exception)
                {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Humidity_SetRH.Text = lastvalue;
                    
                }
		    }

        #endregion

        #region Func Tb_Humidity_MinRH

            /// <summary>
            /// Saves the rollback value for the minimum humidity box.
            /// </summary>
            private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
            {
			    // Captured before editing, so a rejected minimum humidity goes back to the text
			    // that was shown on entry.
			    lastvalue = Tb_Humidity_MinRH.Text;
            }

		    /// <summary>
		    /// Writes the minimum humidity on Return. The Leave handler below gives the same result
		    /// on focus loss.
		    /// </summary>
		    private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
		    {
			    try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Accepts values above -0.01 and at most 100.
                        if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
                        {
                            lock (this)
                            {
                            // Hundredths, so 30 becomes 3000.
                            long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                            SetValue(value, minrh);
                            lastvalue = Tb_Humidity_MinRH.Text;
                            }
                   
                        }
                        else
                        {
                            string message = "Only number (0 -> 100)";
                            string caption = "Only number (0 -> 100)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

                            Tb_Humidity_MinRH.Text = lastvalue;
                         }
                     }
                 }
			    catch (Exception)
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Humidity_MinRH.Text = lastvalue;
                }
		    }

		    /// <summary>
		    /// Commits the minimum humidity on focus loss.
		    /// </summary>
		    private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
		    {
			    // Uses the same range and scaling as the Return path: above -0.01 and up to 100,
			    // sent in hundredths.
			    try
                {
                    if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
                    {
                        lock (this)
                        {
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        SetValue(value, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        }
                   
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                    
                }
                catch (Exception)
                {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
					    MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Humidity_MinRH.Text = lastvalue;
                }
		    }

        #endregion

        #region Func Tb_Humidity_MaxRH

            /// <summary>
            /// Saves the rollback value for the maximum humidity box.
            /// </summary>
            private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
            {
			    // The rollback for this box depends on this copy, because KeyDown is its only
			    // commit path.
			    lastvalue = Tb_Humidity_MaxRH.Text;
            }

		    /// <summary>
		    /// The maximum humidity is written only when Return is pressed.
		    /// </summary>
		    private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
		    {
			    // Only the Return branch parses or writes, so any other key leaves both the text
			    // and lastvalue untouched.
			    try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Accepts values above -0.01 and at most 100.
                        if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
                        {
                            lock (this)
                            {
                            // Hundredths, so 70 becomes 7000.
                            long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                            // If the user types a value and moves away without pressing Return,
                            // the box keeps showing text that was never sent. The next Enter then
                            // saves that unsent text as lastvalue.
                            SetValue(value, maxrh);
                            lastvalue = Tb_Humidity_MaxRH.Text;
                            }
                   
                        }
                        else
                        {
                            // Values above 100, and values of -0.01 or below, reach this branch.
                            string message = "Only number (0 -> 100)";
                            string caption = "Only number (0 -> 100)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);

                            Tb_Humidity_MaxRH.Text = lastvalue;
                         }
                     }
                 }
			    catch (Exception)
                {
                    // Non-numeric text on Return ends here. The box goes back to the text captured
                    // on Enter or by the last successful write.
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
		    }

        #endregion
    }
}
