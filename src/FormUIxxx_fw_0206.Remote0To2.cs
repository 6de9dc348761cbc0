/*
 * Checks numbers typed into the text boxes of three remote channels (Rem0, Rem1, Rem2) and writes
 * each accepted entry, turned into an integer, through SetValue or SetMaskValue to the target held
 * in fields such as remote1, minremote1, step2 or decplaces4. Each box follows the same cycle: its
 * Enter handler saves the current text in the shared lastvalue field, and its KeyDown handler (on
 * Return only) and its Leave handler parse the text, check the range, and write the value while
 * holding a lock on the form. On rejection or on any exception the handler shows a message box
 * and, in most handlers, puts lastvalue back into the box. Values are sent in hundredths, step
 * sizes are packed into one byte of a masked word, and the SetPlace and ShowPlace boxes of a
 * channel share one word, so each edit reads both boxes. Because lastvalue is a single field for
 * every box, a rollback restores the right text only when the Enter handler of the same box ran
 * last.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0206
    {
        /// <summary>
        /// On Return, accepts a SetPlace of 0 to 2 and writes it to decplaces3 in one word with
        /// Tb_Rem0_ShowPlace. Other keys return at once, so nothing is checked while the user is
        /// still typing.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are inclusive, and the text is compared as a double, so 1.5
                    // passes here. The write below then rounds it with Convert.ToInt64, which
                    // rounds halves to the even neighbour: 1.5 becomes 2 and 0.5 becomes 0.
                    if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)
                    {
                        // The lock on the form is released in the finally block, so a conversion
                        // that throws inside still frees the monitor before the outer catch shows
                        // its message.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // ShowPlace is read from the neighbouring box without its own range check.
                        // If that text does not parse, the exception reaches the catch below, and
                        // it is this SetPlace box that is reset to lastvalue.
                        short byte01 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)));
                        short byte00 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text)));
                        // SetPlace goes in the high byte and ShowPlace in the low byte. For
                        // example, SetPlace 2 with ShowPlace 1 gives (2 << 8) + 1 = 513, or
                        // 0x0201.
                        long value = ((Convert.ToInt16(byte00 << 8)) + (Convert.ToInt16(byte01)));
                        SetValue(value, decplaces3);
                        // Saving the accepted text makes it the value that a later rejection in
                        // this box restores.
                        lastvalue = Tb_Rem0_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Parsed values outside 0 to 2, such as 3 or -1, land here. Nothing is
                        // written, and the box gets lastvalue back.
                        string message = ("Only number (0 -> 2)");
                        string caption = ("Only number (0 -> 2)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_SetPlace.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // Reached when the text is not a number in the current culture (an empty box, for
                // example) or when a conversion or the write throws. It applies the same message
                // and rollback as an out-of-range value.
                string message = ("Only number (0 -> 2)");
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs when focus leaves the box and repeats the KeyDown check and write without needing
        /// Return. A value already accepted with Return is therefore written a second time when the
        /// user tabs away.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(Object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // As in the KeyDown handler, the ShowPlace text must also parse, or the whole
                    // write is abandoned through the catch.
                    short byte01 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)));
                    short byte00 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text)));
                    long value = ((Convert.ToInt16(byte00 << 8)) + (Convert.ToInt16(byte01)));
                    SetValue(value, decplaces3);
                    lastvalue = Tb_Rem0_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = ("Only number (0 -> 2)");
                    string caption = ("Only number (0 -> 2)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_SetPlace.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = ("Only number (0 -> 2)");
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text as focus arrives so that this box's KeyDown and Leave handlers can
        /// restore it. This overwrites whatever another box last left in the shared lastvalue.
        /// </summary>
        private void Tb_Rem1_Value_Enter(Object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Value.Text;
        }

        /// <summary>
        /// On Return, accepts a value greater than -200 and at most 199.99, and writes it to
        /// remote1 in hundredths.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test holds and the second fails, that is
                    // -200 < x <= 199.99. For example, 150 gives true ^ false and is accepted,
                    // -200 gives true ^ true, and 250 gives false ^ false, so both are rejected.
                    if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Rounding instead of truncating keeps the hundredths exact. As a double,
                        // 0.29 * 100 is 28.999999999999996; Convert.ToInt64 rounds it to 29, where
                        // a cast would give 28. Likewise -5.5 becomes -550.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                        // Writes to the register selected by remote1, as the Leave handler does.
                        SetValue(value, remote1);
                        lastvalue = Tb_Rem1_Value.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        // A parsed value outside the range lands here. Nothing is written, and the
                        // box goes back to the text saved in lastvalue.
                        string message = ("Only number (-199,99 -> +199,99)");
                        string caption = ("Only number (-199,99 -> +199,99)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // Text that does not parse, such as an empty box or letters, gets the same message
                // and rollback as an out-of-range value.
                string message = ("Only number (-199,99 -> +199,99)");
                string caption = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }


        /// <summary>
        /// Uses the same range and hundredths scaling as the KeyDown handler but runs on focus
        /// loss, so the value reaches remote1 even if Return was never pressed.
        /// </summary>
        private void Tb_Rem1_Value_Leave(Object sender, EventArgs e)
        {
            try
            {
                // The XOR again limits the value to -200 < x <= 199.99; -200 itself is rejected.
                if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                    SetValue(value, remote1);
                    lastvalue = Tb_Rem1_Value.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = ("Only number (-199,99 -> +199,99)");
                    string caption = ("Only number (-199,99 -> +199,99)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Value.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text so the Leave handler can restore it; the KeyDown handler of this box
        /// never reads it.
        /// </summary>
        private void Tb_Rem1_Step_Enter(Object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }

        /// <summary>
        /// On Return, accepts a step greater than 0 and at most 2.55, and writes it in hundredths
        /// into the high byte of the step2 word.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR gives 0 < x <= 2.55, so zero and negative steps make both tests true
                    // and are rejected. The upper bound keeps the scaled step at 255 or less,
                    // which fits one byte.
                    if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The step in hundredths is shifted into bits 8 to 15 to line up with the
                        // 0xFF00 mask passed with it. For example, 1.5 becomes 150, and 150 << 8 =
                        // 38400, or 0x9600. The largest accepted step, 255 << 8 = 65280, still
                        // fits the ushort.
                        ushort byte00 = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8);
                        // This path does not update lastvalue, so lastvalue keeps the text from
                        // when focus arrived. The Leave handler checks the box and writes it again
                        // when focus moves.
                        SetMaskValue(0xFF00, byte00, step2);
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        // The rejected text stays in the box here. It is rolled back only when the
                        // Leave handler rejects it again.
                        string message = ("Only number (0 -> 2,55)");
                        string caption = ("Only number (0 -> 2,55)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }

                }
            }

            catch (Exception)
            {
                // A parse failure here also leaves the typed text in place; Leave is where it gets
                // replaced by lastvalue.
                string message = ("Only number (0 -> 2,55)");
                string caption = ("Only number (0 -> 2,55)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

            }
        }

        /// <summary>
        /// Uses the same range and high-byte packing as the KeyDown handler, run on focus loss.
        /// Unlike the KeyDown handler, this one saves accepted text in lastvalue and restores
        /// lastvalue on rejection.
        /// </summary>
        private void Tb_Rem1_Step_Leave(Object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The step is scaled by 100 with round-to-nearest, then shifted left 8 bits;
                    // for example, 2.55 gives 255, then 0xFF00.
                    ushort byte00 = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8);
                    SetMaskValue(0xFF00, byte00, step2);
                    lastvalue = Tb_Rem1_Step.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = ("Only number (0 -> 2,55)");
                    string caption = ("Only number (0 -> 2,55)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Step.Text = lastvalue;
                }

            }

            catch (Exception)
            {
                string message = ("Only number (0 -> 2,55)");
                string caption = ("Only number (0 -> 2,55)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Step.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the minimum's text for the Leave handler's rollback.
        /// </summary>
        private void Tb_Rem1_Min_Enter(Object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// On Return, writes a lower limit in hundredths to minremote1 after the same -200 &lt; x
        /// &lt;= 199.99 check used for the value box.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, -12.5 becomes -1250 and 199.99 becomes 19999.
                        long min = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                        SetValue(min, minremote1);
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // This handler neither saves the accepted text nor rolls back rejected
                        // text; the box keeps what was typed until Leave checks it.
                        string message = ("Only number (-199,99 -> +199,99)");
                        string caption = ("Only number (-199,99 -> +199,99)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }

                }
            }

            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

            }
        }

        /// <summary>
        /// Repeats the check and the write to minremote1 on focus loss and, unlike the KeyDown
        /// handler, updates lastvalue or rolls back to it.
        /// </summary>
        private void Tb_Rem1_Min_Leave(Object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Scales by 100 with round-to-nearest, as in every limit and value handler in
                    // this file.
                    long min = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                    SetValue(min, minremote1);
                    lastvalue = Tb_Rem1_Min.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = ("Only number (-199,99 -> +199,99)");
                    string caption = ("Only number (-199,99 -> +199,99)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Min.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum's text for the Leave handler's rollback.
        /// </summary>
        private void Tb_Rem1_Max_Enter(Object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// Handles the upper limit the same way the minimum handler does: same range and hundredths
        /// scaling, written to maxremote1, with lastvalue left untouched.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        long max = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                        SetValue(max, maxremote1);
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The rejected text stays in the box until the Leave handler rolls it
                        // back.
                        string message = ("Only number (-199,99 -> +199,99)");
                        string caption = ("Only number (-199,99 -> +199,99)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }

                }
            }

            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

            }
        }

        /// <summary>
        /// Checks and writes the maximum again on focus loss, saving accepted text or restoring
        /// lastvalue.
        /// </summary>
        private void Tb_Rem1_Max_Leave(Object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 100 becomes 10000.
                    long max = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                    SetValue(max, maxremote1);
                    lastvalue = Tb_Rem1_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = ("Only number (-199,99 -> +199,99)");
                    string caption = ("Only number (-199,99 -> +199,99)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Max.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the ShowPlace text so a rejection can restore it.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(Object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }

        /// <summary>
        /// On Return, accepts a ShowPlace of 0 to 2 and writes the whole decplaces4 word again. The
        /// Rem1 SetPlace box must also hold a number that parses, or nothing is written.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are inclusive; a fraction such as 0.5 passes and is then rounded
                    // half to even, giving 0.
                    if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        short byte01 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text)));
                        short byte00 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text)));
                        // Uses the same layout as the Rem0 word. For example, Rem1 SetPlace 1 with
                        // ShowPlace 2 gives (1 << 8) + 2 = 258, or 0x0102. The SetPlace byte is
                        // read from its own box, so both halves are always sent together.
                        long value = ((Convert.ToInt16(byte00 << 8)) + (Convert.ToInt16(byte01)));
                        SetValue(value, decplaces4);
                        lastvalue = Tb_Rem1_ShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = ("Only number (0 -> 2)");
                        string caption = ("Only number (0 -> 2)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_ShowPlace.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // A parse failure in either this box or the SetPlace box ends here and resets only
                // this box.
                string message = ("Only number (0 -> 2)");
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Checks and writes decplaces4 on focus loss, in the same way as the KeyDown handler.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(Object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // The low byte comes from this box and the high byte from Tb_Rem1_SetPlace, as
                    // in every decplaces4 write.
                    short byte01 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text)));
                    short byte00 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text)));
                    long value = ((Convert.ToInt16(byte00 << 8)) + (Convert.ToInt16(byte01)));
                    SetValue(value, decplaces4);
                    lastvalue = Tb_Rem1_ShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = ("Only number (0 -> 2)");
                    string caption = ("Only number (0 -> 2)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_ShowPlace.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = ("Only number (0 -> 2)");
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the SetPlace text for rollback in this box's handlers.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(Object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }

        /// <summary>
        /// On Return, writes both place settings to decplaces4 and then sets the maximum text
        /// length of Tb_Rem1_Value to suit the chosen number of decimals.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        short byte01 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text)));
                        short byte00 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text)));
                        // Uses the same word layout as the ShowPlace handlers: SetPlace 2 with
                        // ShowPlace 0 gives 512, or 0x0200.
                        long value = ((Convert.ToInt16(byte00 << 8)) + (Convert.ToInt16(byte01)));
                        SetValue(value, decplaces4);
                        // The MaxLength update below compares the exact text. An accepted entry
                        // such as "02" changes decplaces4 but leaves the length limit as it was.
                        // Each extra decimal place allows one more character: 5, 6, then 7.
                        lastvalue = Tb_Rem1_SetPlace.Text;
                        //změna délky textboxu
                        if (Tb_Rem1_SetPlace.Text == "2")
                        { Tb_Rem1_Value.MaxLength = 7; }
                        else if (Tb_Rem1_SetPlace.Text == "1")
                        { Tb_Rem1_Value.MaxLength = 6; }

                        else if (Tb_Rem1_SetPlace.Text == "0")
                        { Tb_Rem1_Value.MaxLength = 5; }
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = ("Only number (0 -> 2)");
                        string caption = ("Only number (0 -> 2)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_SetPlace.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // If either place box fails to parse, the write and the MaxLength change are both
                // skipped, and this box is reset.
                string message = ("Only number (0 -> 2)");
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_SetPlace.Text = lastvalue;

            }
        }

        /// <summary>
        /// Writes the same word as the KeyDown handler on focus loss but does not change
        /// Tb_Rem1_Value.MaxLength; only a Return in this box does that.
        /// </summary>
        private void Tb_Rem1_SetPlace_Leave(Object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // ShowPlace supplies the low byte and SetPlace the high byte, as in the
                    // KeyDown path.
                    short byte01 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text)));
                    short byte00 = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text)));
                    long value = ((Convert.ToInt16(byte00 << 8)) + (Convert.ToInt16(byte01)));
                    SetValue(value, decplaces4);
                    lastvalue = Tb_Rem1_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = ("Only number (0 -> 2)");
                    string caption = ("Only number (0 -> 2)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_SetPlace.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = ("Only number (0 -> 2)");
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the value text so this box's handlers can restore it.
        /// </summary>
        private void Tb_Rem2_Value_Enter(Object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Value.Text;
        }

        /// <summary>
        /// Applies the same range, hundredths scaling and rollback as the Rem1 value box, but
        /// writes to remote2.
        /// </summary>
        private void Tb_Rem2_Value_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts only -200 < x <= 199.99.
                    if ((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 0.29 gives 29 and -150.5 gives -15050 once rounded.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
                        SetValue(value, remote2);
                        lastvalue = Tb_Rem2_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = ("Only number (-199,99 -> +199,99)");
                        string caption = ("Only number (-199,99 -> +199,99)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem2_Value.Text = lastvalue;
                    }

                }
            }

            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Checks and writes remote2 again on focus loss; a value already accepted with Return is
        /// sent a second time.
        /// </summary>
        private void Tb_Rem2_Value_Leave(Object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
                    SetValue(value, remote2);
                    lastvalue = Tb_Rem2_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = ("Only number (-199,99 -> +199,99)");
                    string caption = ("Only number (-199,99 -> +199,99)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_Value.Text = lastvalue;
                }

            }

            catch (Exception)
            {
                string message = ("Only number (-199,99 -> +199,99)");
                string caption = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text for rollback in both of this box's handlers.
        /// </summary>
        private void Tb_Rem2_Step_Enter(Object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Step.Text;
        }

        /// <summary>
        /// On Return, accepts 0 &lt; x &lt;= 2.55 like the Rem1 step, but writes the hundredths
        /// unshifted into the low byte of step3, which the 0x00FF mask selects.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 1.5 gives 150, or 0x0096, in bits 0 to 7. The 2.55 limit
                        // keeps the result at 255 or less, inside the masked byte.
                        ushort byte00 = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100)));
                        SetMaskValue(0x00FF, byte00, step3);
                        lastvalue = Tb_Rem2_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = ("Only number (0 -> 2,55)");
                        string caption = ("Only number (0 -> 2,55)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Unlike the Rem1 step KeyDown handler, this one restores lastvalue on
                        // rejection.
                        Tb_Rem2_Step.Text = lastvalue;
                    }

                }
            }

            catch (Exception)
            {
                string message = ("Only number (0 -> 2,55)");
                string caption = ("Only number (0 -> 2,55)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the same range and low-byte write as the KeyDown handler on focus loss, with the
        /// same save and rollback of lastvalue.
        /// </summary>
        private void Tb_Rem2_Step_Leave(Object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // No shift is applied here: the low byte holds the step, matching the 0x00FF
                    // mask.
                    ushort byte00 = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100)));
                    SetMaskValue(0x00FF, byte00, step3);
                    lastvalue = Tb_Rem2_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = ("Only number (0 -> 2,55)");
                    string caption = ("Only number (0 -> 2,55)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_Step.Text = lastvalue;
                }

            }

            catch (Exception)
            {
                string message = ("Only number (0 -> 2,55)");
                string caption = ("Only number (0 -> 2,55)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum's text for rollback.
        /// </summary>
        private void Tb_Rem2_Min_Enter(Object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// On Return, writes a lower limit in hundredths to minremote2. Unlike the Rem1 minimum
        /// handler, it saves accepted text in lastvalue and restores lastvalue on rejection.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Min.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, -12.5 becomes -1250 and 199.99 becomes 19999.
                        long min = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100);
                        SetValue(min, minremote2);
                        lastvalue = Tb_Rem2_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = ("Only number (-199,99 -> +199,99)");
                        string caption = ("Only number (-199,99 -> +199,99)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem2_Min.Text = lastvalue;
                    }

                }
            }

            catch (Exception)
            {
                // Non-numeric text, including an empty box, gets the range message and is replaced
                // by lastvalue.
                string message = ("Only number (-199,99 -> +199,99)");
                string caption = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }

        }
    }
}
