using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    // Kompletní okno s FW pro nastavení široké škály konfigurací.
    public partial class FormUI_fw_0138 : Form
    {
        /// <summary>
        /// Accepts the remote 2 minimum when focus leaves the box. The text is parsed in the
        /// current culture, so the decimal separator must match it (the messages show a comma), and
        /// empty or non-numeric text throws a FormatException that lands in the catch block below.
        /// </summary>
        private void Tb_Rem2_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one comparison holds, which makes the accepted
                // range -200 < x <= 199.99. For 50 the first comparison is true and the second
                // false, so it passes. For 250 both are false and for -250 both are true, so both
                // are rejected.
                if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Rem2_Min.Text) <= -200)
                {
                    // Holds the form's monitor while the value is written, serialising this with
                    // any other code that locks on the same form instance; Monitor is re-entrant,
                    // so a nested lock taken on the same thread does not block.
                    Monitor.Enter(this);

                    // Scales to hundredths so the value travels as an integer: 12,34 becomes 1234.
                    // Convert.ToInt64 rounds to the nearest integer instead of truncating, which
                    // matters because a product such as 1,15 × 100 can come out just under 115 in
                    // double arithmetic. Since the lower bound is open at -200, an entry like
                    // -199,999 passes the check and scales to -20000.
                    Int64 Value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100);

                    SetValue(Value, minremote2);

                    // Records the accepted text so that a later rejected entry in this box falls
                    // back to it.
                    lastvalue = Tb_Rem2_Min.Text;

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

                    // Puts the saved text back so the rejected text does not stay in the box.
                    Tb_Rem2_Min.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached when parsing fails or anything else in the try block throws; it shows
                // the same message as the out-of-range branch and restores lastvalue the same way.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem2_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text as the box gains focus; the KeyDown and Leave handlers below restore it
        /// if an edit is rejected.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Commits the remote 2 maximum when the user presses Enter; every other key falls through
        /// without touching the value or lastvalue. Leave repeats the same validation and send, so
        /// pressing Enter and then moving focus away calls SetValue twice with the same number.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same XOR test as the Leave handlers: accepted only when -200 < x <= 199.99.
                    if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);

                        Int64 Value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);

                        // The scaled hundredths go to SetValue with maxremote2 as the target; 150
                        // entered here is sent as 15000.
                        SetValue(Value, maxremote2);

                        lastvalue = Tb_Rem2_Max.Text;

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

                        Tb_Rem2_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // The text is parsed only after Enter was pressed, so this catch runs only for
                // Enter presses.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Sends the remote 2 maximum whenever the box loses focus, even when the text was not
        /// changed, using the same range check and hundredths scaling as the KeyDown handler.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
                {
                    Monitor.Enter(this);

                    Int64 Value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);

                    SetValue(Value, maxremote2);

                    lastvalue = Tb_Rem2_Max.Text;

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

                    Tb_Rem2_Max.Text = lastvalue;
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

                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the show-place text on focus so a rejected entry can be undone from lastvalue.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_ShowPlace.Text;
        }

        /// <summary>
        /// Commits the number of shown decimal places for remote 2 on the Enter key. The value sent
        /// combines this box with Tb_Rem2_SetPlace, so editing either box resends both digits.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //pokud je stisknuta enter a je hodnota v rozmezí
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds are inclusive, so 0, 1 and 2 pass; a fractional entry such as
                    // 1,4 also passes here and is rounded when converted below.
                    if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2)
                    {
                        // Unlike the value handlers, the lock here is released in a finally block,
                        // so if parsing of the other box throws below, the lock is freed before
                        // control reaches the outer catch.
                        Monitor.Enter(this);
                        try
                        {

                        // Convert.ToInt64 rounds to the nearest integer, so 1,4 becomes 1; the
                        // cast to Int16 is lossless for the 0 to 2 range checked above.
                        Int16 show_place = (Int16)Convert.ToInt64(Convert.ToDouble
                            (Tb_Rem2_ShowPlace.Text));

                        // Reads the companion set-place box, which this handler does not
                        // range-check; if its text cannot be parsed, the exception goes to the
                        // outer catch, which restores this box rather than the other one.
                        Int16 set_place = (Int16)Convert.ToInt64(Convert.ToDouble
                            (Tb_Rem2_SetPlace.Text));

                        // Packs set place into the high byte and show place into the low byte: set
                        // 1 and show 2 give (1 << 8) + 2 = 258, which is 0x0102. The shift is done
                        // in int, and Convert.ToInt16 throws OverflowException if the companion
                        // box holds a number too large to fit, which again lands in the catch.
                        long Value = Convert.ToInt16(set_place << 8) + Convert.ToInt16(show_place);

                        // Both place digits are sent together under decplaces5 as one value.
                        SetValue(Value, decplaces5);

                        lastvalue = Tb_Rem2_ShowPlace.Text;

                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Numeric but out of range: the message names the allowed range and
                        // lastvalue is restored below.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Rem2_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse and overflow failures end here, with the same message and restore as an
                // out-of-range entry.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the KeyDown handler above, with the same inclusive 0 to 2
        /// check and the same packing of both place boxes.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {

                    Int16 show_place = (Int16)Convert.ToInt64(Convert.ToDouble
                        (Tb_Rem2_ShowPlace.Text));

                    Int16 set_place = (Int16)Convert.ToInt64(Convert.ToDouble
                        (Tb_Rem2_SetPlace.Text));

                    // Show place 0 with set place 2 gives 512 (0x0200).
                    long Value = Convert.ToInt16(set_place << 8) + Convert.ToInt16(show_place);

                    SetValue(Value, decplaces5);

                    lastvalue = Tb_Rem2_ShowPlace.Text;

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

                    Tb_Rem2_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the set-place text on focus for undo.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// Commits the remote 2 set place on Enter; this box supplies the high byte of the packed
        /// value, and the show-place box is read only to fill the low byte.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {

                        // The show-place box is read without a range check here; only the box
                        // being edited is validated.
                        Int16 show_place = (Int16)Convert.ToInt64(Convert.ToDouble
                            (Tb_Rem2_ShowPlace.Text));

                        Int16 set_place = (Int16)Convert.ToInt64(Convert.ToDouble
                            (Tb_Rem2_SetPlace.Text));

                        // Set place 2 and show place 1 pack to 513 (0x0201).
                        long Value = Convert.ToInt16(set_place << 8) + Convert.ToInt16(show_place);

                        SetValue(Value, decplaces5);

                        // Stores this box's text, not the show-place text, as the new fallback.
                        lastvalue = Tb_Rem2_SetPlace.Text;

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

                        Tb_Rem2_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the set-place KeyDown handler, sending the same packed value
        /// under decplaces5.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {

                    Int16 show_place = (Int16)Convert.ToInt64(Convert.ToDouble
                        (Tb_Rem2_ShowPlace.Text));

                    Int16 set_place = (Int16)Convert.ToInt64(Convert.ToDouble
                        (Tb_Rem2_SetPlace.Text));

                    long Value = Convert.ToInt16(set_place << 8) + Convert.ToInt16(show_place);

                    SetValue(Value, decplaces5);

                    lastvalue = Tb_Rem2_SetPlace.Text;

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

                    Tb_Rem2_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the remote 3 value text on focus.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// Commits the remote 3 value on Enter, using the same -200 &lt; x &lt;= 199.99 test and
        /// hundredths scaling as the remote 2 limits.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
                    {
                        Monitor.Enter(this);

                        // -199,99 is sent as -19999 and 199,99 as 19999.
                        Int64 Value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text) * 100);

                        // The scaled value goes to SetValue with remote3 as the target.
                        SetValue(Value, remote3);

                        lastvalue = Tb_Rem3_Value.Text;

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

                        // A rejected value is replaced by the text saved on focus or on the last
                        // accepted entry.
                        Tb_Rem3_Value.Text = lastvalue;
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

                Tb_Rem3_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart; it re-sends the value even if Enter already sent it.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Rem3_Value.Text) <= -200)
                {
                    Monitor.Enter(this);

                    // An entry of 0,5 is sent as 50.
                    Int64 Value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Value.Text) * 100);

                    SetValue(Value, remote3);

                    lastvalue = Tb_Rem3_Value.Text;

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

                    Tb_Rem3_Value.Text = lastvalue;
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

                Tb_Rem3_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the remote 3 step text on focus.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Step.Text;
        }

        /// <summary>
        /// Commits the remote 3 step on Enter. Unlike the other boxes, the step is placed in the
        /// high byte and written through SetMaskValue, and the shifted result is also kept in the
        /// shortvalue field.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts 0 < x <= 2.55: for 0 both comparisons are true, so zero
                    // itself is rejected, and anything above 2.55 makes both false. The upper
                    // bound keeps the scaled step within one byte.
                    if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^     Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
                    {
                        Monitor.Enter(this);

                        // Scales to hundredths and shifts into the high byte: 1,5 gives 150, then
                        // 150 << 8 = 38400 (0x9600). The largest allowed entry, 2,55, gives 255 <<
                        // 8 = 65280 (0xFF00), which still fits the ushort.
                        ushort Value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);

                        // shortvalue keeps a copy of the shifted step; the Leave handler below
                        // does not update it.
                        shortvalue = Value;

                        // The 0xff00 mask covers exactly the high byte that the shifted step
                        // occupies.
                        SetMaskValue((long)0xff00, shortvalue, step3);

                        lastvalue = Tb_Rem3_Step.Text;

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

                        Tb_Rem3_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the step KeyDown handler; it passes the shifted value straight
        /// to SetMaskValue without storing it in shortvalue.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55 ^
                    Convert.ToDouble(Tb_Rem3_Step.Text) <= 0)
                {
                    Monitor.Enter(this);

                    // Same scaling as above: 0,01 becomes 1 << 8 = 256 (0x0100).
                    ushort Value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);

                    SetMaskValue((long)0xff00, Value, step3);

                    lastvalue = Tb_Rem3_Step.Text;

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

                    Tb_Rem3_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the remote 3 minimum text on focus.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// Commits the remote 3 minimum on Enter with the -200 &lt; x &lt;= 199.99 check. This
        /// handler, its Leave counterpart and both remote 3 maximum handlers neither record the
        /// accepted text in lastvalue nor restore it on rejection, so a rejected entry only shows
        /// the message and stays in the box.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);

                        Int64 Value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text) * 100);

                        // Sent under minremote3; 10 entered here is sent as 1000.
                        SetValue(Value, minremote3);

                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The typed text is left in place; only the message is shown.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures also just show the message, and lastvalue still holds the text
                // saved when the box gained focus.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the minimum KeyDown handler; because nothing is restored on
        /// rejection, a rejected entry is checked and rejected again on every later focus loss
        /// until it is corrected.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Rem3_Min.Text) <= -200)
                {
                    Monitor.Enter(this);

                    Int64 Value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Min.Text) * 100);

                    SetValue(Value, minremote3);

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
            }
        }

        /// <summary>
        /// Snapshots the remote 3 maximum text on focus.
        /// </summary>
        private void Tb_Rem3_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_Max.Text;
        }

        /// <summary>
        /// Commits the remote 3 maximum on Enter, with the same range, scaling and no-restore
        /// behaviour as the remote 3 minimum.
        /// </summary>
        private void Tb_Rem3_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);

                        Int64 Value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text) * 100);

                        // Sent under maxremote3; -5,25 is sent as -525.
                        SetValue(Value, maxremote3);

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
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the maximum KeyDown handler.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
                {
                    Monitor.Enter(this);

                    Int64 Value = Convert.ToInt64(Convert.ToDouble(Tb_Rem3_Max.Text) * 100);

                    SetValue(Value, maxremote3);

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
            }
        }

        /// <summary>
        /// Snapshots the remote 3 show-place text on focus.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// Commits the remote 3 show place on Enter and packs it with Tb_Rem3_SetPlace in the same
        /// way as for remote 2. It also resizes Tb_Rem3_Value.MaxLength to fit the chosen number of
        /// decimals.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {

                        Int16 show_place = (Int16)Convert.ToInt64(Convert.ToDouble
                            (Tb_Rem3_ShowPlace.Text));

                        Int16 set_place = (Int16)Convert.ToInt64(Convert.ToDouble
                            (Tb_Rem3_SetPlace.Text));

                        // Set place 1 and show place 0 pack to 256 (0x0100).
                        long Value = Convert.ToInt16(set_place << 8) + Convert.ToInt16(show_place);

                        // The packed places for remote 3 go under decplaces6.
                        SetValue(Value, decplaces6);

                        lastvalue = Tb_Rem3_ShowPlace.Text;

                        // Compares the raw text, not the parsed number, so an entry such as 2,0
                        // passes the numeric check and is sent as 2 but matches none of these
                        // branches, leaving MaxLength as it was.
                        if (Tb_Rem3_ShowPlace.Text == "2")
                        {
                            // Seven characters fit a signed value with two decimals such as
                            // -199,99.
                            Tb_Rem3_Value.MaxLength = 7;
                        }
                        else
                            if (Tb_Rem3_ShowPlace.Text == "1")
                            {
                                // One decimal fewer allows one character fewer, as in -199,9.
                                Tb_Rem3_Value.MaxLength = 6;
                            }
                            else
                                if (Tb_Rem3_ShowPlace.Text == "0")
                                {
                                    Tb_Rem3_Value.MaxLength = 5;
                                }


                        }
                        finally
                        {
                        // The lock is released here even when parsing or the MaxLength update
                        // throws.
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

                        // Restores the saved show-place text; MaxLength is not touched on this
                        // path.
                        Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the show-place KeyDown handler, including the MaxLength
        /// update.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {

                    Int16 show_place = (Int16)Convert.ToInt64(Convert.ToDouble
                        (Tb_Rem3_ShowPlace.Text));

                    Int16 set_place = (Int16)Convert.ToInt64(Convert.ToDouble
                        (Tb_Rem3_SetPlace.Text));

                    long Value = Convert.ToInt16(set_place << 8) + Convert.ToInt16(show_place);

                    SetValue(Value, decplaces6);

                    lastvalue = Tb_Rem3_ShowPlace.Text;

                    if (Tb_Rem3_ShowPlace.Text == "2")
                    {
                        Tb_Rem3_Value.MaxLength = 7;
                    }
                    else
                        if (Tb_Rem3_ShowPlace.Text == "1")
                        {
                            Tb_Rem3_Value.MaxLength = 6;
                        }
                        else
                            if (Tb_Rem3_ShowPlace.Text == "0")
                            {
                                Tb_Rem3_Value.MaxLength = 5;
                            }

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

                    Tb_Rem3_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshots the remote 3 set-place text on focus.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// Commits the remote 3 set place on Enter; unlike the show-place handlers it does not
        /// change Tb_Rem3_Value.MaxLength.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {

                        Int16 show_place = (Int16)Convert.ToInt64(Convert.ToDouble
                            (Tb_Rem3_ShowPlace.Text));

                        Int16 set_place = (Int16)Convert.ToInt64(Convert.ToDouble
                            (Tb_Rem3_SetPlace.Text));

                        // Set place 2 and show place 2 pack to 514 (0x0202).
                        long Value = Convert.ToInt16(set_place << 8) + Convert.ToInt16(show_place);

                        SetValue(Value, decplaces6);

                        lastvalue = Tb_Rem3_SetPlace.Text;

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

                        Tb_Rem3_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the set-place KeyDown handler, sending the same packed value
        /// under decplaces6.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {

                    Int16 show_place = (Int16)Convert.ToInt64(Convert.ToDouble
                        (Tb_Rem3_ShowPlace.Text));

                    Int16 set_place = (Int16)Convert.ToInt64(Convert.ToDouble
                        (Tb_Rem3_SetPlace.Text));

                    long Value = Convert.ToInt16(set_place << 8) + Convert.ToInt16(show_place);

                    SetValue(Value, decplaces6);

                    lastvalue = Tb_Rem3_SetPlace.Text;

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

                    Tb_Rem3_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the remote 4 value text into the shared lastvalue field as the box gains focus,
        /// in the same way as the other Enter handlers do for their boxes.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Value.Text;
        }
    }
}
