using System;
using System.Threading;
using System.Windows.Forms;
using ESG.Graphs.Implementation;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0216 : System.Windows.Forms.Form
	{
        #region Controls Evenet Handler from Form

        /// <summary>
        /// Runs when focus leaves the channel 1 value box, so every exit from the box re-validates
        /// its text and writes it again if it is in range.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The XOR passes exactly when -200 < value <= 199.99: below 199.99 but not at or
                // below -200. A value above 199.99 fails both tests and is rejected. So the lower
                // bound is exclusive and -200 itself is refused.
                if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <= -200.0)
                {
                    // Takes the form's monitor for the write and the lastvalue update, so any
                    // other code that locks on this form object waits until Exit is called.
                    Monitor.Enter(this);
                    // The register holds hundredths, so 12.34 becomes 1234 and -199.99 becomes
                    // -19999. Convert.ToInt64 rounds the product to the nearest integer, with
                    // halves going to the even value.
                    long lValueToPLC = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                    // SetValue receives the scaled integer and remote1 as its target. Only text
                    // that passed the range test reaches this call.
                    SetValue(lValueToPLC, remote1);
                    // The accepted text becomes the restore point, so a later rejected entry in
                    // this box falls back to it.
                    lastvalue = Tb_Rem1_Value.Text;
                    // Releases the monitor taken above. Enter and Exit must stay paired on the
                    // same object, or later locks on the form would block.
                    Monitor.Exit(this);
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    // The same text serves as message and caption. The range shown is the one the
                    // XOR test enforces.
                    strMsg = "Only number (-199,99 -> +199,99)";
                    strCaption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    // MessageBox.Show is modal, so the restore on the next line runs only after
                    // the user closes the message.
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    // The box reverts to the text saved when it last took focus or was last
                    // accepted.
                    Tb_Rem1_Value.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                // Reached when the text cannot be parsed, and also when any later call in the try
                // throws. The same message is shown in every case, and the box reverts.
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                // Puts back the snapshot in lastvalue. Because the field is shared, this is the
                // text of whichever box last took focus or last accepted a value.
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot taken on focus so Leave can restore it after a rejected entry. lastvalue is one
        /// field shared by every box on the form, so it only holds the box that most recently took
        /// focus.
        /// </summary>
        private void Tb_Rem1_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }

        /// <summary>
        /// Enter commits the step right away. Leave validates and writes again when focus moves on.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Every key press lands here. Keys other than Enter fall through without parsing, so
            // typing a partial number does not raise a message.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Passes only when 0 < step <= 2.55. Zero and negatives fail both sides of the
                    // XOR.
                    if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= 0.0)
                    {
                        // The lock covers the SetMaskValue call only. This path does not change
                        // lastvalue.
                        Monitor.Enter(this);
                        // The step is scaled to hundredths, which fits one byte (2.55 becomes
                        // 255), and moved into the high byte. Example: 1.25 becomes 125, then 125
                        // << 8 = 32000 (0x7D00).
                        UInt16 lValueToPLC = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8);
                        // The mask 0xFF00 limits the write to the high byte of step2. The low byte
                        // belongs to the other channel's step and must keep its value.
                        SetMaskValue(0xFF00L, lValueToPLC, step2);
                        // Releases the form's monitor after the masked write.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string strMsg;
                        string strCaption;
                        MessageBoxButtons buttons;
                        DialogResult Result;
                        strMsg = "Only number (0 -> 2,55)";
                        strCaption = "Only number (0 -> 2,55)";
                        buttons = MessageBoxButtons.OK;
                        // On this path the typed text stays in the box. The Leave handler checks
                        // it again and restores lastvalue if it is still invalid.
                        Result = MessageBox.Show(strMsg, strCaption, buttons);
                    }
                }
            }
            catch (Exception ee)
            {
                // An unparsable step entered with the Enter key shows the message but leaves the
                // typed text in the box. The Leave handler catches it when focus moves away.
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (0 -> 2,55)";
                strCaption = "Only number (0 -> 2,55)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
            }
        }

        /// <summary>
        /// Validates the same way as the KeyDown handler, but on success it also stores the text in
        /// lastvalue, and on failure it restores lastvalue.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same range as the KeyDown check: 0 < step <= 2.55.
                if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    // Same conversion as on Enter. Example: 2.55 times 100 is rounded by
                    // Convert.ToInt64 to 255, and 255 << 8 is 65280, which still fits the UInt16.
                    UInt16 lValueToPLC = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_Step.Text) * 100) << 8);
                    SetMaskValue(0xFF00L, lValueToPLC, step2);
                    // Saved only after the masked write returns, so the restore point is always a
                    // step that has been sent.
                    lastvalue = Tb_Rem1_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    strMsg = "Only number (0 -> 2,55)";
                    strCaption = "Only number (0 -> 2,55)";
                    buttons = MessageBoxButtons.OK;
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    // An out-of-range step such as 3 or 0 reverts to the snapshot taken when the
                    // box last took focus.
                    Tb_Rem1_Step.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (0 -> 2,55)";
                strCaption = "Only number (0 -> 2,55)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                // A non-numeric step such as "abc" takes this path, so the box never keeps
                // unparsable text after losing focus.
                Tb_Rem1_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot of the min box. It is the restore point for the min Leave handler below.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// Commits the channel 1 minimum on the Enter key. Like the channel 1 step KeyDown, a
        /// rejection here leaves the typed text in place, and Leave restores it later.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same XOR window as the value box: a minimum of -200 or 200 fails, and -199.5
                    // passes.
                    if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Min uses the same hundredths scaling as the value: -5.5 becomes -550.
                        long lValueToPLC = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_Min.Text) * 100));
                        // The scaled minimum goes to SetValue with minremote1 as the target.
                        SetValue(lValueToPLC, minremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string strMsg;
                        string strCaption;
                        MessageBoxButtons buttons;
                        DialogResult Result;
                        strMsg = "Only number (-199,99 -> +199,99)";
                        strCaption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        // No restore on this path. The rejected text stays until focus leaves the
                        // box and the Leave handler reverts it.
                        Result = MessageBox.Show(strMsg, strCaption, buttons);
                    }
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
            }
        }

        /// <summary>
        /// Final check for the channel 1 minimum when the box loses focus. An accepted entry is
        /// written again, even if KeyDown already sent it.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // Example: 150.004 times 100 gives 15000.4, which rounds to 15000.
                    long lValueToPLC = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_Min.Text) * 100));
                    SetValue(lValueToPLC, minremote1);
                    // Updating lastvalue inside the lock keeps the snapshot consistent with what
                    // was just written.
                    lastvalue = Tb_Rem1_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    strMsg = "Only number (-199,99 -> +199,99)";
                    strCaption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    // The box reverts to the min text saved on Enter or on the last accepted
                    // Leave.
                    Tb_Rem1_Min.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                // Parse failures revert the box in the same way as out-of-range values.
                Tb_Rem1_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot of the channel 1 max box, taken each time it gains focus.
        /// </summary>
        private void Tb_Rem1_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// Sends the channel 1 maximum when the Enter key is pressed. It leaves lastvalue untouched
        /// on both success and failure.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Max uses the same hundredths scaling and range as min and value. The two
                        // are not checked against each other here.
                        long lValueToPLC = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_Max.Text) * 100));
                        // The scaled maximum goes to SetValue with maxremote1 as the target.
                        // Example: 100 becomes 10000.
                        SetValue(lValueToPLC, maxremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string strMsg;
                        string strCaption;
                        MessageBoxButtons buttons;
                        DialogResult Result;
                        strMsg = "Only number (-199,99 -> +199,99)";
                        strCaption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        // The typed text stays visible after this message. Its Leave handler
                        // decides whether it is kept.
                        Result = MessageBox.Show(strMsg, strCaption, buttons);
                    }
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
            }
        }

        /// <summary>
        /// Leave check for the channel 1 maximum. It accepts the same window as min and value, -200
        /// &lt; x &lt;= 199.99.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long lValueToPLC = (System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_Max.Text) * 100));
                    // The same scaled value as in KeyDown, written again to maxremote1.
                    SetValue(lValueToPLC, maxremote1);
                    // Becomes the restore point, so a later invalid entry in this box returns to
                    // this maximum.
                    lastvalue = Tb_Rem1_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    strMsg = "Only number (-199,99 -> +199,99)";
                    strCaption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    Tb_Rem1_Max.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                Tb_Rem1_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot of the show-places box. Both the KeyDown and Leave handlers below restore it on
        /// rejection.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }

        /// <summary>
        /// Decimal places for display. They share one register with the set decimal places, so both
        /// boxes are read on every write.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The outer try also catches exceptions that come out of the inner try/finally, after
            // the monitor has been released.
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The only range check is the limits 0 and 2.
                    if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
                    {
                        // Unlike the setpoint handlers, this lock is paired with a finally block,
                        // so the monitor is released even when parsing the other box throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Fractions are rounded by Convert.ToInt64 before the cast, so "1.6"
                        // becomes 2.
                        Int16 Valuetoshow = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        // The set-places box is parsed too. If its text is not a number, the catch
                        // fires and the show-places box reverts, even when its own entry was
                        // valid.
                        Int16 Valuetoset = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // The set places go in the high byte and the show places in the low byte.
                        // Example: set 2, show 1 gives 0x0201 = 513.
                        long lValueToPLC = System.Convert.ToInt16((Valuetoset << 8)) + System.Convert.ToInt16(Valuetoshow);
                        // The whole packed word is written, so both halves must hold current
                        // values.
                        SetValue(lValueToPLC, decplaces4);
                        // Saved only after SetValue returns, so a failed write does not move the
                        // restore point.
                        lastvalue = Tb_Rem1_ShowPlace.Text;
                        }
                        finally
                        {
                            // Runs on every exit from the inner try, both normal and exceptional.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string strMsg;
                        string strCaption;
                        MessageBoxButtons buttons;
                        DialogResult Result;
                        strMsg = "Only number (0 -> 2)";
                        strCaption = "Only number (0 -> 2)";
                        buttons = MessageBoxButtons.OK;
                        Result = MessageBox.Show(strMsg, strCaption, buttons);
                        // Unlike the channel 1 setpoint KeyDown handlers, this one reverts the box
                        // immediately on a range failure.
                        Tb_Rem1_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                // Also reached when the set-places box is unparsable. In that case the show-places
                // box reverts, although its own text was valid.
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (0 -> 2)";
                strCaption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown logic on focus loss: the range is 0 to 2 inclusive, and the packed
        /// word holds set places in the high byte and show places in the low byte.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
                {
                    // Lock taken before the try, so the finally never calls Exit on a monitor this
                    // handler did not enter.
                    Monitor.Enter(this);
                    try
                    {
                    // Same packing as on Enter: (set << 8) + show.
                    Int16 Valuetoshow = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    // Reads the other box's current text. Its value is never range-checked here,
                    // only parsed and shifted.
                    Int16 Valuetoset = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    long lValueToPLC = System.Convert.ToInt16((Valuetoset << 8)) + System.Convert.ToInt16(Valuetoshow);
                    // Sends the full packed word to decplaces4 and overwrites both halves at once.
                    SetValue(lValueToPLC, decplaces4);
                    // Snapshot updated only on a successful write.
                    lastvalue = Tb_Rem1_ShowPlace.Text;
                    }
                    finally
                    {
                    // Releases the monitor before any exception travels to the outer catch.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    strMsg = "Only number (0 -> 2)";
                    strCaption = "Only number (0 -> 2)";
                    buttons = MessageBoxButtons.OK;
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    // An out-of-range number such as 3 or -1 reverts to the last snapshot.
                    Tb_Rem1_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (0 -> 2)";
                strCaption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                // A parse or overflow failure from either box reverts this box.
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot of the set-places box, taken each time it gains focus.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }

        /// <summary>
        /// Set decimal places share the decplaces4 register with show places, in the high byte.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Inclusive 0 to 2, as in the show-places check. "2.0" passes this test.
                    if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The show-places box is parsed first. If its text is not a number, the
                        // write is skipped and this box reverts, even when its own entry was
                        // valid.
                        Int16 Valuetoshow = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        Int16 Valuetoset = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // Example: set 1, show 2 gives (1 << 8) + 2 = 258.
                        long lValueToPLC = System.Convert.ToInt16((Valuetoset << 8)) + System.Convert.ToInt16(Valuetoshow);
                        // The same packed register as the show-places handlers, so whichever box
                        // is committed last decides both bytes.
                        SetValue(lValueToPLC, decplaces4);
                        lastvalue = Tb_Rem1_SetPlace.Text;
                        // The value box length follows the number of decimals, with room for a
                        // sign and a separator. With 2 decimals the longest entry is "-199.99", 7
                        // characters. With 1 it is "-199.9", 6 characters. With 0 it is "-199", 5
                        // characters, so the 5 allows one character more than that.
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
                        // Releases the monitor after the MaxLength update. That update runs inside
                        // the locked section.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string strMsg;
                        string strCaption;
                        MessageBoxButtons buttons;
                        DialogResult Result;
                        strMsg = "Only number (0 -> 2)";
                        strCaption = "Only number (0 -> 2)";
                        buttons = MessageBoxButtons.OK;
                        Result = MessageBox.Show(strMsg, strCaption, buttons);
                        // Restores the set-places snapshot. MaxLength keeps whatever the last
                        // accepted Enter-key entry gave it.
                        Tb_Rem1_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (0 -> 2)";
                strCaption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                // Parse failures in either decimal-places box end here and revert the set-places
                // box.
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the set-places byte when focus leaves the box, using the same packing as the
        /// KeyDown handler.
        /// </summary>
        private void Tb_Rem1_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The Leave path writes the register but does not change the value box's
                // MaxLength.
                if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Reads show places from the other box. Its text must parse for the write to
                    // go ahead.
                    Int16 Valuetoshow = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    Int16 Valuetoset = (Int16)System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    // Example: set 2 and show 0 gives (2 << 8) + 0 = 512.
                    long lValueToPLC = System.Convert.ToInt16((Valuetoset << 8)) + System.Convert.ToInt16(Valuetoshow);
                    SetValue(lValueToPLC, decplaces4);
                    // Saved as the restore point for later rejections in this box.
                    lastvalue = Tb_Rem1_SetPlace.Text;
                    }
                    finally
                    {
                    // Always releases the monitor, whether or not parsing or SetValue threw.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    strMsg = "Only number (0 -> 2)";
                    strCaption = "Only number (0 -> 2)";
                    buttons = MessageBoxButtons.OK;
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    // An invalid entry such as 5 reverts to the snapshot.
                    Tb_Rem1_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (0 -> 2)";
                strCaption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                // Non-numeric text in either decimal-places box reverts this box.
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot of the channel 2 value box, the restore point for both its KeyDown and Leave
        /// handlers.
        /// </summary>
        private void Tb_Rem2_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Value.Text;
        }

        /// <summary>
        /// Unlike the channel 1 handlers, each channel 2 KeyDown handler also updates lastvalue on
        /// success and restores it on rejection.
        /// </summary>
        private void Tb_Rem2_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers validation, so other keystrokes are left to the text
                // box.
                if (e.KeyCode == Keys.Enter)
                {
                    // Same window as channel 1: -200 < value <= 199.99. Example: 199.99 passes,
                    // 200 fails.
                    if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Example: -12.5 times 100 gives -1250.
                        long lValueToPLC = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100));
                        // The scaled value goes to SetValue with remote2 as the target.
                        SetValue(lValueToPLC, remote2);
                        // Moves the restore point to the committed text, so a later bad entry
                        // returns here and not to the value held at focus.
                        lastvalue = Tb_Rem2_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string strMsg;
                        string strCaption;
                        MessageBoxButtons buttons;
                        DialogResult Result;
                        strMsg = "Only number (-199,99 -> +199,99)";
                        strCaption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        Result = MessageBox.Show(strMsg, strCaption, buttons);
                        // Reverts the box at once, so rejected text never stays visible in channel
                        // 2.
                        Tb_Rem2_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                // Parse failures take the same message and revert path as range failures.
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                Tb_Rem2_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown commit on focus loss, so a value is sent either way.
        /// </summary>
        private void Tb_Rem2_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long lValueToPLC = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100));
                    // The same value as sent from KeyDown, written again to remote2.
                    SetValue(lValueToPLC, remote2);
                    lastvalue = Tb_Rem2_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    strMsg = "Only number (-199,99 -> +199,99)";
                    strCaption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    // Restores the snapshot on a range failure.
                    Tb_Rem2_Value.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                // Restores the snapshot on a parse failure.
                Tb_Rem2_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot of the channel 2 step box.
        /// </summary>
        private void Tb_Rem2_Step_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Step.Text;
        }

        private void Tb_Rem2_Step_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Window 0 < step <= 2.55. Zero fails, because it makes both sides of the XOR
                    // true.
                    if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0.0)
                    {
                        Monitor.Enter(this);
                        // No shift is applied here. The hundredths value stays in the low byte.
                        // Example: 0.5 becomes 50 (0x0032).
                        UInt16 lValueToPLC = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_Step.Text) * 100));
                        // The mask 0x00FF writes only the low byte of step3. The mask and target
                        // register differ from channel 1, which uses 0xFF00 on step2.
                        SetMaskValue(0x00FFL, lValueToPLC, step3);
                        // Saved after the masked write, so the restore point is the last step
                        // sent.
                        lastvalue = Tb_Rem2_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string strMsg;
                        string strCaption;
                        MessageBoxButtons buttons;
                        DialogResult Result;
                        strMsg = "Only number (0 -> 2,55)";
                        strCaption = "Only number (0 -> 2,55)";
                        buttons = MessageBoxButtons.OK;
                        Result = MessageBox.Show(strMsg, strCaption, buttons);
                        // Reverts at once, unlike the channel 1 step KeyDown handler, which keeps
                        // the rejected text.
                        Tb_Rem2_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                // Catches parse failures and reverts, as on the range-failure path.
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (0 -> 2,55)";
                strCaption = "Only number (0 -> 2,55)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave commit for the channel 2 step, which goes into the low byte.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem2_Step.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    // Example: 2.55 becomes 255 (0x00FF), which fills the whole low byte.
                    UInt16 lValueToPLC = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(Tb_Rem2_Step.Text) * 100));
                    // Writes the step into step3 through mask 0x00FF, so the high byte of step3
                    // keeps its value.
                    SetMaskValue(0x00FFL, lValueToPLC, step3);
                    lastvalue = Tb_Rem2_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    strMsg = "Only number (0 -> 2,55)";
                    strCaption = "Only number (0 -> 2,55)";
                    buttons = MessageBoxButtons.OK;
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    // Restores the snapshot when the step is out of range.
                    Tb_Rem2_Step.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (0 -> 2,55)";
                strCaption = "Only number (0 -> 2,55)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                // Restores the snapshot when the text is not a number.
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot of the channel 2 min box.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// Enter-key commit for the channel 2 minimum. It updates lastvalue on success and reverts
        /// on failure.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Example: -199.99 passes and -200 fails.
                    if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths in the same way as the other setpoint fields.
                        long lValueToPLC = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100));
                        // The scaled minimum goes to SetValue with minremote2 as the target.
                        SetValue(lValueToPLC, minremote2);
                        lastvalue = Tb_Rem2_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string strMsg;
                        string strCaption;
                        MessageBoxButtons buttons;
                        DialogResult Result;
                        strMsg = "Only number (-199,99 -> +199,99)";
                        strCaption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        Result = MessageBox.Show(strMsg, strCaption, buttons);
                        // Reverts the min box to its snapshot.
                        Tb_Rem2_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave commit for the channel 2 minimum, using the same check and scaling as its KeyDown
        /// handler.
        /// </summary>
        private void Tb_Rem2_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Min.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // Example: 0.015 times 100 gives 1.5, which rounds to the even value 2.
                    long lValueToPLC = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Min.Text) * 100));
                    // Written to minremote2 again on every focus loss that passes the check.
                    SetValue(lValueToPLC, minremote2);
                    lastvalue = Tb_Rem2_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    strMsg = "Only number (-199,99 -> +199,99)";
                    strCaption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    // Restores the snapshot on a range failure.
                    Tb_Rem2_Min.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot of the channel 2 max box.
        /// </summary>
        private void Tb_Rem2_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem2_Max.Text;
        }

        /// <summary>
        /// Enter-key commit for the channel 2 maximum, written to maxremote2. It is not checked
        /// against the minimum.
        /// </summary>
        private void Tb_Rem2_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Example: 50 passes and 250 fails, because 250 is above 199.99 and so fails
                    // both tests.
                    if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        long lValueToPLC = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100));
                        // The scaled maximum goes to SetValue with maxremote2 as the target.
                        // Example: 50 becomes 5000.
                        SetValue(lValueToPLC, maxremote2);
                        lastvalue = Tb_Rem2_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string strMsg;
                        string strCaption;
                        MessageBoxButtons buttons;
                        DialogResult Result;
                        strMsg = "Only number (-199,99 -> +199,99)";
                        strCaption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        Result = MessageBox.Show(strMsg, strCaption, buttons);
                        // Reverts the max box to its snapshot.
                        Tb_Rem2_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave commit for the channel 2 maximum.
        /// </summary>
        private void Tb_Rem2_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long lValueToPLC = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100));
                    // The same value as on KeyDown, written to maxremote2 again.
                    SetValue(lValueToPLC, maxremote2);
                    lastvalue = Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string strMsg;
                    string strCaption;
                    MessageBoxButtons buttons;
                    DialogResult Result;
                    strMsg = "Only number (-199,99 -> +199,99)";
                    strCaption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    Result = MessageBox.Show(strMsg, strCaption, buttons);
                    // Restores the snapshot on a range failure.
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception ee)
            {
                string strMsg;
                string strCaption;
                MessageBoxButtons buttons;
                DialogResult Result;
                strMsg = "Only number (-199,99 -> +199,99)";
                strCaption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                Result = MessageBox.Show(strMsg, strCaption, buttons);
                // Restores the snapshot on a parse failure.
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Channel 2 decimal-places snapshot, used as the restore point by its validation handlers.
        /// </summary>
        private void Tb_Rem2_ShowPlace_Enter(object sender, System.EventArgs e)
        {
            // Overwrites the restore point left by whichever box had focus before.
            lastvalue = Tb_Rem2_ShowPlace.Text;
        }

    #endregion
    }
}
