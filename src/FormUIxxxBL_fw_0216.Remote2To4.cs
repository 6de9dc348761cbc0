/*
 * Each text box here has up to three handlers: Enter copies its text into the shared lastvalue
 * field, while KeyDown on Return and Leave each parse the text as a double, check it against a
 * range, turn it into an integer and pass it with a target field to SetValue or SetMaskValue.
 * Setpoints, minimums and maximums are scaled to hundredths. Steps are scaled to hundredths and
 * placed in one byte of a word under a mask. Decimal-place pairs are packed into one word as a
 * SetPlace byte and a ShowPlace byte. A rejected or unparsable entry shows a message and, for most
 * boxes, puts lastvalue back into the box. Every SetValue and SetMaskValue call runs while a
 * Monitor lock on the form object is held.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0216 : Form
    {
        #region 5

        /// <summary>
        /// Decimal places for item 5. Enter validates ShowPlace (0 to 2) and writes both place
        /// values, packed into one word, to decplaces5.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A parse failure anywhere inside this try ends in the catch below. That includes bad
            // SetPlace text read during packing, and the catch restores only this box.
            try
            {
                // Other keys pass through untouched, so nothing typed is checked until Return is
                // pressed or focus leaves the box.
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0 )
                    {
                        // The lock is taken on the form itself and spans the device write and the
                        // lastvalue update, so both happen together as one step.
                        System.Threading.Monitor.Enter(this);
                        // Only ShowPlace was range-checked above. The SetPlace text used in the
                        // packing is parsed inside this block with no range check of its own.
                        try
                        {
                        // The high byte of the packed word holds the SetPlace entry and the low
                        // byte holds ShowPlace. For example, SetPlace 1 and ShowPlace 2 give (1 <<
                        // 8) + 2 = 258, which is 0x0102. Both boxes are read on every write, so
                        // changing one resends the other's current text too.
                        short showPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        // ToInt64 rounds to the nearest integer with ties going to even, so a
                        // place entry of 1.5 becomes 2 and 0.5 becomes 0. The cast to short then
                        // keeps only the low 16 bits of the long.
                        short setPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        // setPlace << 8 is computed as an int. Convert.ToInt16 throws
                        // OverflowException once that int passes 32767, which happens for a
                        // SetPlace of 128 or more. The catch then treats it as a bad ShowPlace
                        // entry.
                        long value = System.Convert.ToInt16(setPlace << 8) + System.Convert.ToInt16(showPlace);
                        // When both boxes hold 0 to 2, value is at most 0x0202 (514). Both Rem2
                        // boxes write this same decplaces5 word, so whichever Rem2 handler runs
                        // last decides what is sent.
                        SetValue(value,decplaces5);
                        // The accepted text becomes the new restore point, so a later rejected
                        // entry returns to this text rather than to the text from when the box was
                        // entered.
                        lastvalue = Tb_Rem2_ShowPlace.Text;
                        }
                        finally
                        {
                            // Exit sits in finally, so the lock is released even when parsing or
                            // SetValue throws before lastvalue is updated.
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                        {
                            // Parsable text outside the range, such as 3 or -1, lands here.
                            // Nothing is written, and the box takes whatever text the shared
                            // lastvalue field holds at that moment.
                            System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_Rem2_ShowPlace.Text = lastvalue;
                        }
                }
            }
            catch (Exception )
            {
                // Reached for unparsable text, such as an empty box or letters. Also reached for
                // any exception thrown by SetValue inside the lock.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave repeats the Enter-key path. Pressing Enter and then moving focus away writes the
        /// same value to the device a second time.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            // Leave fires whether or not Return was pressed, so typing a value and then tabbing or
            // clicking away also writes it.
            try
            {
                // Same inclusive 0 to 2 check as the key handler, with no key test. Every time
                // focus leaves the box, the entry is checked and written again.
                if (System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    short setPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    long value = System.Convert.ToInt16(setPlace << 8) + System.Convert.ToInt16(showPlace);
                    SetValue(value, decplaces5);
                    lastvalue = Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem2_ShowPlace.Text = lastvalue;
                    }
            }
            catch (Exception )
            {
                // Parse errors on Leave are handled exactly as on Return: a message, then the
                // shared lastvalue text goes back into the box.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the SetPlace text on focus, so the SetPlace handlers below can put it back after
        /// a rejected entry.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, System.EventArgs e)
        {
            // lastvalue is one field shared by every box on the form. It holds whatever box was
            // entered last, so restoring from it is only correct while focus stays in that box.
            lastvalue = Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// SetPlace for item 5 is checked against the same bounds and packed as the high byte
        /// together with the current ShowPlace.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Mirrors the ShowPlace key handler, with the roles of the two boxes swapped in the
            // range check and in the restore.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // Only the SetPlace text is range-checked here. ShowPlace is re-read as it
                    // stands and goes into the low byte without a range check in this handler.
                    if (System.Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        short setPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        // Example: SetPlace 2 and ShowPlace 0 pack to 2 << 8 = 512 (0x0200).
                        // SetPlace 0 and ShowPlace 2 give 2 (0x0002).
                        long value = System.Convert.ToInt16(setPlace << 8) + System.Convert.ToInt16(showPlace);
                        SetValue(value, decplaces5);
                        lastvalue = Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                        {
                            System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_Rem2_SetPlace.Text = lastvalue;
                        }
                }
            }

 
            catch (Exception )
            {
                // Restores SetPlace even when the exception came from parsing the ShowPlace text
                // during packing.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss path for SetPlace. It matches the key path except that it runs without any
        /// Return test.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
               // Both bounds here are inclusive, so 0 and 2 are accepted. The XOR ranges used by
               // the remote boxes below exclude their lower bound.
               if (System.Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        short setPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        long value = System.Convert.ToInt16(setPlace << 8) + System.Convert.ToInt16(showPlace);
                        SetValue(value, decplaces5);
                        lastvalue = Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                        {
                            System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_Rem2_SetPlace.Text = lastvalue;
                        }
            }
            catch (Exception )
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }
        #endregion //ITEM 5

        /// <summary>
        /// Records the Value text when the box gains focus. Both remote 3 Value handlers restore it
        /// after a rejected or unparsable entry.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_Value.Text;
        }

        /// <summary>
        /// Remote setpoint 3 is written to remote3 as hundredths once it is inside the open-low
        /// range checked below.
        /// </summary>
        private void Tb_Rem3_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // The two tests joined by XOR accept a value only when exactly one of them
                    // holds, that is above -200 and at most 199.99. So -199.99 and 199.99 pass,
                    // while -200 and 200 are rejected.
                    if ((System.Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Rem3_Value.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is stored as hundredths. For example, 12.5 becomes 1250 and
                        // -199.99 becomes -19999. Convert.ToInt64 rounds the product to the
                        // nearest whole number, with halves going to the even neighbour, instead
                        // of truncating it.
                        long value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                        // An entry with more than two decimals is rounded. For example, 0.125
                        // becomes 12.5 and then 12, while 0.375 becomes 37.5 and then 38.
                        SetValue(value, remote3);
                        // The text as typed is kept, not the rounded number. After entering 0.125,
                        // the box still shows 0.125 while 12 was written.
                        lastvalue = Tb_Rem3_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                        {
                            System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                            // A rejected value such as 200 or -200 leaves remote3 as it was and
                            // brings back the lastvalue text.
                            Tb_Rem3_Value.Text = lastvalue;
                        }
                }
            }

 
            catch (Exception )
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem3_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check and write as the key handler, run when focus moves away.
        /// </summary>
        private void Tb_Rem3_Value_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Same exclusive lower bound of -200 and inclusive upper bound of 199.99 as the
                // key handler.
                if ((System.Convert.ToDouble(Tb_Rem3_Value.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Rem3_Value.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Value.Text) * 100);
                    // Pressing Return and then leaving the box runs this write after the key
                    // handler's, so one edit can send the same hundredths value to remote3 twice.
                    SetValue(value, remote3);
                    lastvalue = Tb_Rem3_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem3_Value.Text = lastvalue;
                    }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem3_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the step text so that a rejected remote 3 step entry can be put back.
        /// </summary>
        private void Tb_Rem3_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_Step.Text;
        }
        /// <summary>
        /// Step size for remote 3 is written into the high byte of step3.
        /// </summary>
        private void Tb_Rem3_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // XOR of the two tests accepts a step only when it is above 0 and at most
                    // 2.55. Zero is rejected, so a step can never be written as 0 from this box.
                    if ((System.Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55) ^ (System.Convert.ToDouble(Tb_Rem3_Step.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The step is scaled by 100 and moved into the high byte, and mask 0xFF00
                        // limits the write to that byte. For example, 2.55 becomes 255, then
                        // 0xFF00 (65280). The low byte of step3 belongs to other data and is left
                        // for SetMaskValue to keep.
                        shortvalue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);
                        // Example: 1.5 becomes 150 and is shifted to 38400 (0x9600), then passed
                        // with mask 0xFF00. An entry such as 0.004 passes the check, yet 0.4
                        // rounds to 0, so the high byte sent is 0.
                        SetMaskValue(0xFF00, shortvalue, step3);
                        // shortvalue is a form field rather than a local, so the last step word
                        // computed here stays in it after this handler returns.
                        lastvalue = Tb_Rem3_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                        {
                            System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_Rem3_Step.Text = lastvalue;
                        }
                }
            }


            catch (Exception )
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem3_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same as the Enter path but with a local variable in place of the shared shortvalue
        /// field.
        /// </summary>
        private void Tb_Rem3_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same range as the key handler. A negative step such as -1 makes both tests true,
                // so the XOR is false and the step is rejected.
                if ((System.Convert.ToDouble(Tb_Rem3_Step.Text) <= 2.55) ^ (System.Convert.ToDouble(Tb_Rem3_Step.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // 255 shifted by 8 is 65280, which still fits a ushort. Any value up to 2.55
                    // therefore survives the cast unchanged.
                    ushort stepvalue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Step.Text) * 100) << 8);
                    SetMaskValue(0xFF00, stepvalue, step3);
                    lastvalue = Tb_Rem3_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem3_Step.Text = lastvalue;
                    }
            }
            catch (Exception )
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem3_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is set here although neither Min handler reads it back. After focus lands on
        /// Min, the shared field holds Min's text until another Enter handler or accepted write
        /// replaces it.
        /// </summary>
        private void Tb_Rem3_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_Min.Text;
        }

        /// <summary>
        /// Minimum for remote 3 is written to minremote3 in hundredths, using the range -200 &lt; x
        /// &lt;= 199.99. Nothing here compares it with the Max or Value boxes.
        /// </summary>
        private void Tb_Rem3_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // The Min handlers neither record lastvalue nor restore the text on rejection,
                    // so an invalid entry stays visible in the box after the message.
                    if ((System.Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Rem3_Min.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: -50.5 is written as -5050 and 199.99 as 19999, with ToInt64
                        // rounding the product to a whole number.
                        long value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Min.Text) * 100);
                        SetValue(value, minremote3);
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
            }
 
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Leave runs the Min check and write again, so the minimum is sent each time focus moves
        /// off the box, even when it is unchanged.
        /// </summary>
        private void Tb_Rem3_Min_Leave(object sender, System.EventArgs e)
        {

            try
            {
                if ((System.Convert.ToDouble(Tb_Rem3_Min.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Rem3_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Min.Text) * 100);
                    SetValue(value, minremote3);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
 
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

                /// <summary>
                /// As with Min, the Max handlers below do not read back the text stored here.
                /// </summary>
                private void Tb_Rem3_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_Max.Text;
        }

        private void Tb_Rem3_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // Like Min, Max keeps the rejected text in the box. It writes to maxremote3
                    // with the same hundredths scaling and the same range as the Value box.
                    if ((System.Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Rem3_Max.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 150 is written to maxremote3 as 15000. A Max below the Min
                        // box's value is accepted, because each box is checked on its own.
                        long value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Max.Text) * 100);
                        SetValue(value, maxremote3);
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
            }
 
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Focus-loss path for Max. It repeats the range check and the write to maxremote3, and
        /// compares nothing with the Min box.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, System.EventArgs e)
        {

            try
            {
                if ((System.Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Rem3_Max.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_Max.Text) * 100);
                    SetValue(value, maxremote3);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
 
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Records the ShowPlace text so that both ShowPlace handlers can restore it after a
        /// rejected entry.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_ShowPlace.Text;
        }

        /// <summary>
        /// Decimal places for remote 3 are packed with SetPlace into decplaces6. The Value box's
        /// length limit is adjusted afterwards.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Range is 0 to 2 inclusive. A fractional entry such as 1.5 passes and is
                    // rounded to 2 for the packed low byte.
                    if (System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short setPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        long value = System.Convert.ToInt16(setPlace << 8) + System.Convert.ToInt16(showPlace);
                        // decplaces6 receives SetPlace in the high byte and ShowPlace in the low
                        // byte, the same layout decplaces5 uses for the Rem2 pair.
                        SetValue(value, decplaces6);
                        lastvalue = Tb_Rem3_ShowPlace.Text;
                        // MaxLength follows the decimal places so the Value box fits its widest
                        // entry. With 2 places, "-199.99" is 7 characters. Only the exact texts
                        // "2", "1" and "0" change it, so "2.0" is accepted and written but leaves
                        // MaxLength as it was.
                        if (Tb_Rem3_ShowPlace.Text == "2")
                        {
                            // MaxLength limits what the user can type afterwards. It does not
                            // shorten text already shown in Tb_Rem3_Value.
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
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                        {
                            System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_Rem3_ShowPlace.Text = lastvalue;
                        }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave path also adjusts MaxLength, so typing 0 and tabbing away narrows the Value
        /// box to 5 characters without pressing Return.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short setPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    long value = System.Convert.ToInt16(setPlace << 8) + System.Convert.ToInt16(showPlace);
                    SetValue(value, decplaces6);
                    lastvalue = Tb_Rem3_ShowPlace.Text;
                    // The text comparison is exact. Text of 1 with a leading space parses as 1 and
                    // is written, but no branch matches it, so MaxLength stays as it was.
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
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the SetPlace text so that either SetPlace handler can put it back after a
        /// rejected entry.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// SetPlace for remote 3 leaves MaxLength of the Value box untouched. Only ShowPlace
        /// changes it.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // SetPlace is checked against 0 to 2. ShowPlace is read as it stands, so
                    // unparsable ShowPlace text throws during packing and the catch restores
                    // SetPlace instead.
                    if (System.Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short setPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        long value = System.Convert.ToInt16(setPlace << 8) + System.Convert.ToInt16(showPlace);
                        // Example: SetPlace 1 with ShowPlace 1 writes 257 (0x0101) to decplaces6.
                        SetValue(value, decplaces6);
                        lastvalue = Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                        {
                            System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_Rem3_SetPlace.Text = lastvalue;
                        }
                }
            }


            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave repeats the SetPlace write to decplaces6 with no Return test, re-reading the
        /// current ShowPlace text each time.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short setPlace = (short)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    long value = System.Convert.ToInt16(setPlace << 8) + System.Convert.ToInt16(showPlace);
                    SetValue(value, decplaces6);
                    lastvalue = Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem3_SetPlace.Text = lastvalue;
                    }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the Value text so the remote 4 Value handlers can restore it after a rejected
        /// entry.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem4_Value.Text;
        }

        /// <summary>
        /// Remote setpoint 4 uses the same range and hundredths scaling as remote 3 and writes to
        /// remote4.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // Same XOR bounds as remote 3. A value of -200 or below makes both tests true
                    // and fails, and 200 or above makes both false and fails.
                    if ((System.Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Rem4_Value.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        long value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                        // Example: -12.34 is written to remote4 as -1234, with ToInt64 rounding
                        // the floating-point product to the nearest whole number.
                        SetValue(value, remote4);
                        lastvalue = Tb_Rem4_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                        {
                            System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_Rem4_Value.Text = lastvalue;
                        }
                }
            }

 
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave writes the same hundredths value to remote4 whenever focus leaves the box,
        /// including after a Return write of the same text.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Rem4_Value.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                    SetValue(value, remote4);
                    lastvalue = Tb_Rem4_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem4_Value.Text = lastvalue;
                    }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the step text so that a rejected remote 4 step can be put back.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem4_Step.Text;
        }
        /// <summary>
        /// Step size for remote 4 uses the same 0 to 2.55 range, with the scaled value placed in
        /// the low byte of step4.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // A step of 0.5 passes and becomes 50 (0x32) in the low byte. An entry of 2.56
                    // or more, or of 0 or less, is rejected.
                    if ((System.Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55) ^ (System.Convert.ToDouble(Tb_Rem4_Step.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scaled values up to 255 fit the low byte, so the 0xFF mask does not cut
                        // any accepted step.
                        ushort stepvalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem4_Step.Text) * 100);
                        // Unlike Rem3, the Rem4 step is not shifted and goes into the low byte
                        // under mask 0xFF. For example, 1.5 becomes 150 (0x0096).
                        SetMaskValue(0xFF, stepvalue, step4);
                        // The typed text is kept as the restore point, so a later rejected entry
                        // in this box returns to it.
                        lastvalue = Tb_Rem4_Step.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                        {
                            System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_Rem4_Step.Text = lastvalue;
                        }
                }
            }


            catch (Exception)
            {
                // Parse failures, including an empty box, put back the lastvalue text and leave
                // step4 unwritten.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }
    }
}
