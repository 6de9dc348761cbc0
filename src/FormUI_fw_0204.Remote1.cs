/*
 * Handles the entry boxes for the remote setpoint groups on this form. Each box is checked when
 * Return is pressed in it or when it loses focus. Valid text is turned into a register integer and
 * written with SetValue or SetMaskValue while the form instance is locked. Bad text shows a
 * message box, and most handlers then put back the text held in lastvalue, a field that most boxes
 * fill when they get focus. Setpoint, minimum and maximum are sent in hundredths, a step goes into
 * one byte of a masked register, and the set-place and show-place counts are packed into the two
 * bytes of one register.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;

namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {

        //////////////////////////////////////////////

        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {

            // Any exception thrown by the conversions below lands in the catch at the end. So does
            // one from SetValue, if it throws. The catch shows the same range message as an
            // out-of-range entry and restores the box.
            try
            {
                // Only the Return key acts. Any other key falls through without checking, so
                // typing is not validated until Return is pressed or the box loses focus.
                if (e.KeyCode == Keys.Return)
                {


                    // The text is parsed once for each bound, and both bounds are inclusive, so 0
                    // and 2 pass. Fractional text such as 1.6 also passes and is rounded later.
                    // Empty or non-numeric text throws a FormatException and goes to the catch.
                    // Text that parses to NaN fails both comparisons and takes the else branch.
                    if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)

                    {

                        // The lock is on the form instance. The finally releases it even if a
                        // conversion or the write throws, and it does so before the outer catch
                        // shows its message.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // The register holds both place counts. Editing the set-place box also
                        // rereads the show-place box, so bad text there throws too and restores
                        // this box.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        // Convert.ToInt64 rounds to the nearest integer, with ties going to the
                        // even one. So 1.6 becomes 2, 0.5 becomes 0 and 1.5 becomes 2. The
                        // show-place text above gets the same rounding but is not checked against
                        // the 0 to 2 range on this path.
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));

                        // The set places go in the high byte and the show places in the low byte.
                        // For example, set 2 and show 1 give (2 << 8) + 1 = 513.
                        long writereg = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                        // Both bytes are written together, so the value sent always carries the
                        // current text of both boxes.
                        SetValue(writereg, decplaces3);

                        // The restore value is updated only after the write, so a later rejected
                        // entry falls back to the value last sent.
                        lastvalue = Tb_Rem0_SetPlace.Text;

                        }
                        finally
                        {
                        // This Exit pairs with the Enter above on every path out of the inner try,
                        // including a throw from SetValue.
                        System.Threading.Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        // MessageBox.Show is modal, so the text below is restored only after the
                        // user closes the dialog.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);

                        // The previous accepted text is put back so the box never shows a value
                        // that was not written.
                        Tb_Rem0_SetPlace.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Unparsable text in either place box ends here with the same message, so the user
                // is not told which box held the bad text.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                // This is reached for unparsable text in either place box and for overflow in the
                // conversions above.
                Tb_Rem0_SetPlace.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leaving the field repeats the Enter-key path, so a value is also written when the user
        /// tabs or clicks away without pressing Enter.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {

            // No key is checked here. Every focus loss validates and writes, including right after
            // Return has already written the same value, so that value is then sent a second time.
            try
            {

                // This is the same inclusive 0 to 2 check as on the Return key. NaN and
                // non-numeric text are handled as they are there.
                if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)

                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // Only the set-place box was range-checked above. Show-place text such as 5 is
                    // packed into the low byte as it stands, and text that will not parse sends
                    // the handler to the catch.
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));

                    // For example, set 0 and show 2 give (0 << 8) + 2 = 2. Set 2 and show 0 give
                    // 512.
                    long writereg = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                    SetValue(writereg, decplaces3);

                    // lastvalue is shared by the boxes, so it keeps this text only until another
                    // box's Enter handler replaces it on focus.
                    lastvalue = Tb_Rem0_SetPlace.Text; 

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

                    Tb_Rem0_SetPlace.Text = lastvalue;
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

                Tb_Rem0_SetPlace.Text = lastvalue;
            }

            

        }


        //////////////////////////////////////////////
        //////////////////////////////////////////////

        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by every box on this form. Each box stores its text on
            // focus so that a rejected entry can be rolled back to what it showed before editing.
            lastvalue = Tb_Rem1_Value.Text;
        }

        /// <summary>
        /// Writes the remote 1 setpoint when Return is pressed. The Leave handler below repeats the
        /// same check, scaling and write.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // Only Return triggers the check and write. Other keys leave the text as typed
                // until focus leaves the box.
                if (e.KeyCode == Keys.Return)
                {


                    // The XOR accepts x only when the first test is true and the second false,
                    // that is -200 < x <= 199.99. For example, 50 gives true ^ false and is
                    // accepted, -250 gives true ^ true and is rejected, and 300 gives false ^
                    // false and is rejected.
                    if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200))

                    {
                        System.Threading.Monitor.Enter(this);

                        // The value is sent in hundredths. For example, 12.34 becomes 1234 and
                        // -5.5 becomes -550. Convert.ToInt64 rounds to the nearest integer, with
                        // ties going to the even one, so digits beyond two places are rounded
                        // away.
                        long writereg = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text)*100);

                        // Writes to the register selected by remote1, as the Leave handler does.
                        SetValue(writereg, remote1);

                        // The text is stored only after SetValue returns. A later rejected entry
                        // then restores the value last sent from this box, not one that was never
                        // written.
                        lastvalue = Tb_Rem1_Value.Text; 

                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons =  MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // lastvalue holds the text saved when this box got focus, or the text last
                        // written from it, so the box goes back to a value that was accepted.
                        Tb_Rem1_Value.Text = lastvalue;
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

                Tb_Rem1_Value.Text = lastvalue;
            }

        }


        /// <summary>
        /// Runs on every focus loss, even when the text was not changed. Tabbing through the box
        /// sends the current value to remote1 again.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            try
            {

                // Values between -200 and -199.99 pass this check. For example, -199.999 is
                // accepted and, after rounding -19999.9, is written as -20000.
                if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200))

                {
                    System.Threading.Monitor.Enter(this);

                    // The conversion matches the Enter-key path: hundredths, rounded to nearest.
                    long writereg = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text)*100);

                    // SetValue receives the scaled integer, not the text. For example, 0.015
                    // becomes 1.5 hundredths and is rounded to 2 under the ties-to-even rule.
                    SetValue(writereg, remote1);

                    lastvalue = Tb_Rem1_Value.Text;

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
                    Tb_Rem1_Value.Text = lastvalue;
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

                Tb_Rem1_Value.Text = lastvalue;
            }


        }


        //////////////////////////////////////////////
        //////////////////////////////////////////////

        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            // The Leave handler below rolls the step box back to the text saved here when it
            // rejects an entry.
            lastvalue = Tb_Rem1_Step.Text;
        }

        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // Only Return starts the check. The step box is not validated on other keys.
                if (e.KeyCode == Keys.Return)
                {

                    // The XOR accepts only 0 < x <= 2.55, so a step of zero or a negative step is
                    // rejected.
                    if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0))

                    {
                        // In the conversion below, 2.55 * 100 in double arithmetic comes out just
                        // below 255. Convert.ToInt64 rounds it to 255, while a plain cast to long
                        // would truncate it to 254.
                        System.Threading.Monitor.Enter(this);

                        // The step is stored in hundredths in the high byte. For example, 2.55 *
                        // 100 = 255, and 255 << 8 = 65280. The upper limit of 2.55 keeps the count
                        // within one byte.
                        ushort conv_max = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8);


                        // The mask 65280 selects the high byte only, so the low byte of step2
                        // keeps its existing content.
                        SetMaskValue(65280, conv_max, step2);

                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        // A rejected step stays in the box as typed. When focus then leaves, the
                        // Leave handler checks it again and rolls it back to lastvalue.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                    }

                }
            }
            catch (Exception)
            {
                // Non-numeric text also ends here. As in the else branch, the box keeps the typed
                // text until the Leave handler checks it.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }

        }



        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {

            try
            {

                // The accepted range is the same as on the Enter key: 0 < x <= 2.55.
                if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0 ))

                {
                    // A step below 0.005, such as 0.004, passes the check but rounds to 0 in the
                    // conversion below, so 0 is written into the high byte.
                    System.Threading.Monitor.Enter(this);

                    // The value is shifted into the high byte, as on the Enter key, so it lines up
                    // with mask 65280.
                    ushort conv_max = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8);


                    SetMaskValue(65280, conv_max, step2);

                    // The stored text is what was typed, not the rounded value. For example, 1.234
                    // stays in the box although 123 hundredths were sent.
                    lastvalue = Tb_Rem1_Step.Text;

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
                    Tb_Rem1_Step.Text = lastvalue;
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

                Tb_Rem1_Step.Text = lastvalue;
            }

        }


        //////////////////////////////////////////////
        //////////////////////////////////////////////

        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // Only Return acts here. The minimum is otherwise checked when the box loses
                // focus.
                if (e.KeyCode == Keys.Return)
                {

                    // The range check is the same as for the setpoint value: -200 < x <= 199.99.
                    if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200))

                    {
                        System.Threading.Monitor.Enter(this);

                        // The minimum is stored in hundredths. For example, -20.5 becomes -2050.
                        long writereg = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text)*100));

                        // The minimum is checked only against the fixed range, not against the Max
                        // box. A minimum above the maximum is sent as typed.
                        SetValue(writereg, minremote1);

                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        // The typed text stays in the box. The Leave handler that follows checks
                        // it again and restores lastvalue if it is still out of range.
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
        /// Checks and writes the minimum on every focus loss, including after Return has already
        /// sent it.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, EventArgs e)
        {

            try
            {

                if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200))

                {
                    System.Threading.Monitor.Enter(this);

                    // This is the same hundredths encoding as on the Enter key.
                    long writereg = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) *100));


                    // minremote1 receives the scaled value. For example, 0.5 becomes 50 and
                    // -199.99 becomes -19999.
                    SetValue(writereg, minremote1);

                    lastvalue = Tb_Rem1_Min.Text; 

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
                    Tb_Rem1_Min.Text = lastvalue;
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

                Tb_Rem1_Min.Text = lastvalue;
            }

          }



        //////////////////////////////////////////////
        //////////////////////////////////////////////

        private void Tb_Rem1_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // The check is -200 < x <= 199.99, as for the other setpoint boxes. 199.99
                    // itself passes and 200 does not.
                    if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))

                    {
                        System.Threading.Monitor.Enter(this);

                        // The maximum is stored in hundredths. For example, 180 becomes 18000.
                        long writereg = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100));

                        // maxremote1 receives the scaled maximum. It is not compared with the Min
                        // box, so the two limits are sent independently.
                        SetValue(writereg, maxremote1);

                        System.Threading.Monitor.Exit(this);
                    }

                    else
                    {
                        // As in the Min box, the rejected text stays until the Leave handler
                        // checks it and restores lastvalue.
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
        /// Checks and writes the maximum whenever focus leaves, with the same hundredths encoding
        /// and rollback as the Min box.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, EventArgs e)
        {

            try
            {

                if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))

                {
                    System.Threading.Monitor.Enter(this);

                    // This is the same hundredths encoding as on the Enter key.
                    long writereg = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) *100));


                    SetValue(writereg, maxremote1);

                    lastvalue = Tb_Rem1_Max.Text;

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
                    Tb_Rem1_Max.Text = lastvalue;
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

                Tb_Rem1_Max.Text = lastvalue;
            }
        }




        //////////////////////////////////////////////
        //////////////////////////////////////////////

        private void Tb_Rem1_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }

        private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // The show-place box uses the same inclusive 0 to 2 check as the set-place
                    // boxes. NaN and non-numeric text are rejected as they are there.
                    if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)

                    {
                        System.Threading.Monitor.Enter(this);
                        // The try/finally releases the lock even when the set-place text fails to
                        // parse inside it.
                        try
                        {

                        // Show places are the low byte and set places the high byte of decplaces4.
                        // Both box texts are read so that neither byte is lost.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        // Set-place text is not range-checked on this path. Fractional text is
                        // rounded with ties to even, so 2.5 becomes 2 and 3.5 becomes 4.
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));

                        // For example, set 1 and show 2 give (1 << 8) + 2 = 258.
                        long writereg = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                        // The remote 1 place boxes write decplaces4, while the remote 0 set-place
                        // box writes decplaces3. Both use the same byte layout.
                        SetValue(writereg, decplaces4);

                        lastvalue = Tb_Rem1_ShowPlace.Text;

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

                        Tb_Rem1_ShowPlace.Text = lastvalue;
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

                Tb_Rem1_ShowPlace.Text = lastvalue;
            }

        }



        private void Tb_Rem1_ShowPlace_Leave(object sender, EventArgs e)
        {

            try
            {

                // The checks, packing and rollback match the Return-key path. Only the trigger
                // differs: any focus loss instead of the Return key.
                if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)

                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // This is the same two-byte packing as on the Enter key. Unparsable text in
                    // the set-place box also throws here.
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));

                    long writereg = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                    SetValue(writereg, decplaces4);

                    lastvalue = Tb_Rem1_ShowPlace.Text; 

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

                    Tb_Rem1_ShowPlace.Text = lastvalue;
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

                Tb_Rem1_ShowPlace.Text = lastvalue;
            }

        }

        //////////////////////////////////////////////
        //////////////////////////////////////////////

        private void Tb_Rem1_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }

        private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // Both bounds are inclusive. Text such as 1.0 passes and packs as 1, but it
                    // does not change the Value box's MaxLength below, because that needs the
                    // exact texts 2, 1 or 0.
                    if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)

                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Both place boxes feed decplaces4, so editing either one rewrites the
                        // whole register.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));

                        long writereg = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                        SetValue(writereg, decplaces4);

                        lastvalue = Tb_Rem1_SetPlace.Text; 

                        // The entry length of the Value box follows the number of set places. Two
                        // places allow "-199.99", 7 characters, and one place allows "-199.9", 6
                        // characters. Only the exact texts "2", "1" and "0" change the limit;
                        // other accepted text such as "2.0" leaves it as it was.
                        if (Tb_Rem1_SetPlace.Text == "2")
                        {
                            // MaxLength limits only what the user types. Text already in the Value
                            // box that is longer than the new limit stays until it is edited.
                            Tb_Rem1_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "1")
                        {
                            Tb_Rem1_Value.MaxLength = 6;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "0")
                        {
                            Tb_Rem1_Value.MaxLength = 5;
                        }
                        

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

                        Tb_Rem1_SetPlace.Text = lastvalue;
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

                Tb_Rem1_SetPlace.Text = lastvalue;
            }

        }


        private void Tb_Rem1_SetPlace_Leave(object sender, EventArgs e)
        {

            try
            {

                // This is the same check as on the Return key. A set-place change made only by
                // leaving this box still updates decplaces4 in full.
                if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)

                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // This is the same two-byte packing; unlike the Enter-key path, the Value box
                    // length is not adjusted here.
                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    

                        long writereg = (Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace));

                        SetValue(writereg, decplaces4);

                        lastvalue = Tb_Rem1_SetPlace.Text; 

                   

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

                    Tb_Rem1_SetPlace.Text = lastvalue;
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

                Tb_Rem1_SetPlace.Text = lastvalue;
            }

        }

        //////////////////////////////////////////////
        //////////////////////////////////////////////
        //////////////////////////////////////////////
        //////////////////////////////////////////////

        private void Tb_Rem2_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Value.Text;
        }

        private void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // The remote 2 boxes repeat the remote 1 logic, with remote2, step3 and minremote2
                // as targets.
                if (e.KeyCode == Keys.Return)
                {


                    if ((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200))

                    {
                        System.Threading.Monitor.Enter(this);

                        // Remote 2 uses the same hundredths encoding as remote 1. For example,
                        // -199.99 becomes -19999.
                        long writereg = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text)*100));


                        // remote2 receives the scaled integer. For example, 12.345 becomes 1234.5
                        // and rounds to 1234 under ties to even.
                        SetValue(writereg, remote2);

                        lastvalue = Tb_Rem2_Value.Text ; 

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

                        Tb_Rem2_Value.Text = lastvalue;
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

                Tb_Rem2_Value.Text = lastvalue;
            }

        }


        /// <summary>
        /// Writes on every focus loss, including after Return, and rolls back to lastvalue on bad
        /// text.
        /// </summary>
        private void Tb_Rem2_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR range is -200 < x <= 199.99.
                if ((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200))

                {
                    System.Threading.Monitor.Enter(this);

                    long writereg = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text)*100));


                    SetValue(writereg, remote2);

                    lastvalue = Tb_Rem2_Value.Text; 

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

                    Tb_Rem2_Value.Text = lastvalue;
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

                Tb_Rem2_Value.Text = lastvalue;
            }

        }


        //////////////////////////////////////////////
        //////////////////////////////////////////////

        private void Tb_Rem2_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Step.Text;
        }

        private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // This is the same 0 < x <= 2.55 check as for remote 1. 2.55 gives 255, the
                    // largest value that fits the low byte selected by mask 255.
                    if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))

                    {
                        System.Threading.Monitor.Enter(this);

                        // Remote 2's step is not shifted, so it sits in the low byte. For example,
                        // 1.5 becomes 150.
                        ushort conv_max = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100));


                        // The mask 255 selects the low byte only, so the high byte of step3 is
                        // left unchanged.
                        SetMaskValue(255, conv_max, step3);

                        // Recording the text after the write lets a later rejected entry roll back
                        // to the step last sent.
                        lastvalue = Tb_Rem2_Step.Text; 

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

                        Tb_Rem2_Step.Text = lastvalue;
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

                Tb_Rem2_Step.Text = lastvalue;
            }
        }



        private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
        {

            try
            {

                if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))

                {
                    System.Threading.Monitor.Enter(this);

                    // This is the low-byte placement, matching mask 255 below.
                    ushort conv_max = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100));


                    // step3 is the target here, while the remote 1 step goes to step2. The scaling
                    // is the same, but the byte differs: here the value is not shifted and mask
                    // 255 selects the low byte.
                    SetMaskValue(255, conv_max, step3);


                    lastvalue = Tb_Rem2_Step.Text; 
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

                    Tb_Rem2_Step.Text = lastvalue;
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

                Tb_Rem2_Step.Text = lastvalue;
            }

        }


        //////////////////////////////////////////////
        //////////////////////////////////////////////

        private void Tb_Rem2_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Min.Text;
        }

        private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // The range check is -200 < x <= 199.99.
                    if ((Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Min.Text) <= -200))

                    {
                        System.Threading.Monitor.Enter(this);

                        // The value is in hundredths, rounded to nearest with ties to even.
                        long writereg = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text)*100));


                        // minremote2 receives the scaled minimum. For example, 15 becomes 1500 and
                        // -0.01 becomes -1.
                        SetValue(writereg, minremote2);
                        
                        lastvalue = Tb_Rem2_Min.Text; 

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

                        // The box goes back to lastvalue, which is the text saved on focus or the
                        // last minimum written from this box.
                        Tb_Rem2_Min.Text = lastvalue;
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

                Tb_Rem2_Min.Text = lastvalue;
            }

        }
        
                   
    }
}
