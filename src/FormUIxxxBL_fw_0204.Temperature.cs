/*
 * Lets the user edit temperature settings in text boxes on the form, and sends each accepted value
 * to SetValue or SetMaskValue together with a target member such as settemp, mintemp, decplaces1
 * or step1. The text is parsed as a double, checked against a fixed window and scaled to an
 * integer. Temperature boxes are sent in hundredths, the two decimal-place boxes are packed into
 * one value, and the step box is limited to one byte of hundredths. Most boxes follow the same
 * cycle: Enter copies the text into the shared lastvalue field, and Return (KeyDown) or losing
 * focus (Leave) validates and writes. A successful write makes lastvalue the written text, while
 * rejected or unparsable text brings up a message box and resets the box to lastvalue. Every write
 * and its lastvalue update happen while the form's monitor is held.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;

    public partial class FormUIxxxBL_fw_0204 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Последнее значение поля перед входом в поле (для Enter, Leave)
        /// </summary>
        public string lastvalue;

        /// <summary>
        /// The handlers below read these boxes and write them back, putting lastvalue into a box
        /// when its input is rejected; the two decimal-place boxes are also read by each other's
        /// handlers.
        /// </summary>
        private TextBox Tb_Temperature_SetOutsideTemp;
        private TextBox Tb_Temperature_SetNightTemp;
        private TextBox Tb_Temperature_SetTemp;
        private TextBox Tb_Temperature_SetDayTemp;
        private TextBox Tb_Temperature_SetTemp_Min;
        private TextBox Tb_Temperature_SetTemp_Max;
        private TextBox Tb_Temperature_Step;
        /// <summary>
        /// DecShowPlace and DecSetPlace feed one target: any handler of either box parses both and
        /// sends them as a single packed value to decplaces1, so editing one also resends the
        /// other's current text.
        /// </summary>
        private TextBox Tb_Temperature_DecShowPlace;
        private TextBox Tb_Temperature_Corr;
        private TextBox Tb_Temperature_DecSetPlace;

        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any key other than Return skips parsing entirely, so typing leaves the value on
                // the target and lastvalue untouched.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR is true only when the value is at most 199.99 and above -200.00: 25
                    // gives true ^ false = true, 250 gives false ^ false = false, and -200 gives
                    // true ^ true = false.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))
                    {
                        // The form's monitor is held across the write and the lastvalue update, so
                        // other code that locks on the form instance cannot run between the two
                        // steps; lock releases it even if SetValue throws.
                        lock (this)
                        {
                        // Scaling to hundredths turns 21.5 into 2150. Convert.ToInt64 rounds to
                        // the nearest integer instead of truncating, so 0.29 * 100, which is
                        // 28.999999999999996 as a double, still becomes 29.
                        Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                        SetValue(intvalue, settemp);
                        // Set only after SetValue returns, so if the write throws, the catch
                        // restores the text the box had before this edit; after a write, later
                        // rejected input falls back to this value.
                        lastvalue = Tb_Temperature_SetTemp.Text;
                        }
                    }
                    else
                    {
                        // Parsable but out-of-range input lands here: the message is shown first,
                        // then the box is reset.
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        // lastvalue is one field for all boxes, so this restores the right text
                        // only when lastvalue was last set for this box.
                        Tb_Temperature_SetTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                // Reached when the text is not a number, for example an empty box, or when
                // SetValue throws; both cases get the same message and restore as out-of-range
                // input.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs when focus leaves SetTemp and ignores the key state, so pressing Return and then
        /// tabbing out calls SetValue twice with the same value.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same window as on Return: -199.999 passes because it is above -200.00, and
                // 199.995 fails because it is above 199.99.
                if ((System.Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))
                {
                    // Monitor.Enter and Monitor.Exit take and release the form's monitor around
                    // the same steps that the KeyDown handler wraps in lock.
                    System.Threading.Monitor.Enter(this);
                    // The sign is kept: -12.34 becomes -1234, passed as a signed Int64.
                    Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                    SetValue(intvalue, settemp);
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // When focus moves between boxes, the leaving box's Leave runs before the next
                    // box's Enter, so lastvalue still holds this box's text when it is restored
                    // here.
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {
                // Parse failures on Leave are handled the same way as on Return: message, then
                // restore.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot taken on focus. The Return and Leave handlers of this box restore it when input
        /// is rejected, until a successful write replaces it.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        /// <summary>
        /// Return path for the day temperature; it matches SetTemp except that the target is
        /// setdaytemp, so 18 is sent as 1800.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Exactly 199.99 is accepted (true ^ false), while 200 is refused (false ^
                    // false).
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        // 19.75 becomes 1975; the product is rounded by Convert.ToInt64 before the
                        // write.
                        Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                        SetValue(intvalue, setdaytemp);
                        // Updated while the monitor is still held, right after the write succeeds.
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected input shows the message and then puts back the text saved on
                        // Enter or by the last write.
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the day temperature: it repeats the Return checks so that a value typed
        /// and then tabbed away from is also written.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // -200.00 itself is refused, because both tests are true and XOR gives false.
                if ((System.Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    // -5.5 becomes -550.
                    Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                    SetValue(intvalue, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // lastvalue still holds this box's text here, because the next box's Enter has
                    // not run yet.
                    Tb_Temperature_SetDayTemp.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night temperature text on focus so rejected edits can be undone.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        /// <summary>
        /// Return path for the night temperature, written to setnighttemp in hundredths.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // 16 passes (true ^ false); 500 fails (false ^ false).
                    if ((System.Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        // 16.5 becomes 1650.
                        Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                        SetValue(intvalue, setnighttemp);
                        // From here on, a rejected edit of this box falls back to the value just
                        // written.
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        // The box is reset after the message box is closed.
                        Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                // Non-numeric text such as an empty box reaches this catch and is replaced by
                // lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the night temperature, with the same check and write as the Return path.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts values above -200.00 and up to 199.99, the same window as every
                // temperature box in this file.
                if ((System.Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    // -0.01 becomes -1.
                    Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                    SetValue(intvalue, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // Restores the text saved when focus entered this box, or the last value
                    // written from it.
                    Tb_Temperature_SetNightTemp.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {
                // Parse failures and exceptions from SetValue end here.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the display decimal-place text on focus.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        /// <summary>
        /// On Return, packs this box with DecSetPlace into one value and writes it to decplaces1.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Both bounds are checked here, so only a value from 0 to 2 passes this
                    // test.
                    if (System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 ^ System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) < 0)
                    {
                        // Both boxes are parsed inside the lock, so the packed value and lastvalue
                        // are updated together.
                        lock (this)
                        {
                        // Convert.ToInt64 rounds halves to even, so an accepted 1.5 is sent as 2
                        // and 0.5 as 0; the Int16 cast then narrows a value that is already 0 to
                        // 2.
                        Int16 Ch1 = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        // DecSetPlace is parsed here without a range check of its own. If its text
                        // is not a number, the exception reaches the catch, which shows the 0 -> 2
                        // message and restores DecShowPlace rather than DecSetPlace.
                        Int16 Ch2 = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // DecSetPlace goes into the high byte and DecShowPlace into the low byte:
                        // DecSetPlace 1 and DecShowPlace 2 give (1 << 8) + 2 = 258.
                        Int64 intvalue = System.Convert.ToInt16(Ch2 << 8) + System.Convert.ToInt16(Ch1);
                        // decplaces1 receives both settings at once, so both are rewritten
                        // whichever box was edited.
                        SetValue(intvalue, decplaces1);
                        // Only the edited box's text becomes lastvalue; the other box's text is
                        // not saved.
                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                    }
                    else
                    {
                        // Shown for numbers outside 0 to 2.
                        string message = "Only number (0 -> 2)";
                        string title = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                // Also reached when DecSetPlace holds text that cannot be parsed, since it is read
                // inside the same try.
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for DecShowPlace, doing the same packing and write to decplaces1 as on
        /// Return.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Relational operators bind tighter than ^, so this is (x <= 2) ^ (x < 0): 0
                // passes (true ^ false), -1 fails (true ^ true) and 3 fails (false ^ false).
                if (System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 ^ System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) < 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // The finally runs Monitor.Exit even when a conversion or SetValue throws, and
                    // the outer catch then shows the message.
                    try
                    {
                    Int16 Ch1 = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    Int16 Ch2 = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // DecSetPlace 2 and DecShowPlace 0 give 512.
                    Int64 intvalue = System.Convert.ToInt16(Ch2 << 8) + System.Convert.ToInt16(Ch1);
                    SetValue(intvalue, decplaces1);
                    lastvalue = Tb_Temperature_DecShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string title = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // The box goes back to its saved text.
                    Tb_Temperature_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {
                // Covers parse errors in either decimal-place box.
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-point decimal-place text on focus.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }

        /// <summary>
        /// On Return, validates DecSetPlace and sends the same packed pair to decplaces1 as the
        /// DecShowPlace handlers.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Only this box is range-checked to 0 to 2 here.
                    if (System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 ^ System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) < 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // DecShowPlace is still read because the packed value needs both fields;
                        // here it is the field parsed without a range check.
                        Int16 Ch1 = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        Int16 Ch2 = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // DecSetPlace 2 and DecShowPlace 1 give 513.
                        Int64 intvalue = System.Convert.ToInt16(Ch2 << 8) + System.Convert.ToInt16(Ch1);
                        SetValue(intvalue, decplaces1);
                        // lastvalue follows the edited box, DecSetPlace.
                        lastvalue = Tb_Temperature_DecSetPlace.Text;
                        }
                        finally
                        {
                        // Releases the monitor even if the conversion or SetValue threw.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string title = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        // Restores DecSetPlace, the box that was checked.
                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                // Also reached when DecShowPlace holds text that cannot be parsed; DecSetPlace is
                // reset in that case too.
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for DecSetPlace, identical in result to its Return path.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // 1 passes; 2.5 fails because it is above 2.
                if (System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 ^ System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) < 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Parsed in the same order as in the other decimal-place handlers: show field,
                    // then set field.
                    Int16 Ch1 = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    Int16 Ch2 = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // DecSetPlace 0 and DecShowPlace 2 give 2.
                    Int64 intvalue = System.Convert.ToInt16(Ch2 << 8) + System.Convert.ToInt16(Ch1);
                    SetValue(intvalue, decplaces1);
                    lastvalue = Tb_Temperature_DecSetPlace.Text;
                    }
                    finally
                    {
                    // Released in finally so that an exception cannot leave the form's monitor
                    // held.
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string title = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // DecSetPlace goes back to the value saved on Enter or by its last write.
                    Tb_Temperature_DecSetPlace.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum temperature text on focus.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }

        /// <summary>
        /// Return path for the minimum, written to mintemp in hundredths.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Only the fixed window is checked; the value is not compared with the Max
                    // box.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        // -10 becomes -1000.
                        Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        SetValue(intvalue, mintemp);
                        // A later rejected edit of this box returns to this text.
                        lastvalue = Tb_Temperature_SetTemp_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        // Reset after the message is closed.
                        Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                // Unparsable text and exceptions from SetValue end here.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the minimum, with the same check and write as on Return.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // For example, 5 passes (true ^ false) and -250 fails (true ^ true).
                if ((System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    // 7.25 becomes 725.
                    Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                    SetValue(intvalue, mintemp);
                    lastvalue = Tb_Temperature_SetTemp_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // Relies on lastvalue still holding this box's text when focus leaves.
                    Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {
                // Same message and restore as for out-of-range input.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum temperature text on focus.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }

        /// <summary>
        /// Return path for the maximum, written to maxtemp in hundredths.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Uses the same window as the minimum; the two boxes are checked
                    // independently.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        // 30.25 becomes 3025.
                        Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        SetValue(intvalue, maxtemp);
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        // The box is reset to lastvalue.
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                // Parse failures and SetValue exceptions land here.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the maximum.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // 199.99 passes; 199.999 fails.
                if ((System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    // 45 becomes 4500.
                    Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                    SetValue(intvalue, maxtemp);
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // Restores the text from Enter or from the last successful write.
                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {
                // Same handling as the Return path's catch.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the correction text on focus.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_Corr.Text;
        }

        /// <summary>
        /// Return path for the correction value, written to corrtemp in hundredths.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Negative corrections are accepted down to just above -200: -1.5 passes (true
                    // ^ false).
                    if ((System.Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        // -1.5 becomes -150.
                        Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        SetValue(intvalue, corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        // Rejected correction text is replaced by lastvalue.
                        Tb_Temperature_Corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                // Reached for text that is not a number.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the correction value.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, EventArgs e)
        {
            try
            {
                // 0 passes (true ^ false).
                if ((System.Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    // 0.3 * 100 is about 30.000000000000004, which Convert.ToInt64 rounds to 30.
                    Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                    SetValue(intvalue, corrtemp);
                    lastvalue = Tb_Temperature_Corr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // Restores the text saved on Enter or by the last write.
                    Tb_Temperature_Corr.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {
                // Parse errors and SetValue exceptions are handled the same way.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text on focus.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_Step.Text;
        }

        /// <summary>
        /// Step on Return. It is range-checked to one byte of hundredths and written with a
        /// mask.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers the write; other keys leave the box as typed.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The window is above -0.01 up to 2.55: 2.55 passes (true ^ false), 2.56 fails
                    // (false ^ false) and -0.01 fails (true ^ true).
                    if ((System.Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^
                        (System.Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is written in hundredths, so 1.5 becomes 150.
                        ushort intvalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        // The mask 0xff goes with the hundredths value; 2.55 * 100 is
                        // 254.99999999999997 as a double, which Convert.ToInt64 rounds to 255, the
                        // largest value within that mask.
                        SetMaskValue(0xff, intvalue, step1);
                        // Saved only after SetMaskValue returns.
                        lastvalue = Tb_Temperature_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Shown for steps outside the window.
                        string message = "Only number (0 -> 2,55)";
                        string title = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                // Unparsable step text and exceptions from SetMaskValue end here.
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the step, with the same check, scaling and masked write as on Return.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // A small negative such as -0.004 passes; -0.4 rounds to 0, so it is sent as 0.
                if ((System.Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^
                    (System.Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 0.5 becomes 50.
                    ushort intvalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                    // step1 is written through SetMaskValue with mask 0xff, not through SetValue.
                    SetMaskValue(0xff, intvalue, step1);
                    lastvalue = Tb_Temperature_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string title = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // The step box goes back to lastvalue.
                    Tb_Temperature_Step.Text = lastvalue;
                }
            }
            catch (Exception exp)
            {
                // Same message and restore as the range failure.
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the outside temperature text on focus.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        /// <summary>
        /// Return path for the outside temperature, written to setoutsidetemp in hundredths.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // For example, -30 passes (true ^ false) and -300 fails (true ^ true).
                    if ((System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        // -30 becomes -3000.
                        Int64 intvalue = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        SetValue(intvalue, setoutsidetemp);
                        // A later rejected edit of this box returns to this text.
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        // The box shows lastvalue again after the message.
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception exp)
            {
                // Non-numeric text or a SetValue exception ends here with the same restore.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }
    }
}
