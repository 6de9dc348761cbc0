/*
 * Validates operator edits for two remote channels and writes them out. Each text box saves its
 * current text when it gains focus. On Return, or when focus leaves, the text is parsed as a
 * double, checked against a fixed range, scaled to an integer and passed to SetValue or
 * SetMaskValue with a target field such as minremote1, remote2, decplaces4 or step3. One string
 * field, lastvalue, is shared by every box: Enter handlers fill it, successful commits usually
 * refresh it, and rejection and exception paths write it back. The show-place and set-place boxes
 * of each remote are packed into one value, so editing either sends both. Every write happens
 * while the monitor on the form instance is held.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Drawing.Imaging;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio 
{
    public partial class FormUIxxxBL_fw_0209 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Validates the remote 1 minimum when its box loses focus and writes it to minremote1. On
        /// a parse failure or an out-of-range number, the box text is put back to lastvalue. That
        /// field holds whatever text the most recent Enter handler or successful commit stored, so
        /// the reverted text matches this box only if that last store came from it.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)) 
                {
                    // The form instance is locked around the write so that this SetValue call does
                    // not interleave with other code locking the same object.
                    Monitor.Enter(this);
                    // Scales to hundredths: "12.34" becomes 1234 and "-5.5" becomes -550.
                    // Convert.ToInt64 rounds a fractional result to the nearest integer, with
                    // halves going to the even neighbour, so text with more than two decimals is
                    // rounded rather than rejected.
                    Int64 k = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                    SetValue(k, minremote1);
                    // lastvalue is updated only after a successful write, so a later rejection
                    // restores the last value actually sent rather than the text the box showed on
                    // entry.
                    lastvalue = Tb_Rem1_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    // Puts back the saved text so the box does not keep showing a value that was
                    // never written.
                    Tb_Rem1_Min.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                // Restoring here as well means a parse failure and a rejected number leave the box
                // in the same state.
                Tb_Rem1_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 1 maximum text on focus, so the maximum handlers below can restore it
        /// after rejected input.
        /// </summary>
        private void Tb_Rem1_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// Lets the operator commit the remote 1 maximum with Return without leaving the box; other
        /// keys pass through untouched. Unlike the Leave handler, it neither updates lastvalue on
        /// success nor restores the text on rejection. A rejected value therefore stays visible
        /// until Tb_Rem1_Max_Leave checks it again when focus moves.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same accepted interval as the minimum, above -200 up to 199.99. The message
                    // shows the bounds with a comma as the decimal separator.
                    if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 k = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                        // Writes the scaled value to maxremote1. The Leave handler re-parses the
                        // text on its own, so a value committed here is written again when focus
                        // moves.
                        SetValue(k, maxremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The displayed string is a custom caption.
                        string MessageString = "Only number (-199,99 -> +199,99)";
                        // On rejection the typed text is left in place and only the message is
                        // shown.
                        string Caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(MessageString, Caption, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (-199,99 -> +199,99)";
                // Parse failures and SetValue exceptions land here; the message is shown, but the
                // text is left as typed.
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
            }
        }

        /// <summary>
        /// Focus-loss counterpart of Tb_Rem1_Max_KeyDown. It validates, writes maxremote1 and, on
        /// success, records the text in lastvalue.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 k = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                    SetValue(k, maxremote1);
                    lastvalue = Tb_Rem1_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    // Rejected text is replaced by lastvalue, which is either the text saved by
                    // Tb_Rem1_Max_Enter or the last maximum accepted on leaving.
                    Tb_Rem1_Max.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem1_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 1 show-place text as the restore point for the show-place handlers.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }

        /// <summary>
        /// Commits the remote 1 show place on Return. The value shares one packed number with the
        /// set place, so both boxes are read and the combined value is written to decplaces4,
        /// whichever of the two was edited.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds, 0 and 2, are tested here. The text is parsed as a double, so
                    // "1.5" passes the test.
                    if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
                    {
                        // Here the lock is released in a finally block, so Monitor.Exit runs even
                        // when parsing the other box, the packing or SetValue throws; the
                        // exception then reaches the outer catch.
                        Monitor.Enter(this);
                        try
                        {
                        // Rounds to the nearest integer with halves going to even: "1.5" becomes
                        // 2, "0.5" becomes 0 and "1.4" becomes 1.
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        // The set place comes from the other box and is not range-checked here. If
                        // its text does not parse, the exception goes to the catch, which restores
                        // this box rather than the other one.
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // Packs the set place into the high byte and the show place into the low
                        // byte: set place 2 and show place 1 give (2 << 8) + 1 = 513, hex 0x0201.
                        // Convert.ToInt16 throws OverflowException when the shifted set place
                        // exceeds 32767, which happens when the other box holds 128 or more.
                        Int64 k = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        // decplaces4 receives the packed value for remote 1; the remote 2 handlers
                        // use decplaces5.
                        SetValue(k, decplaces4);
                        lastvalue = Tb_Rem1_ShowPlace.Text;
                        }
                        finally
                        {
                        // Runs whether or not the write succeeded, so the form lock is never left
                        // held by this path.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The displayed string is a custom caption.
                        string MessageString = "Only number (0 -> 2)";
                        string Caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(MessageString, Caption, buttons);
                        // Restores the saved text when the number falls outside 0 to 2, the range
                        // the message states.
                        Tb_Rem1_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                // Covers non-numeric text in either place box and an overflow in the packing; both
                // restore only this box.
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same validation, packing and write as Tb_Rem1_ShowPlace_KeyDown, run whenever the
        /// show-place box loses focus. A value already committed with Return is therefore written
        /// once more.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    Int64 k = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(k, decplaces4);
                    lastvalue = Tb_Rem1_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (0 -> 2)";
                    string Caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    Tb_Rem1_ShowPlace.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 1 set-place text as the restore point for the set-place handlers.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }

        /// <summary>
        /// Commits the remote 1 set place on Return and writes the same packed show-place and
        /// set-place value to decplaces4. It also resizes the remote 1 value box to match the
        /// chosen number of decimals.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // Same packing as the show-place handlers, with this box now supplying the
                        // high byte: show place 0 and set place 1 give 256.
                        Int64 k = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        SetValue(k, decplaces4);
                        lastvalue = Tb_Rem1_SetPlace.Text;
                        // MaxLength is chosen by exact text comparison. "2" sets 7, but text such
                        // as "2.0" or "1.5" passes the numeric check, is sent, and leaves
                        // MaxLength unchanged. Seven characters is enough for "-199.99", the
                        // widest value with two decimals.
                        if (Tb_Rem1_SetPlace.Text == "2")
                        {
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
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The displayed string is a custom caption.
                        string MessageString = "Only number (0 -> 2)";
                        string Caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(MessageString, Caption, buttons);
                        // Restores the saved set place when the number is outside 0 to 2.
                        Tb_Rem1_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of Tb_Rem1_SetPlace_KeyDown. It writes the packed value to decplaces4
        /// but does not change Tb_Rem1_Value.MaxLength, so the value box is resized only when the
        /// set place is committed with Return.
        /// </summary>
        private void Tb_Rem1_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    Int64 k = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(k, decplaces4);
                    lastvalue = Tb_Rem1_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (0 -> 2)";
                    string Caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    Tb_Rem1_SetPlace.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 2 value text when the box gains focus.
        /// </summary>
        private void Tb_Rem2_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Value.Text;
        }

        /// <summary>
        /// Commits the remote 2 value on Return, using the same range and hundredths scaling as the
        /// remote 1 limits, and writes it to remote2. On success lastvalue moves to the new text,
        /// so later rejections fall back to it.
        /// </summary>
        private void Tb_Rem2_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted when above -200 and at most 199.99. For example, "-150" gives true
                    // ^ false and is sent as -15000.
                    if ((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 k = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
                        SetValue(k, remote2);
                        lastvalue = Tb_Rem2_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The displayed string is a custom caption.
                        string MessageString = "Only number (-199,99 -> +199,99)";
                        string Caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(MessageString, Caption, buttons);
                        // Rejection restores lastvalue, which after an earlier accepted Return in
                        // this box is that accepted value rather than the text on entry.
                        Tb_Rem2_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write when focus leaves, so the value is validated even if
        /// the operator never presses Return.
        /// </summary>
        private void Tb_Rem2_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 k = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
                    // remote2 receives hundredths: "0.5" is sent as 50.
                    SetValue(k, remote2);
                    lastvalue = Tb_Rem2_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    Tb_Rem2_Value.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 2 step text when the box gains focus.
        /// </summary>
        private void Tb_Rem2_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Step.Text;
        }

        /// <summary>
        /// Commits the remote 2 step on Return. Unlike the other boxes, it accepts only positive
        /// values up to 2.55 and writes through SetMaskValue to step3 instead of SetValue.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR gives an accepted range above 0 up to and including 2.55. "0" gives
                    // true ^ true and is rejected; "0.01" gives true ^ false and is accepted; "3"
                    // gives false ^ false and is rejected.
                    if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths, then narrowed to UInt16: "1.25" becomes 125 and
                        // the upper bound 2.55 becomes 255, so every accepted value fits in a
                        // single byte.
                        UInt16 k = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100));
                        // 255 is passed as SetMaskValue's first argument; it equals the largest
                        // scaled step, 2.55 times 100.
                        SetMaskValue(255, k, step3);
                        lastvalue = Tb_Rem2_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The displayed string is a custom caption.
                        string MessageString = "Only number (0 -> 2,55)";
                        string Caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(MessageString, Caption, buttons);
                        // Restores the saved step when the number is zero, negative or above 2.55.
                        Tb_Rem2_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2,55)";
                string Caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same step check and masked write to step3, run when the step box loses focus.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    UInt16 k = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Step.Text) * 100));
                    SetMaskValue(255, k, step3);
                    lastvalue = Tb_Rem2_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (0 -> 2,55)";
                    string Caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    Tb_Rem2_Step.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2,55)";
                string Caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 2 minimum text when the box gains focus.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// Commits the remote 2 minimum on Return, writing hundredths to minremote2. Each limit is
        /// checked only against the fixed range, independently of the other limit box.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // "-200" is rejected, while "-199.99" is accepted and sent as -19999.
                    if ((Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 k = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100);
                        SetValue(k, minremote2);
                        lastvalue = Tb_Rem2_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The displayed string is a custom caption.
                        string MessageString = "Only number (-199,99 -> +199,99)";
                        string Caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(MessageString, Caption, buttons);
                        Tb_Rem2_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of Tb_Rem2_Min_KeyDown; it validates and writes minremote2 again when
        /// focus moves.
        /// </summary>
        private void Tb_Rem2_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 k = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100);
                    SetValue(k, minremote2);
                    lastvalue = Tb_Rem2_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    Tb_Rem2_Min.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 2 maximum text when the box gains focus.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Commits the remote 2 maximum on Return to maxremote2. Unlike Tb_Rem1_Max_KeyDown, it
        /// also updates lastvalue on success and restores the text on rejection.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 k = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                        SetValue(k, maxremote2);
                        lastvalue = Tb_Rem2_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The displayed string is a custom caption.
                        string MessageString = "Only number (-199,99 -> +199,99)";
                        string Caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(MessageString, Caption, buttons);
                        Tb_Rem2_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of Tb_Rem2_Max_KeyDown, writing maxremote2 with the same range and
        /// scaling.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 k = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(k, maxremote2);
                    lastvalue = Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (-199,99 -> +199,99)";
                    string Caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    Tb_Rem2_Max.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (-199,99 -> +199,99)";
                string Caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 2 show-place text when the box gains focus.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_ShowPlace.Text;
        }

        /// <summary>
        /// Commits the remote 2 show place on Return. It packs this value with Tb_Rem2_SetPlace
        /// into decplaces5, just as remote 1 does into decplaces4.
        /// </summary>
        private void Tb_Rem2_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        // Example: set place 1 and show place 2 give 256 + 2 = 258, hex 0x0102.
                        Int64 k = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        SetValue(k, decplaces5);
                        lastvalue = Tb_Rem2_ShowPlace.Text;
                        }
                        finally
                        {
                        // Releases the form lock on both the success and the exception path before
                        // any message box is shown.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The displayed string is a custom caption.
                        string MessageString = "Only number (0 -> 2)";
                        string Caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(MessageString, Caption, buttons);
                        Tb_Rem2_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same packing and write to decplaces5, run when the remote 2 show-place box loses focus.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    Int64 k = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(k, decplaces5);
                    lastvalue = Tb_Rem2_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (0 -> 2)";
                    string Caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    Tb_Rem2_ShowPlace.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 2 set-place text when the box gains focus.
        /// </summary>
        private void Tb_Rem2_SetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_SetPlace.Text;
        }

        /// <summary>
        /// Commits the remote 2 set place on Return and writes the packed value to decplaces5. It
        /// does not touch Tb_Rem2_Value.MaxLength, unlike the remote 1 set-place handler.
        /// </summary>
        private void Tb_Rem2_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                        Int64 k = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        SetValue(k, decplaces5);
                        lastvalue = Tb_Rem2_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The displayed string is a custom caption.
                        string MessageString = "Only number (0 -> 2)";
                        string Caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(MessageString, Caption, buttons);
                        // The restore uses lastvalue, which in this handler was last set by
                        // Tb_Rem2_SetPlace_Enter or by an earlier accepted commit in this box.
                        Tb_Rem2_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of Tb_Rem2_SetPlace_KeyDown, writing the same packed value to
        /// decplaces5.
        /// </summary>
        private void Tb_Rem2_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem2_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem2_SetPlace.Text));
                    Int64 k = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(k, decplaces5);
                    lastvalue = Tb_Rem2_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // The displayed string is a custom caption.
                    string MessageString = "Only number (0 -> 2)";
                    string Caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(MessageString, Caption, buttons);
                    Tb_Rem2_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // The displayed string is a custom caption.
                string MessageString = "Only number (0 -> 2)";
                string Caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(MessageString, Caption, buttons);
                Tb_Rem2_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 3 value text when its box gains focus, replacing the restore point held
        /// in the shared lastvalue field.
        /// </summary>
        private void Tb_Rem3_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem3_Value.Text;
        }
    }
}
