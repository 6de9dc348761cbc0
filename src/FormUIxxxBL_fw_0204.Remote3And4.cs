/*
 * Checks numbers typed into the form's Rem3, Rem4 and CO2 text boxes, turns each into a register
 * integer, and writes it with SetValue or SetMaskValue. It also copies the symbol registers of
 * five user pattern controls to fixed register numbers whenever they change. Text boxes share one
 * field, lastvalue: an Enter handler saves the shown text, then pressing Return or leaving the box
 * parses, range-checks and writes it. On success lastvalue takes the new text. On a bad entry a
 * message box appears and most boxes get the saved text back, while the Rem4 Min and Max boxes
 * keep what was typed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Media;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0204 : Form
    {
        /// <summary>
        /// On Return, this handler checks the show-place count and writes the packed decimal-places
        /// register decplaces6. The Leave handler below repeats the same steps when focus moves
        /// away.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys pass through untouched and only Return starts validation. Typing
                // digits one at a time therefore never writes a partial value.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts 0 to 2 inclusive. At 1.5, x <= 2 is true and x < 0 is false,
                    // so it passes. At -1 both are true and at 3 both are false, so both are
                    // rejected. Fractions in range are accepted, and Convert.ToInt64 below rounds
                    // half to even, so 1.5 is stored as 2 and 0.5 as 0.
                    if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem3_ShowPlace.Text) < 0)
                    {
                        // The form instance is locked while the register write and lastvalue
                        // update run together.
                        Monitor.Enter(this);
                        // The try/finally makes Monitor.Exit run even when a Convert call or
                        // SetValue throws, so the lock is released before the outer catch shows
                        // its message.
                        try
                        {
                        // Both fields are read together because the register packs both counts. A
                        // change to either field rewrites the whole register, using the value
                        // currently shown in the other field.
                        short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        // Tb_Rem3_SetPlace is parsed here without its own range check. If its text
                        // is not numeric, this line throws, and the outer catch restores this
                        // show-place box even though its own entry was valid.
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        // The set-place count goes in the high byte and the show-place count in
                        // the low byte of one register. For example, set place 1 and show place 2
                        // give (1 << 8) + 2 = 258.
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        // If SetValue throws, the lines after it do not run, so lastvalue keeps
                        // the pre-edit text and Tb_Rem3_Value.MaxLength is not changed.
                        SetValue(value, decplaces6);
                        // Recording the accepted text means a later invalid entry in this same box
                        // reverts to this value rather than to the text saved when focus entered.
                        lastvalue = Tb_Rem3_ShowPlace.Text;
                        // The texts are compared as strings, so only the exact entries "0", "1"
                        // and "2" change the length limit. An entry such as "2.0" passes the
                        // numeric check and is written, but leaves MaxLength as it was.
                        if (Tb_Rem3_ShowPlace.Text == "2")
                            Tb_Rem3_Value.MaxLength = 7;
                        else if (Tb_Rem3_ShowPlace.Text == "1")
                            Tb_Rem3_Value.MaxLength = 6;
                        else if (Tb_Rem3_ShowPlace.Text == "0")
                            Tb_Rem3_Value.MaxLength = 5;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // A rejected entry puts back the text saved in lastvalue, so the field and
                        // the device register stay in step.
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // This handler also catches parse failures, such as empty or non-numeric text,
                // which are treated the same as an out-of-range number.
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave runs whenever focus moves away, with no key test. A value already accepted with
        /// Return is therefore parsed and written to decplaces6 a second time.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem3_ShowPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(value, decplaces6);
                    lastvalue = Tb_Rem3_ShowPlace.Text;
                    if (Tb_Rem3_ShowPlace.Text == "2")
                        Tb_Rem3_Value.MaxLength = 7;
                    else if (Tb_Rem3_ShowPlace.Text == "1")
                        Tb_Rem3_Value.MaxLength = 6;
                    else if (Tb_Rem3_ShowPlace.Text == "0")
                        Tb_Rem3_Value.MaxLength = 5;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    Tb_Rem3_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// lastvalue holds the text shown before editing began, so that an invalid entry can be
        /// undone. All fields share the one lastvalue, which means it is valid only for the field
        /// that currently has focus.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// The range check and packing are the same as in the show-place handlers, with the roles
        /// swapped: the set-place entry is validated and the show-place text is read unchecked.
        /// Tb_Rem3_Value.MaxLength is left unchanged here; only the show-place handlers set it.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // At exactly 2 the test gives true XOR false, which is true. At 2.4, x <= 2
                    // fails and the entry is rejected, even though rounding would have given 2.
                    if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem3_SetPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        // For set place 2 and show place 0, 2 << 8 = 512, plus 0 gives 512 written
                        // to decplaces6.
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        SetValue(value, decplaces6);
                        // lastvalue now matches the set-place text, which is the text the else
                        // branch and the catch restore on a later bad entry.
                        lastvalue = Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        Tb_Rem3_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the set-place box repeats the Return path and writes decplaces6 again, even if
        /// Return already did.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem3_SetPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(value, decplaces6);
                    lastvalue = Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    Tb_Rem3_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem4 value box's text on focus so that the KeyDown and Leave handlers below
        /// can put it back.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Value.Text;
        }

        /// <summary>
        /// The value is checked only against the fixed bounds, not against the numbers in the Min
        /// and Max boxes. It is always scaled by 100, whatever show-place count is set for Rem4, so
        /// the register unit is hundredths however many places are displayed.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99. The XOR is true only when the first
                    // comparison holds and the second does not; at -200 or below both hold and the
                    // entry is rejected.
                    if (Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
                    {
                        // Monitor.Enter(this) waits until no other thread holds the form's lock.
                        // Between here and Exit, the write and the lastvalue update are not
                        // interleaved with other code that locks the same object.
                        Monitor.Enter(this);
                        // The register holds hundredths as an integer, so 12.34 is sent as 1234
                        // and -199.99 as -19999. Convert.ToInt64 rounds to the nearest integer,
                        // which absorbs binary fractions such as 12.34 * 100 giving 1233.9999.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                        // The full signed hundredths count is passed to SetValue as a long with no
                        // masking, so -19999 goes through as it is.
                        SetValue(value, remote4);
                        lastvalue = Tb_Rem4_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Rem4_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures such as empty text or letters arrive here and show the same
                // message as an out-of-range number, then the saved text is restored.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// On leaving, the value is checked and written to remote4 again, even if Return already
        /// sent it. An empty or invalid box is reset to lastvalue.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // For 150.5 this gives 15050, and for -0.01 it gives -1.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                    SetValue(value, remote4);
                    lastvalue = Tb_Rem4_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Rem4_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// On Return, converts a step of up to 2.55 to hundredths and writes it into only the low 8
        /// bits of step4.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts steps above 0 up to 2.55; a step of 0 makes both comparisons true
                    // and is rejected. The upper bound matches the 8-bit mask: 2.55 * 100 = 255,
                    // and 0.05 is sent as 5.
                    if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // Within the accepted range the result fits in one byte. The largest
                        // entry, 2.55, gives slightly less than 255 after multiplying, and
                        // Convert.ToInt64 rounds that to 255. A very small step such as 0.004
                        // passes the above-zero test but rounds to 0.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100);
                        // Only the low byte selected by mask 255 is written to step4, so the other
                        // bits of that register are left alone.
                        SetMaskValue(255, value, step4);
                        lastvalue = Tb_Rem4_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        Tb_Rem4_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the step box repeats the check and the masked write to step4, even after Return
        /// has already written it.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100);
                    SetMaskValue(255, value, step4);
                    lastvalue = Tb_Rem4_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    Tb_Rem4_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// Writes the Rem4 lower limit to minremote4 when Return is pressed. A value outside the
        /// range or text that will not parse only shows the message box.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The minimum uses the same range and scaling as the remote value itself:
                    // -100.5 is sent as -10050. This handler does not update or restore lastvalue,
                    // so on a rejected entry the typed text stays in the field.
                    if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                        // No check is made here that the minimum stays below the maximum; each
                        // limit is written independently.
                        SetValue(value, minremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Leaving the Min box checks it again and writes minremote4 again. A bad entry keeps the
        /// typed text, because nothing is restored.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // -0.5 gives -50, and 199.99 gives 19999.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(value, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Max.Text;
        }

        /// <summary>
        /// Works like the Min handler but writes maxremote4. An out-of-range or unparsable entry
        /// shows the message, and the typed text stays in the box.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // 199.99 becomes 19999 and -199.99 becomes -19999, the same bounds the
                        // Rem4 value handlers accept.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                        SetValue(value, maxremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Leaving the Max box checks it again and writes maxremote4 a second time if Return
        /// already sent it. A rejected entry is not restored.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                    SetValue(value, maxremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_ShowPlace.Text;
        }

        /// <summary>
        /// The Rem4 decimal-place handlers do not change Tb_Rem4_Value.MaxLength, so the Rem4 value
        /// box keeps its length limit whatever show-place count is written.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem4_ShowPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        // As with Rem3, bad text in Tb_Rem4_SetPlace throws here, and the catch
                        // restores this show-place box instead.
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // Show place 1 and set place 2 give (2 << 8) + 1 = 513 in decplaces7.
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        // Remote 4 uses the same high/low byte packing as remote 3, but writes to
                        // decplaces7.
                        SetValue(value, decplaces7);
                        lastvalue = Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving repeats the Return path for the Rem4 show-place box and writes decplaces7 again.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem4_ShowPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(value, decplaces7);
                    lastvalue = Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// Validates the set-place count and rebuilds decplaces7, with the current show-place text
        /// in the low byte.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem4_SetPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // Set place 1 and show place 0 give 256.
                        long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        SetValue(value, decplaces7);
                        lastvalue = Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the Rem4 set-place box checks it again and rewrites decplaces7, restoring
        /// lastvalue on a bad or empty entry.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem4_SetPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    short setPlace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    long value = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(value, decplaces7);
                    lastvalue = Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each user pattern owns three consecutive registers: pattern 1 uses 184 to 186, and the
        /// block advances by three per pattern up to 196 to 198 for pattern 5. The three writes run
        /// in SymbolRegister order every time the control reports a change.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            // All three registers are written on every event, whichever one changed. No Monitor
            // lock is taken around these writes, unlike the text box handlers.
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Pattern 2 uses 187 to 189, the block directly after pattern 1.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// Pattern 3 uses 190 to 192, following the same three-register step.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// Pattern 4 uses 193 to 195.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Pattern 5 uses 196 to 198, the last block in the series.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// This field scales the CO2 sensor: it holds the reading that corresponds to 100 percent.
        /// Its 0 percent counterpart follows.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// On Return, checks the 100 percent reading and writes it to register 201 through
        /// SetMaskValue with a full 16-bit mask.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 65535 inclusive. Negative numbers make both comparisons true
                    // and are rejected, and the upper bound is the full 16-bit range that the
                    // ushort cast below can hold.
                    if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // A fractional entry is rounded to the nearest whole number before the
                        // cast, so 1200.6 is sent as 1201.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                        // Mask 65535 selects all 16 bits, so register 201 receives the whole
                        // value.
                        SetMaskValue(65535, value, 201);
                        lastvalue = Tb_CO2_100percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving checks the box again and writes register 201 again with the same mask. An empty
        /// or invalid box is reset to lastvalue.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                    SetMaskValue(65535, value, 201);
                    lastvalue = Tb_CO2_100percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
                    Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", MessageBoxButtons.OK);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the 0 percent box's text in lastvalue when focus enters, in the same way as the
        /// 100 percent box.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_0percentCO2.Text;
        }
    }
}
