/*
 * Checks and writes numeric settings typed into text boxes on the form: the fourth remote
 * channel's value, step, minimum and maximum, the decimal-place pairs for two remote channels, two
 * CO2 numbers, and the registers of five user symbol patterns. Each text box follows the same
 * cycle. Enter copies its text into the shared lastvalue field. Return in KeyDown, or losing
 * focus, parses the text as a double in the current culture, checks a range, scales it to an
 * integer and passes it to SetValue or SetMaskValue while holding the form's monitor. Bad input
 * shows a message box and most boxes then put lastvalue back. Because every box shares that one
 * lastvalue field, a restore brings back the right text only when this box's Enter ran most
 * recently.
 */
namespace Caldelio
{
    using System;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI09x_fw_0204 : Form
    {
        /// <summary>
        /// Runs when the third remote channel's show-decimal-places box loses focus. It packs this
        /// box and its SetPlace partner into one value, writes it with decplaces6, and sets the
        /// maximum length of the third channel's value box to match.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_ShowPlace.Text) >= 0)
                {
                    // Holding the form's monitor makes any other code that locks this form wait
                    // until the write and the lastvalue update are done; the finally below
                    // releases it even if the write throws.
                    Monitor.Enter(this);
                    try
                    {
                    // Convert.ToInt64 rounds to the nearest integer with ties to even, so "1.5"
                    // becomes 2 and "0.5" becomes 0. The partner SetPlace box is parsed without a
                    // range check of its own.
                    short CoincidentalShowDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short CoincidentalSetDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    // The SetPlace count goes into the high byte and the ShowPlace count into the
                    // low byte: set 1 and show 2 give 1 << 8 = 256, plus 2, which is 258. If the
                    // partner box held 200, then 200 << 8 = 51200 is too large for
                    // Convert.ToInt16, so it throws and this box is reverted.
                    long ChangedValue = Convert.ToInt16(CoincidentalSetDecPlaces << 8) + Convert.ToInt16(CoincidentalShowDecPlaces);
                    SetValue(ChangedValue, decplaces6);
                    // lastvalue is updated only after a successful write, so a later failed entry
                    // in this box restores the last text that was actually sent.
                    lastvalue = Tb_Rem3_ShowPlace.Text;
                    // These are exact string comparisons on the raw text, so text such as "2.0" or
                    // "1,5" passes the numeric check but leaves MaxLength unchanged. Showing 2, 1
                    // or 0 places allows 7, 6 or 5 characters in the value box.
                    if (Tb_Rem3_ShowPlace.Text == "2")
                    {
                        Tb_Rem3_Value.MaxLength = 7;
                    }
                    else if ((Tb_Rem3_ShowPlace.Text == "1"))
                    {
                        Tb_Rem3_Value.MaxLength = 6;
                    }
                    else if ((Tb_Rem3_ShowPlace.Text == "0"))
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
                    // The parsed number was outside 0 to 2. The user is told, and the box text
                    // goes back to whatever the shared lastvalue field holds.
                    string Text = "Only number (0 -> 2)";
                    string Caption = "Only number (0 -> 2)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                    Tb_Rem3_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached when either this box or its partner fails to parse, or when packing
                // overflows. In every case this box, not the partner, is reverted to lastvalue.
                string Text = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem3_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the text before editing so the KeyDown and Leave handlers can put it back after
        /// a rejected entry.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_SetPlace.Text;
        }

        /// <summary>
        /// Handles Return in the third channel's set-decimal-places box. It packs the same pair as
        /// the ShowPlace handler and writes it with decplaces6. Moving focus afterwards runs the
        /// Leave handler, which writes the same value again.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any other key is ignored here and the typed text stays until Return is pressed
                // or focus leaves.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short CoincidentalShowDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                        short CoincidentalSetDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                        // Same packing as the ShowPlace handler, so either box of the pair always
                        // sends both counts together; for example, set 2 and show 0 send 512.
                        long ChangedValue = Convert.ToInt16(CoincidentalSetDecPlaces << 8) + Convert.ToInt16(CoincidentalShowDecPlaces);
                        SetValue(ChangedValue, decplaces6);
                        lastvalue = Tb_Rem3_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string Text = "Only number (0 -> 2)";
                        string Caption = "Only number (0 -> 2)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                        Tb_Rem3_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Losing focus validates and sends the pair again. It does not compare the text with
        /// lastvalue, so an unchanged box is written again too.
        /// </summary>
        private void Tb_Rem3_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem3_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short CoincidentalShowDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_ShowPlace.Text));
                    short CoincidentalSetDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem3_SetPlace.Text));
                    long ChangedValue = Convert.ToInt16(CoincidentalSetDecPlaces << 8) + Convert.ToInt16(CoincidentalShowDecPlaces);
                    SetValue(ChangedValue, decplaces6);
                    lastvalue = Tb_Rem3_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string Text = "Only number (0 -> 2)";
                    string Caption = "Only number (0 -> 2)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                    Tb_Rem3_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the fourth channel value text for restoring after a rejected entry.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Value.Text;
        }
        /// <summary>
        /// Handles Return in the fourth remote channel's value box. It sends the number times 100
        /// as a whole number with remote4 and remembers the text as the new lastvalue.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one comparison holds. A value of -200 or
                    // below makes both true, and a value above 199.99 makes both false. So the
                    // accepted range is above -200 up to 199.99: -199.995 passes, while -200 and
                    // 200 are rejected.
                    if ((Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The value is scaled by 100 to keep two decimals, and Convert.ToInt64
                        // then rounds away binary float error. For example, 12.34 * 100 gives
                        // about 1233.9999999 and becomes 1234, while -199.996 gives -19999.6 and
                        // becomes -20000.
                        long SetdValue = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                        SetValue(SetdValue, remote4);
                        lastvalue = Tb_Rem4_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (-199,99 -> +199,99)";
                        string Caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                        Tb_Rem4_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and scaled write as the Return handler, run whenever focus leaves the box,
        /// even if Return has already sent the value.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range as above: more than -200 and at most 199.99.
                if (Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long SetdValue = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                    SetValue(SetdValue, remote4);
                    lastvalue = Tb_Rem4_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                    Tb_Rem4_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the step text for restoring after a rejected entry.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// Handles Return in the fourth channel's step box. It converts the number to hundredths
        /// and writes it through SetMaskValue with a mask of 255 and step4.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // With the XOR, a value of 0 or below makes both sides true and is rejected,
                    // and a value above 2.55 makes both false. So the accepted range is above 0 up
                    // to 2.55, and typing 0 brings up the message box.
                    if ((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Hundredths fit in one byte after the range check: 2.55 gives 255 and
                        // 0.004 gives 0.4, which rounds to 0. Convert.ToUInt16 would throw for a
                        // negative result, but the range check has already ruled that out.
                        ushort SetdValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100));
                        // 255 is passed as the mask argument together with the scaled step; the
                        // value never exceeds 255 after the range check.
                        SetMaskValue(255, SetdValue, step4);
                        lastvalue = Tb_Rem4_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (0 -> 2,55)";
                        string Caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                        Tb_Rem4_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 2,55)";
                string Caption = "Only number (0 -> 2,55)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the step write, with the same range above 0 up to 2.55 and the
        /// same scaling to hundredths.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
                {
                    Monitor.Enter(this);
                    ushort SetdValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100));
                    SetMaskValue(255, SetdValue, step4);
                    lastvalue = Tb_Rem4_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 2,55)";
                    string Caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                    Tb_Rem4_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 2,55)";
                string Caption = "Only number (0 -> 2,55)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the minimum text, although the Min handlers below never read lastvalue back.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// Handles Return in the fourth channel's minimum box. The range and the scaling by 100 are
        /// the same as for the value box, and the result is written with minremote4.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // For example, -50.5 is sent as -5050. lastvalue is not updated after a
                        // successful write.
                        long SetdValue = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                        SetValue(SetdValue, minremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // On rejection only the message is shown. The rejected text stays in the
                        // box and is checked again when focus leaves.
                        string Text = "Only number (-199,99 -> +199,99)";
                        string Caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                    }
                }
            }
            catch (Exception)
            {
                // Unparsable text also stays in the box, so leaving the box afterwards shows this
                // message a second time.
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
            }
        }

        /// <summary>
        /// Focus-loss version of the minimum write: more than -200 up to 199.99, scaled by 100,
        /// written with minremote4, with no restore on error.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long SetdValue = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(SetdValue, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                }
            }
            catch (Exception)
            {
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
            }
        }

        /// <summary>
        /// Stores the maximum text; the Max handlers below do not restore from it.
        /// </summary>
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Max.Text;
        }

        /// <summary>
        /// Handles Return in the fourth channel's maximum box. It follows the Min handler with
        /// maxremote4 as the target, so 150.25 is sent as 15025.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long SetdValue = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                        SetValue(SetdValue, maxremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (-199,99 -> +199,99)";
                        string Caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        // As with the minimum box, the rejected text is left in place rather than
                        // reverted.
                        DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                    }
                }
            }
            catch (Exception)
            {
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
            }
        }
        /// <summary>
        /// Focus-loss version of the maximum write, with the same range, the same scaling and no
        /// restore.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long SetdValue = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                    SetValue(SetdValue, maxremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                }
            }
            catch (Exception)
            {
                string Text = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
            }
        }

        /// <summary>
        /// Stores the fourth channel's show-places text for restoring after a rejected entry.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_ShowPlace.Text;
        }

        /// <summary>
        /// Handles Return in the fourth channel's show-decimal-places box. It packs it with the
        /// fourth channel's SetPlace box and writes the result with decplaces7. Unlike the third
        /// channel's Leave handler, no value box MaxLength is changed.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                    {

                        Monitor.Enter(this);
                        try
                        {
                        // Rounds with ties to even, so an entry of 0.5 is sent as 0 and 1.5 as 2.
                        short CoincidentalShowDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        short CoincidentalSetDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // SetPlace goes in the high byte and ShowPlace in the low byte: set 0 and
                        // show 1 give 1, and set 2 and show 2 give 514.
                        long ChangedValue = Convert.ToInt16(CoincidentalSetDecPlaces << 8) + Convert.ToInt16(CoincidentalShowDecPlaces);
                        SetValue(ChangedValue, decplaces7);
                        lastvalue = Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string Text = "Only number (0 -> 2)";
                        string Caption = "Only number (0 -> 2)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the fourth channel's show-places write, with the same 0 to 2 check
        /// and the same packing into decplaces7.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short CoincidentalShowDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    short CoincidentalSetDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    long ChangedValue = Convert.ToInt16(CoincidentalSetDecPlaces << 8) + Convert.ToInt16(CoincidentalShowDecPlaces);
                    SetValue(ChangedValue, decplaces7);
                    lastvalue = Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string Text = "Only number (0 -> 2)";
                    string Caption = "Only number (0 -> 2)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the fourth channel's set-places text for restoring after a rejected entry.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// Handles Return in the fourth channel's set-decimal-places box. Only this box is
        /// range-checked; an unparsable or overflowing ShowPlace partner goes to the catch and
        /// reverts this box.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                    {

                        Monitor.Enter(this);
                        try
                        {
                        short CoincidentalShowDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        short CoincidentalSetDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // Same packing as the ShowPlace handlers: set 1 and show 1 give 257.
                        long ChangedValue = Convert.ToInt16(CoincidentalSetDecPlaces << 8) + Convert.ToInt16(CoincidentalShowDecPlaces);
                        SetValue(ChangedValue, decplaces7);
                        lastvalue = Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string Text = "Only number (0 -> 2)";
                        string Caption = "Only number (0 -> 2)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the set-places write. It sends the packed pair with decplaces7
        /// again even if Return has already sent it.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short CoincidentalShowDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    short CoincidentalSetDecPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    long ChangedValue = Convert.ToInt16(CoincidentalSetDecPlaces << 8) + Convert.ToInt16(CoincidentalShowDecPlaces);
                    SetValue(ChangedValue, decplaces7);
                    lastvalue = Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string Text = "Only number (0 -> 2)";
                    string Caption = "Only number (0 -> 2)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
               DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each pattern control's SymbolRegisterChange forwards its three registers, in order, as
        /// three SetValue calls. Pattern 1 uses the fixed ids 184 to 186, and each later pattern
        /// uses the next three numbers, up to 198 for pattern 5.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Pattern 2 uses ids 187, 188 and 189, following straight after pattern 1.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// Pattern 3 uses ids 190, 191 and 192.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// Pattern 4 uses ids 193, 194 and 195.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Pattern 5 uses ids 196, 197 and 198, the last of the consecutive ids.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Stores the 100percentCO2 text for restoring after a rejected entry.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// Handles Return in the 100percentCO2 box. The whole number is written with SetMaskValue,
        /// a mask of 65535 and the fixed id 201.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A negative value makes both sides true and one above 65535 makes both false,
                    // so the XOR accepts 0 to 65535 inclusive. 65535.4 is rejected, while 65534.6
                    // passes and rounds to 65535.
                    if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0))
                    {
                        Monitor.Enter(this);
                        try
                        {

                        // No scaling is applied. Convert.ToInt64 rounds with ties to even, so 12.5
                        // becomes 12 and 13.5 becomes 14 before the conversion to a 16-bit value.
                        ushort SetdValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text)));
                        // The mask of 65535 covers the whole 16-bit range that the check allows.
                        SetMaskValue(65535, SetdValue, 201);
                        lastvalue = Tb_CO2_100percentCO2.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string Text = "Only number (0 -> 65535)";
                        string Caption = "Only number (0 -> 65535)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 65535)";
                string Caption = "Only number (0 -> 65535)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the 100percentCO2 write, with the same 0 to 65535 range and id
        /// 201.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)
                {
                    Monitor.Enter(this);

                    // Same rounding as the Return handler; the value is already known to be within
                    // 0 to 65535.
                    ushort SetdValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text)));
                    SetMaskValue(65535, SetdValue, 201);
                    lastvalue = Tb_CO2_100percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string Text = "Only number (0 -> 65535)";
                    string Caption = "Only number (0 -> 65535)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                    Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 65535)";
                string Caption = "Only number (0 -> 65535)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the 0percentCO2 text for restoring after a rejected entry.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_0percentCO2.Text;
        }

        /// <summary>
        /// Handles Return in the 0percentCO2 box. It matches the 100percentCO2 handler but writes
        /// with id 202.
        /// </summary>
        private void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same XOR range as the other CO2 box: 0 to 65535 inclusive.
                    if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0))
                    {
                        Monitor.Enter(this);

                        // For example, typing 400.4 sends 400 through the 65535 mask.
                        ushort SetdValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text)));
                        SetMaskValue(65535, SetdValue, 202);
                        lastvalue = Tb_CO2_0percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string Text = "Only number (0 -> 65535)";
                        string Caption = "Only number (0 -> 65535)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                        Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string Text = "Only number (0 -> 65535)";
                string Caption = "Only number (0 -> 65535)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result = MessageBox.Show(Text, Caption, Buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }
    }
}
