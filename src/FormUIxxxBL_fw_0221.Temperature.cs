/*
 * Lets an operator edit temperature settings in text boxes and send each accepted value out
 * through SetValue or SetMaskValue. Entering a box copies its text into the shared lastvalue
 * field. Pressing Return or leaving the box then parses the text, checks it against a range,
 * scales it, and writes it while holding the form's monitor, and the written text becomes the
 * saved one. Text that is refused or cannot be parsed shows a message box and puts the saved text
 * back, so nothing is written. Temperatures are sent as signed hundredths and the step as
 * hundredths through a masked write. The two decimal-places boxes build one packed value from the
 * text of both boxes.
 */
namespace Caldelio
{
	using System;
	using System.Windows.Forms;
	using ESG.RcWare.SCADA.Runtime.Shared;

	/// <summary>
	/// Summary description for FormUIxxxBL_fw_0221.
	/// </summary>
	public partial class FormUIxxxBL_fw_0221 : System.Windows.Forms.Form
	{
        #region events
        /// <summary>
        /// One lastvalue field serves every box on this screen. Each Enter handler overwrites it,
        /// and this works because a box's Leave runs before the next box's Enter.
        /// </summary>
        private void Tb_Temperature_SetTemp_Enter(System.Object sender, System.EventArgs e)
        {
            // The raw text is saved, not a parsed number. Whatever the box shows on entry, even
            // empty or non-numeric text, is what a later refusal puts back.
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Only Return triggers a write here. Leaving the box triggers the same check and write
        /// again, so pressing Return and then moving away writes the value twice.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The try covers parsing, the range test and the write. An empty box or letters throw
            // FormatException, and a number too large for a long after scaling throws
            // OverflowException; both land in the catch below.
            try
            {
                // KeyCode leaves out modifier keys, so Shift+Return or Ctrl+Return also passes
                // this test. Other keys do nothing, so no parse runs while the user is still
                // typing.
                if ((e.KeyCode == Keys.Return))
                {
                    // Passes only for -200 < value <= 199.99. A value above 199.99 gives false ^
                    // false, and a value at or below -200 gives true ^ true, so both fail. For
                    // example, 50 gives true ^ false and is written, while -250 and 250 are both
                    // refused.
                    if (((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200)))
                    {
                        // The register write and the lastvalue update are done while holding the
                        // form's monitor.
                        System.Threading.Monitor.Enter(this);
                        long i;
                        // The device takes hundredths as a whole number, so 21.5 is sent as 2150.
                        // Convert.ToInt64 rounds to the nearest whole number, with halves going to
                        // the even neighbour, so any digits past two decimals are rounded away.
                        i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100));
                        // The scaled long and the settemp field go to SetValue together. Each
                        // temperature box on this screen follows the same pattern with its own
                        // field.
                        SetValue(i, settemp);
                        // This is updated only after SetValue returns. If the write throws, the
                        // catch block puts back the value that was there when the box was entered.
                        lastvalue = Tb_Temperature_SetTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message and the caption are the same string. The same pair is shown
                        // for out-of-range numbers here and for unparsable text in the catch, so
                        // the user sees one message for both cases.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved when the box got focus or after its last good
                        // write. The refused text is never sent.
                        Tb_Temperature_SetTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // Besides unparsable text, any exception thrown from inside SetValue also ends
                // here and shows the same range message.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // On any exception, the box shows the last saved text again, and nothing new is
                // written.
                Tb_Temperature_SetTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// This repeats the KeyDown logic, so typed values are also checked and written when focus
        /// moves away without pressing Return.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(System.Object sender, System.EventArgs e)
        {
            // Leave runs on every loss of focus, even when the text has not changed. Tabbing
            // through a box that holds a valid value writes that value again, and text put back
            // after a refusal on Return is checked and written once more here.
            try
            {
                // This uses the same open-closed range as KeyDown: above -200, up to and including
                // 199.99.
                if (((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200)))
                {
                    // The lock object is the form itself, the same one the Return handlers use, so
                    // writes from both paths are serialised on it.
                    System.Threading.Monitor.Enter(this);
                    long i;
                    // Same scaling as on Return: -5.25 is sent as -525.
                    i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100));
                    // settemp is the same target the Return path uses, so the same text gives the
                    // same write from either event.
                    SetValue(i, settemp);
                    // Keeps the saved text equal to what was just sent. Focus is leaving, so the
                    // next box's Enter replaces this value before it can be used again.
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Text such as "NaN" parses but fails both comparisons, giving false ^ false.
                    // "-Infinity" gives true ^ true. Both land in this branch, not in the catch.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // Setting Text here raises no second Leave. The restored text stays in the box
                    // and is not written on this path.
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text after a parse or write failure. As in the other branch,
                // the restored text is not sent.
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Day-temperature box. It saves its text into the same shared lastvalue the other boxes
        /// use, so only the most recently entered box's text is kept.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        /// <summary>
        /// Copy of the set-temperature Return handler, changed only in the box it reads and the
        /// setdaytemp target. A change to the range or the scaling must be made in every such copy
        /// to keep the boxes alike.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Example: 22 gives true ^ false and passes, while 200 gives false ^ false and
                    // is refused.
                    if (((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        long i;
                        // ToInt64 rounds after scaling. 18.456 becomes 1845.6 and is sent as 1846.
                        i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100));
                        // setdaytemp takes the scaled value, the same way settemp does for the
                        // plain set temperature.
                        SetValue(i, setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // The day box gets back the text it had on entry or after its last good
                        // write.
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Reached for unparsable text or a failed write. The shown range text is the same
                // as for the other temperature boxes.
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the day box. It repeats the Return checks so that an edit is not lost
        /// when the user clicks or tabs away.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Exactly 199.99 passes because the first test is <=, while 200 fails. At the low
                // end -200 fails and -199.5 passes.
                if (((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    long i;
                    // Example: 19.99 times 100 is very close to 1999 and rounds to exactly 1999.
                    i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100));
                    SetValue(i, setdaytemp);
                    // Updated only after the write returns, so a failed write leaves the earlier
                    // saved text in place.
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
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
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Same recovery as the Return path: a message, then the saved text.
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Night-temperature box. It overwrites the shared lastvalue with its own text on entry.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        /// <summary>
        /// Return handler for the night box, written to setnighttemp with the same range and
        /// hundredths scaling as the day box.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The text is parsed twice in this test and once more below. Each parse gives
                    // the same number because nothing changes the text in between.
                    if (((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        long i;
                        // Example: 16.25 is sent as 1625, and -3 as -300.
                        i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100));
                        // setnighttemp is the only target these night-box handlers write to.
                        SetValue(i, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Refused values never reach setnighttemp. The box shows the saved text
                        // again.
                        Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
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

        /// <summary>
        /// Leave handler for the night box, with the same range, scaling and target as its Return
        /// handler.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Unchanged valid text passes here on every focus loss, so setnighttemp is
                // rewritten each time the user leaves the box.
                if (((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    long i;
                    // Same rounding as everywhere on this screen: halves of a hundredth go to the
                    // even neighbour.
                    i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100));
                    SetValue(i, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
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
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Catch path for the night box on leave. Nothing is written, and the saved text is
                // shown again.
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Shown-decimal-places box. It saves its text for restoring, as the temperature boxes do.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        /// <summary>
        /// Return handler for the shown decimal places. It writes a value packed from this box and
        /// the set-places box.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The limits 0 and 2 are tested here. Text that is not a number throws
                    // and is handled in the catch block below.
                    if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0))
                    {
                        // The inner try below makes sure this monitor is released even when
                        // reading or packing throws. The exception then passes on to the outer
                        // catch.
                        System.Threading.Monitor.Enter(this);
                        // Fractional input passes the 0 to 2 test and is rounded before packing.
                        // 1.5 becomes 2 and 0.5 becomes 0, because halves go to the even
                        // neighbour.
                        try
                        {
                        // i1 is the shown decimal places. The value is truncated to short after
                        // rounding.
                        short i1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                        // The other decimal-places box is read too, because both settings share
                        // one register. Bad text in that box throws and puts back this box's text
                        // instead.
                        short i2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                        // The set places go in the high byte and the shown places in the low byte.
                        // For example, set 2 and shown 1 gives (2 << 8) + 1 = 513.
                        long i3 = (Convert.ToInt16(i2 << 8) + Convert.ToInt16(i1));
                        // Both halves are always written together, so changing one box also
                        // rewrites the other box's current value.
                        SetValue(i3, decplaces1);
                        // Saved only after decplaces1 was written. If the other box's text failed
                        // to parse, this line is skipped and the outer catch restores the earlier
                        // text.
                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                        finally
                        {
                        // Releasing in finally lets the outer catch show its message without the
                        // form's monitor still held by this thread.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message gives 0 to 2, matching the inclusive limits tested above.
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
            catch (System.Exception)
            {
                // Also reached when the set-places box holds unparsable text, even though only the
                // shown-places box was edited. The restore then applies to this box.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave handler for the shown decimal places. It builds and writes the same packed value
        /// as the Return path.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same limit and packing as on Return, with i1 in the low byte and i2 in the high
                // byte.
                if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0))
                {
                    // Taken before the inner try, so the finally below always has a matching Enter
                    // to release.
                    System.Threading.Monitor.Enter(this);
                    // The set-places text is parsed here but not range-checked. A 3 there puts 3
                    // in the high byte (768 plus the low byte). At 128, 128 << 8 = 32768 exceeds a
                    // short, so Convert.ToInt16 throws and the outer catch restores this box.
                    try
                    {
                    short i1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                    short i2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                    // i2 is promoted to int before the shift. Convert.ToInt16 then checks that the
                    // shifted result fits a short, and adding the two shorts gives an int that is
                    // widened to long.
                    long i3 = (Convert.ToInt16(i2 << 8) + Convert.ToInt16(i1));
                    // All four decimal-places handlers write to decplaces1, so whichever box is
                    // edited last sets both halves.
                    SetValue(i3, decplaces1);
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
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range input, such as 3 or -1, restores the saved text and writes
                    // nothing.
                    Tb_Temperature_DecShowPlace.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Unparsable text in either decimal box ends here. Only this box's text is put
                // back.
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Set-decimal-places box. It saves its text into the shared lastvalue on entry.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }

        /// <summary>
        /// Return handler for the set decimal places. It writes the same packed value as the
        /// shown-places handlers.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The limits 0 and 2 are tested, as for the shown places.
                    if ((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0))
                    {
                        // Same lock-then-try shape as the shown-places handlers, so the monitor is
                        // released if packing throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Here i1 comes from the other box. Its text must parse even though only
                        // the set places were edited, and it is not range-checked.
                        short i1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                        short i2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                        // Packing is identical to the shown-places handlers, so both boxes build
                        // the same register value from the same two fields.
                        long i3 = (Convert.ToInt16(i2 << 8) + Convert.ToInt16(i1));
                        // decplaces1 gets set places in the high byte and shown places in the low
                        // byte. Example: set 1, shown 0 gives 256.
                        SetValue(i3, decplaces1);
                        // Saves this box's text as the value to restore, after the write has
                        // succeeded.
                        lastvalue = Tb_Temperature_DecSetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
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
                        // Restores the set-places box. The shown-places box keeps its own text.
                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Covers parse failures in either decimal box and any failure inside SetValue.
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave handler for the set decimal places. It repeats the Return packing so the value is
        /// written when focus moves away.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Limits are inclusive at both ends: 0 and 2 pass, and 2.01 is refused.
                if ((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Both boxes are read again on leave, so the register always reflects the text
                    // in both at this moment.
                    short i1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                    // The value is rounded before the cast. 1.5 gives 2, and 2.0 gives 2.
                    short i2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));
                    // Example: set 0, shown 2 gives (0 << 8) + 2 = 2.
                    long i3 = (Convert.ToInt16(i2 << 8) + Convert.ToInt16(i1));
                    // Written even if neither box changed, because Leave does not compare against
                    // the saved text.
                    SetValue(i3, decplaces1);
                    // Saved so that a refusal before the next Enter restores this accepted text.
                    lastvalue = Tb_Temperature_DecSetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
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
                    // Refused input leaves decplaces1 untouched and puts back the saved text.
                    Tb_Temperature_DecSetPlace.Text = lastvalue;
                }
            }
            catch (System.Exception)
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

        /// <summary>
        /// Minimum-temperature box. It saves its text into the shared lastvalue on entry.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }

        /// <summary>
        /// Return handler for the minimum. It has the same range and scaling as the set temperature
        /// and writes to mintemp.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Min uses the same -200 < value <= 199.99 range and hundredths scaling as the
                    // set temperature.
                    if (((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        long i;
                        // For example, a minimum of 5 is sent as 500.
                        i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100));
                        // mintemp gets the scaled hundredths, for example -10 as -1000.
                        SetValue(i, mintemp);
                        lastvalue = Tb_Temperature_SetTemp_Min.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // A refused minimum puts back the saved text and sends nothing to mintemp.
                        Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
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

        /// <summary>
        /// Leave handler for the minimum. It checks and writes with the same range and scaling as
        /// on Return.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Example: 0 passes (true ^ false) and is sent as 0, while -200 gives true ^ true
                // and is refused.
                if (((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    long i;
                    i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100));
                    // mintemp is written on every leave that passes the check, even when the text
                    // is unchanged.
                    SetValue(i, mintemp);
                    // This path leaves lastvalue as it was. The next Enter on any box replaces it
                    // before it is read again.
                    System.Threading.Monitor.Exit(this);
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
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Catch path for the minimum on leave. A message is shown, then the saved text.
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Max follows the same save-and-restore pattern as the other boxes.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }

        /// <summary>
        /// Return handler for the maximum, written to maxtemp in hundredths with the same range as
        /// the other temperatures.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)))
                    {
                        System.Threading.Monitor.Enter(this);
                        long i;
                        // For example, a maximum of 30.5 is sent as 3050.
                        i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100));
                        // maxtemp is the only target for the maximum box on both Return and leave.
                        SetValue(i, maxtemp);
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // A refused maximum puts back the saved text, and maxtemp is not written.
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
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

        /// <summary>
        /// Leave handler for the maximum, with the same checks and write as its Return handler.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Example at the low edge: -199.999 passes. Times 100 it is about -19999.9, which
                // rounds to -20000 on the next line.
                if (((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    long i;
                    i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100));
                    // The Return handler uses the same target, so the same text gives the same
                    // write on either event.
                    SetValue(i, maxtemp);
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    System.Threading.Monitor.Exit(this);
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
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Catch path for the maximum on leave.
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Correction box. It saves its text into the shared lastvalue on entry.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_Corr.Text;
        }

        /// <summary>
        /// Return handler for the correction, written to corrtemp in hundredths with the same range
        /// as the temperatures.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The correction may be negative within the same range. For example, -1.5 is
                    // sent as -150.
                    if (((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)))
                    {
                        // Same monitor as every other write on this screen, taken on the form
                        // object.
                        System.Threading.Monitor.Enter(this);
                        long i;
                        i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Corr.Text) * 100));
                        // corrtemp gets the signed hundredths. 0.75 is sent as 75.
                        SetValue(i, corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // A refused correction puts back the saved text, and corrtemp is not
                        // written.
                        Tb_Temperature_Corr.Text = lastvalue;

                    }
                }
            }
            catch (System.Exception)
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

        /// <summary>
        /// Leave handler for the correction, with the same checks, scaling and target as on Return.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Example: 0 passes and is sent as 0, while 200 is refused as false ^ false.
                if (((Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200)))
                {
                    System.Threading.Monitor.Enter(this);
                    long i;
                    // Digits below a hundredth are lost to rounding. 0.004 times 100 is 0.4, which
                    // becomes 0.
                    i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Corr.Text) * 100));
                    SetValue(i, corrtemp);
                    // Saved after the write, as in the Return path.
                    lastvalue = Tb_Temperature_Corr.Text;
                    System.Threading.Monitor.Exit(this);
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
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Catch path for the correction on leave.
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Step box. It saves its text into the shared lastvalue on entry.
        /// </summary>
        private void Tb_Temperature_Step_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_Step.Text;
        }

        /// <summary>
        /// Return handler for the step. It has a narrower range than the temperatures and is
        /// written through SetMaskValue to step1.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The range test keeps the step to one byte of hundredths, 0 to 2.55, stored
                    // below in an unsigned 16-bit value.
                    if (((Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01)))
                    {
                        // The same form-wide monitor as the other writes.
                        System.Threading.Monitor.Enter(this);
                        // Declared as ushort, not long as in the temperature handlers. The scaled
                        // result is cast to this type on the next line.
                        ushort i;
                        // Hundredths are truncated to ushort, so a step of 0.5 becomes 50.
                        i = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Step.Text) * 100));
                        // This is written through SetMaskValue with 255 rather than SetValue,
                        // unlike every other field on this screen.
                        SetMaskValue(255, i,step1);
                        // Updated only after SetMaskValue returns. A failed write leaves the
                        // earlier saved text for the catch to restore.
                        lastvalue = Tb_Temperature_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message gives the step range with a comma decimal, 0 to 2,55.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // A refused step puts back the saved text, and step1 is not written.
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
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

        /// <summary>
        /// Leave handler for the step, with the same range, conversion and masked write as on
        /// Return.
        /// </summary>
        private void Tb_Temperature_Step_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The first test allows up to 2.55, and the second rejects -0.01 and below. So
                // 2.56 is refused and 0 passes.
                if (((Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01)))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort i;
                    // Same conversion and masked write as on Return.
                    i = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_Step.Text) * 100));
                    // The same three arguments as on Return: 255, the converted step, and step1.
                    SetMaskValue(255, i, step1);
                    // Saved after the masked write returns.
                    lastvalue = Tb_Temperature_Step.Text;
                    System.Threading.Monitor.Exit(this);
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
            catch (System.Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Catch path for the step on leave. A message is shown, then the saved text.
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Outside-temperature box. It saves its text into the shared lastvalue on entry.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        /// <summary>
        /// Return handler for the outside temperature, with the same range and scaling as the set
        /// temperature and written to setoutsidetemp.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The outside temperature uses the same range and scaling. For example, -12.3
                    // is sent as -1230.
                    if (((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200)))
                    {
                        // Taken only after the range test passes, so refused input never holds the
                        // monitor.
                        System.Threading.Monitor.Enter(this);
                        long i;
                        // Example: 40 is sent as 4000, and 199.99 as 19999.
                        i = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100));
                        // This is written to its own register through SetValue, like the other
                        // temperatures.
                        SetValue(i, setoutsidetemp);
                        // Saved only after setoutsidetemp was written, so a failed write restores
                        // the earlier text.
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // A refused outside temperature puts back the saved text, and nothing is
                        // sent.
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // Reached for unparsable text or a failed write. The box shows the saved text
                // again.
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }
        #endregion
    }
}
