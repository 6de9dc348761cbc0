/*
 * Validates temperature and decimal-place settings typed into the form's text boxes, and passes
 * accepted values to SetValue or SetMaskValue together with a target field such as settemp or
 * step1. An Enter handler copies a box's text into the shared lastvalue field. KeyDown handlers
 * act only on Return, and Leave handlers act when focus leaves; both parse the text, check its
 * range, convert it and make the call while holding a lock on the form. Temperatures are sent as
 * whole hundredths, the two decimal-place boxes are packed into one 16-bit value, and the step
 * goes through a low-byte mask. Text that is out of range or does not parse brings up a message
 * box, and the box's text is reset to lastvalue.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
	/// <summary>
	/// Summary description for FormUI09x_fw_0205.
	/// </summary>
	public partial class FormUI09x_fw_0205 : System.Windows.Forms.Form
	{

        /// <summary>
        /// Text to put back when input is rejected. Enter handlers set it to the box's current
        /// text, and accepted entries in most handlers set it to the text just committed. It is one
        /// field shared by all the boxes in this file, so it holds the right value only for the box
        /// that most recently got focus or committed.
        /// </summary>
        public string lastvalue;

        /// <summary>
        /// Input boxes read by the handlers below. The handlers multiply the temperature,
        /// correction and step text by 100 before sending, while the two decimal-place boxes are
        /// sent as whole numbers packed together.
        /// </summary>
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_Step;
        /// <summary>
        /// Its parsed value goes into the low byte of the packed decimal-place value, under the
        /// local name stateDecSetPlace.
        /// </summary>
        private System.Windows.Forms.TextBox Tb_Temperature_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Temperature_Corr;
        /// <summary>
        /// Its parsed value goes into the high byte of the packed decimal-place value, under the
        /// local name ddecimalShowPlace, whichever of the two boxes triggered the send.
        /// </summary>
        private System.Windows.Forms.TextBox Tb_Temperature_DecSetPlace;


        #region Method Tb_Temperature_SetTemp_Leave

        /// <summary>
        /// Commits the set temperature when focus leaves the box, with no key needed. Accepted text
        /// is scaled to hundredths and sent with settemp; anything else shows the range message and
        /// puts lastvalue back into the box.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00)
                {
                    // Holds the form's monitor around the send and the lastvalue update, so they
                    // are serialized with any other code that locks this form object. Monitor is
                    // reentrant, so a nested lock on the same thread does not block.
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer, so 21.5 becomes 2150, and
                    // 0.29, whose product lands a hair under 29 in floating point, still becomes
                    // 29. Values just above -200, such as -199.999, pass the check and are sent as
                    // -20000.
                    long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                    this.SetValue(bNewValue, settemp);
                    // Records the accepted text so that a later rejection restores this value
                    // rather than the text that was there on Enter.
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Shown for values that parse but fall outside the band; the message and the
                    // caption are the same string.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    // Puts back whatever any box most recently stored in the shared lastvalue.
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
			}
			catch(Exception)
			{
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_SetTemp.Text = lastvalue;
			}
		}

        #endregion

        #region Method Tb_Temperature_SetDayTemp_Enter

        /// <summary>
        /// Saves the text the box had when it got focus, so a rejected KeyDown or Leave in this box
        /// can restore it.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        #endregion

        #region Method Tb_Temperature_SetDayTemp_KeyDown
        
        /// <summary>
        /// Commits the day temperature only when Return is pressed; any other key passes through
        /// untouched. Validation, scaling and restore match the Leave handler, so pressing Return
        /// and then leaving the box sends the same value twice.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Keys other than Return skip the whole body, including the message box, so typing
                // is not interrupted mid-entry.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same band as the other temperature boxes: above -200 up to 199.99, checked
                    // by the XOR of the two comparisons.
                    if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00)
				{
                        Monitor.Enter(this);
                        // Hundredths: 18 becomes 1800 and -5.25 becomes -525.
                        long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                        this.SetValue(bNewValue, setdaytemp);
                        // Updated inside the lock so it matches the value just sent with
                        // setdaytemp.
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;



                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Undoes the rejected edit; the box shows the text stored on Enter or by
                        // the last accepted entry.
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
			}
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        #endregion

        #region Method Tb_Temperature_SetDayTemp_Leave

        /// <summary>
        /// Focus-loss counterpart of the day temperature KeyDown handler. It runs even when the
        /// user leaves without pressing Return, so an edited but unconfirmed value is still sent or
        /// rejected at this point.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
                // Example: 199.99 gives true ^ false and is accepted; 200 gives false ^ false and
                // is rejected.
                if (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                    // setdaytemp selects the target for SetValue; the value is the entered
                    // temperature in hundredths.
                    this.SetValue(bNewValue, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the text after the message box is dismissed, since MessageBox.Show
                    // blocks until OK is pressed.
                    Tb_Temperature_SetDayTemp.Text = lastvalue;
                }
			}
			catch(Exception)
			{
                // Catches parse failures and anything thrown by SetValue; both restore lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetDayTemp.Text = lastvalue;
			}
		}

        #endregion

        #region Method Tb_Temperature_SetNightTemp_Enter

        /// <summary>
        /// Stores the night temperature text on focus so rejected input can be rolled back.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        #endregion

        #region Method Tb_Temperature_SetNightTemp_KeyDown

        /// <summary>
        /// Sends the night temperature on Return, with the same check and hundredths scaling as the
        /// day temperature but with setnighttemp as the target.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts only the band above -200 up to 199.99; for instance, -20 gives true
                    // ^ false and passes.
                    if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00)
				{
                        Monitor.Enter(this);
                        long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                        // Example: 16.5 is sent as 1650.
                        this.SetValue(bNewValue, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;



                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Puts back lastvalue after an out-of-range entry such as 300.
                        Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        #endregion

        #region Method Tb_Temperature_SetNightTemp_Leave

        /// <summary>
        /// Runs when the night temperature box loses focus; accepted text is sent with
        /// setnighttemp, otherwise the message is shown and lastvalue is restored.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, System.EventArgs e)
		{
			try
            {
                // The text is parsed twice here and again below; each parse reads the same current
                // Text, so the checked value and the sent value agree.
                if (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00)
				{
                    Monitor.Enter(this);
                    long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                    // Value in hundredths; for example, 12.34 becomes 1234 after rounding.
                    this.SetValue(bNewValue, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    // Restores lastvalue after the message for an out-of-range number.
                    Tb_Temperature_SetNightTemp.Text = lastvalue;
                }
			}
            catch (Exception)
            {
                // Parse failures land here and are handled like an out-of-range number.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
		}

        #endregion

        #region Method Tb_Temperature_DecShowPlace_Enter

        /// <summary>
        /// Records the decimal-show-place text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        #endregion

        #region Method Tb_Temperature_DecShowPlace_KeyDown
        
        /// <summary>
        /// Sends both decimal-place settings as one packed value when Return is pressed in this
        /// box. Only this box's text is range-checked; the DecSetPlace text is read as it stands.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Other keys leave the box and lastvalue unchanged.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The bounds checked are 0 and 2. Fractional text parses here and is
                    // rounded by ToInt64 below.
                    if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)
				{
                        // The try/finally releases the lock even when parsing the other box or
                        // SetValue throws; the exception then still reaches the outer catch.
                        Monitor.Enter(this);
                        try
                        {
                        // This box supplies the low byte. Convert.ToInt64 rounds half to even, so
                        // 1.5 gives 2 while 0.5 gives 0.
                        short stateDecSetPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        // The high byte comes from the other box and is not range-checked here. If
                        // that text does not parse, the exception restores this box, not that one.
                        short ddecimalShowPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // Packs the set place above the show place: set 2 and show 1 give (2 << 8)
                        // + 1 = 513, hex 0x0201. A set value of 128 would shift to 32768, which
                        // Convert.ToInt16 rejects with an OverflowException caught below.
                        long bNewValue = Convert.ToInt16(ddecimalShowPlace << 8) + Convert.ToInt16(stateDecSetPlace);
                        // decplaces1 is the target passed with the packed value.
                        this.SetValue(bNewValue, decplaces1);
                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                        finally
                        {
                            // Runs before the outer catch handles any exception, so the message
                            // box is not shown while the lock is held.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Shown for numbers outside 0 to 2, such as 3 or -1.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;



                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures in either decimal-place box, and overflow in the packing, arrive
                // here and restore only this box.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        #endregion

        #region Method Tb_Temperature_DecShowPlace_Leave

        /// <summary>
        /// Focus-loss version of the decimal-show-place commit; it builds the same packed value
        /// from both boxes and sends it with decplaces1.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
                // Inclusive range 0 to 2: 2 is accepted, 2.1 is not.
                if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)
			    {
                    Monitor.Enter(this);
                    try
                    {
                    // Low byte from this box, rounded to a whole number.
                    short stateDecSetPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short ddecimalShowPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // Same packing as on Return: show 0 with set 2 gives 512.
                    long bNewValue = Convert.ToInt16(ddecimalShowPlace << 8) + Convert.ToInt16(stateDecSetPlace);
                    this.SetValue(bNewValue, decplaces1);
                    lastvalue = Tb_Temperature_DecShowPlace.Text;
                    }
                    finally
                    {
                    // Releases the lock whether or not the send succeeded.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // Out-of-range number: shows the message, then restores lastvalue.
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_DecShowPlace.Text = lastvalue;
                }
			}
			catch(Exception)
			{
                // Handles parse failures in either box and errors from SetValue.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_DecShowPlace.Text = lastvalue;
			}
		}

        #endregion

        #region Method Tb_Temperature_DecSetPlace_Enter

        /// <summary>
        /// Stores the decimal-set-place text on focus for rollback.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }

        #endregion

        #region Method Tb_Temperature_DecSetPlace_KeyDown

        /// <summary>
        /// Return in this box sends the same packed value as the show-place handlers, but here this
        /// box's text is range-checked and the show-place text is read unchecked.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts 0, 1, 2 and fractions between them; a fraction is rounded before it
                    // is packed.
                    if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
				{
                        Monitor.Enter(this);
                        try
                        {
                        // The low byte still comes from the show-place box, even though this
                        // handler belongs to the set-place box.
                        short stateDecSetPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        short ddecimalShowPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // With set 1 and show 2: (1 << 8) + 2 = 258.
                        long bNewValue = Convert.ToInt16(ddecimalShowPlace << 8) + Convert.ToInt16(stateDecSetPlace);
                        this.SetValue(bNewValue, decplaces1);
                        lastvalue = Tb_Temperature_DecSetPlace.Text;
                        }
                        finally
                        {
                        // The lock is released here before any exception reaches the outer catch.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;



                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // A failed parse in either box resets only this box to lastvalue.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        #endregion

        #region Method Tb_Temperature_DecSetPlace_Leave

        /// <summary>
        /// Sends the packed decimal places when the set-place box loses focus.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, System.EventArgs e)
		{
			try
			{
                // Same inclusive 0 to 2 range as the Return handler.
                if (Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
			    {
                    Monitor.Enter(this);
                    try
                    {
                    // Both boxes are read again, so the packed value reflects the show-place text
                    // as it is when this box is left.
                    short stateDecSetPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short ddecimalShowPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // Set place in the high byte, show place in the low byte; for example, set 2
                    // and show 2 give 514.
                    long bNewValue = Convert.ToInt16(ddecimalShowPlace << 8) + Convert.ToInt16(stateDecSetPlace);
                    this.SetValue(bNewValue, decplaces1);
                    lastvalue = Tb_Temperature_DecSetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the text captured on Enter or after the last accepted entry.
                    Tb_Temperature_DecSetPlace.Text = lastvalue;           
                }
			}
			catch(Exception)
			{
                // Parse and overflow errors from either box end here.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_DecSetPlace.Text = lastvalue;
			}
		}

        #endregion

        #region Method Tb_Temperature_SetTemp_Min_Enter

        /// <summary>
        /// Captures the minimum temperature text on focus.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }

        #endregion

        #region Method Tb_Temperature_SetTemp_Min_KeyDown

        /// <summary>
        /// Sends the minimum temperature in hundredths with mintemp when Return is pressed, using
        /// the same band as the other temperatures.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // XOR check: 5 passes, and -200 fails because both comparisons hold.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.00)
				{
                        Monitor.Enter(this);
                        // Example: -10.5 becomes -1050.
                        long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        // mintemp selects the target; the lock serializes this call with other
                        // code that locks the form.
                        this.SetValue(bNewValue, mintemp);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;



                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Rolls back to lastvalue after the range message.
                        Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Non-numeric or empty text ends here.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }

        #endregion

        #region Method Tb_Temperature_SetTemp_Min_Leave

        /// <summary>
        /// Sends the minimum temperature when its box loses focus.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, System.EventArgs e)
		{
			try
			{
                // Same band as on Return: 199.99 passes and 200 fails.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.00)
				{
                    Monitor.Enter(this);
                    // 7.25 is sent as 725.
                    long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                    this.SetValue(bNewValue, mintemp);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }
			}
            catch (Exception)
            {
                // Parse failures restore lastvalue with the same message.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
		}

        #endregion

        #region Method Tb_Temperature_SetTemp_Max_Enter

        /// <summary>
        /// Captures the maximum temperature text on focus.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }

        #endregion

        #region Method Tb_Temperature_SetTemp_Max_KeyDown

        /// <summary>
        /// Sends the maximum temperature in hundredths with maxtemp on Return, then records the
        /// accepted text in lastvalue.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts values above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200.00)
				{
                    Monitor.Enter(this);
                        long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        // Example: 30 is sent as 3000.
                        this.SetValue(bNewValue, maxtemp);
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;



                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores lastvalue after the range message.
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        #endregion

        #region Method Tb_Temperature_SetTemp_Max_Leave
        
        /// <summary>
        /// Sends the maximum temperature when its box loses focus, handled like the Return case.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, System.EventArgs e)
		{
			try
			{
                // -200.5 gives true ^ true and is rejected; -199.5 gives true ^ false and is
                // accepted.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200.00)
				{
                    Monitor.Enter(this);
                    long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                    // maxtemp selects the target for the hundredths value.
                    this.SetValue(bNewValue, maxtemp);
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }
			}
			catch(Exception)
			{
                // Parse failures and exceptions from SetValue restore the box.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetTemp_Max.Text = lastvalue;
			}
		}

        #endregion

        #region Method Tb_Temperature_Corr_Enter

        /// <summary>
        /// Stores the correction text on focus.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_Corr.Text;
        }

        #endregion

        #region Method Tb_Temperature_Corr_KeyDown

        /// <summary>
        /// Sends the temperature correction on Return, in hundredths, with corrtemp.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Negative corrections pass as long as they are above -200; -1.5 gives true ^
                    // false.
                    if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200.00)
				{
                    Monitor.Enter(this);
                        // -1.5 is sent as -150, and 0.7 as 70 after rounding.
                        long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        this.SetValue(bNewValue, corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;



                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Temperature_Corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Text that is not a number lands here and the previous text is restored.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        #endregion

        #region Method Tb_Temperature_Corr_Leave

        /// <summary>
        /// Sends the correction when its box loses focus.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, System.EventArgs e)
		{
			try
			{
                // Same XOR band as the other temperature values.
                if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200.00)
				{
                    Monitor.Enter(this);
                    long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                    // Sent as hundredths with corrtemp; for example, 2 becomes 200.
                    this.SetValue(bNewValue, corrtemp);
                    lastvalue = Tb_Temperature_Corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_Corr.Text = lastvalue;
                }
			}
			catch(Exception)
			{
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_Corr.Text = lastvalue;
			}
		}

        #endregion

        #region Method Tb_Temperature_Step_Enter

        /// <summary>
        /// Stores the step text on focus.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_Step.Text;
        }

        #endregion

        #region Method Tb_Temperature_Step_KeyDown

        /// <summary>
        /// Sends the step on Return through SetMaskValue rather than SetValue, as hundredths
        /// limited to one byte.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Plain inclusive range 0 to 2.55, so negative steps are rejected.
                    if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 && Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55)
				{
                        Monitor.Enter(this);
                        // Hundredths are cast to ushort. For example, 0.5 becomes 50 and 1 becomes
                        // 100.
                        ushort bNewValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        // The range tops out at 2.55. That becomes 255 after rounding, even though
                        // 2.55 * 100 is 254.99999999999997 in floating point, and 255 is the
                        // largest value that fits under the 0x00FF mask.
                        this.SetMaskValue(0x00FF, bNewValue, step1);
                        lastvalue = Tb_Temperature_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;



                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores lastvalue after the message for values outside 0 to 2.55.
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures show the same message.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        #endregion

        #region Method Tb_Temperature_Step_Leave
        
        /// <summary>
        /// Sends the step when its box loses focus, with the same range and masking as the Return
        /// handler.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, System.EventArgs e)
		{
			try
			{
                // 2.56 is rejected; 0 is accepted.
                if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 && Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55)
				{
                    Monitor.Enter(this);
                    // Rounds to whole hundredths before the ushort cast; 1.234 becomes 123.
                    ushort bNewValue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                    // step1 is the target, and the 0x00FF mask is passed with the value.
                    this.SetMaskValue(0x00FF, bNewValue, step1);
                    lastvalue = Tb_Temperature_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_Step.Text = lastvalue;
                }
			}
			catch(Exception)
			{
                // Parse failures and exceptions from SetMaskValue restore the box.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_Step.Text = lastvalue;
			}
		}

        #endregion

        #region Method Tb_Temperature_SetOutsideTemp_Enter

        /// <summary>
        /// Stores the outside temperature text on focus.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        #endregion

        #region Method Tb_Temperature_SetOutsideTemp_KeyDown 
        
        /// <summary>
        /// Sends the outside temperature on Return, in hundredths, with setoutsidetemp.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The accepted band is above -200 up to 199.99; -30 passes.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200.00)
				{
                        Monitor.Enter(this);
                        // Example: -30 becomes -3000.
                        long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        this.SetValue(bNewValue, setoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;



                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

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



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                // Parse failures restore lastvalue.
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }

        #endregion

        #region Method Tb_Temperature_SetOutsideTemp_Leave

        /// <summary>
        /// Sends the outside temperature when its box loses focus.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, System.EventArgs e)
		{
			try
			{
                // 199.995 fails because it is above 199.99.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long bNewValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                    // setoutsidetemp is the target for the hundredths value.
                    this.SetValue(bNewValue, setoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;



                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                }
			}
            catch (Exception)
            {
                // Non-numeric text ends here.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;



                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
		}

        #endregion

        #region Method Tb_Temperature_SetOutsideTemp_Min_Enter

        /// <summary>
        /// Captures the minimum outside temperature text on focus, so later rejected input in this
        /// box can be put back.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }

        #endregion                                    
    }
}
