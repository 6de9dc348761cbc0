/*
 * Handles edits in the text boxes for the third and fourth remote settings and for the CO2
 * full-scale value, turning each accepted entry into an integer and writing it to a target through
 * SetValue or SetMaskValue. The boxes follow one pattern: an Enter handler copies the current text
 * into the shared field lastvalue, KeyDown acts only on the Enter key, and Leave repeats the same
 * check and write when focus moves away. A valid entry is scaled (mostly to hundredths), written
 * while the form's monitor is held, and usually stored as the new lastvalue. An entry that is out
 * of range or cannot be parsed shows a message box, and most handlers then put lastvalue back into
 * the box. The show-place and set-place boxes of one remote share a single target, so each of
 * their writes packs both boxes into one value, and the user-pattern handlers copy three symbol
 * registers to three consecutive fixed addresses.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0205 : Form
    {
        /// <summary>
        /// Runs when focus leaves the remote 3 maximum box. The XOR is true only when exactly one
        /// comparison holds, which gives the window -200 &lt; x &lt;= 199.99: 150 gives true ^
        /// false and is sent, 250 gives false ^ false and -250 gives true ^ true, and both are
        /// refused. This handler neither reads nor updates lastvalue, so a refused entry stays in
        /// the box after the message.
        /// </summary>
        private void Tb_Rem3_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem3_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem3_Max.Text) <= -200)
                {
                    // Holds the form's monitor during the write so it does not interleave with any
                    // other block that locks this same form instance.
                    Monitor.Enter(this);
                    // Multiplies by 100 so hundredths travel as an integer; Convert.ToInt64 rounds
                    // to the nearest whole number instead of truncating, so 12.34 becomes 1234 and
                    // -1.5 becomes -150.
                    long set_remote = Convert.ToInt64((Convert.ToDouble(Tb_Rem3_Max.Text) * 100));
                    SetValue(set_remote, maxremote3);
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
            catch (System.Exception a)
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
        /// Remembers the text at focus time in lastvalue, a single field shared by all the boxes;
        /// the KeyDown and Leave handlers of this box write it back when the new text is refused.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_ShowPlace.Text;
        }
        /// <summary>
        /// Commits the number of shown decimal places for remote 3 when Enter is pressed. The value
        /// written combines this box with the set-place box, so both texts must parse, or the catch
        /// path shows the message and restores this box.
        /// </summary>
        private void Tb_Rem3_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys fall through with no action, so the text is not checked while typing,
                // only on Enter or Leave.
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds are tested here, so a negative number is refused and not packed.
                    if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem3_ShowPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try {
                        // Fractional input passes the range test and is rounded here:
                        // Convert.ToInt64 rounds halves to even, so 1.5 becomes 2 and 0.5 becomes
                        // 0.
                        short Place1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem3_ShowPlace.Text)));
                        // Reads the set-place box's current text as well, so the packed value
                        // keeps that half as it now stands.
                        short Place2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem3_SetPlace.Text)));
                        // Packs set-place into the high byte and show-place into the low byte: set
                        // 1 and show 2 give (1 << 8) + 2 = 258, which is 0x0102. Convert.ToInt16
                        // throws OverflowException, which the outer catch handles, if a shifted
                        // value leaves the short range.
                        long set_remote = Convert.ToInt16(Place2 << 8) + Convert.ToInt16(Place1);
                        SetValue(set_remote, decplaces6);
                        // Updated only after SetValue returns, so a later refusal restores the
                        // last accepted text.
                        lastvalue = Tb_Rem3_ShowPlace.Text;
                        // Compares the text, not the parsed number, so only the exact strings 2, 1
                        // and 0 change the value box's limit. Each extra place allows one more
                        // character: 5, 6, then 7, where 7 fits a text such as -199.99.
                        if (Tb_Rem3_ShowPlace.Text == "2") { Tb_Rem3_Value.MaxLength = 7; }
                        else if (Tb_Rem3_ShowPlace.Text == "1") { Tb_Rem3_Value.MaxLength = 6; }
                        else if (Tb_Rem3_ShowPlace.Text == "0") { Tb_Rem3_Value.MaxLength = 5; }
                        } finally { Monitor.Exit(this); }
                    }
                    else
                    {
                        // After the message box closes, the box is reset to lastvalue, so a later
                        // Leave checks and sends the restored text, not the refused one.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem3_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception a)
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
        /// Same check, packing and limit update as the Enter-key handler, run when focus leaves the
        /// box; pressing Enter and then moving away therefore writes the same packed value twice.
        /// </summary>
        private void Tb_Rem3_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // True only for 0 <= x <= 2: for -1 both comparisons hold and XOR gives false, and
                // for 3 neither holds.
                if (Convert.ToDouble(Tb_Rem3_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem3_ShowPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short Place1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem3_ShowPlace.Text)));
                    short Place2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem3_SetPlace.Text)));
                    long set_remote = Convert.ToInt16(Place2 << 8) + Convert.ToInt16(Place1);
                    SetValue(set_remote, decplaces6);
                    lastvalue = Tb_Rem3_ShowPlace.Text;
                    if (Tb_Rem3_ShowPlace.Text == "2") { Tb_Rem3_Value.MaxLength = 7; }
                    else if (Tb_Rem3_ShowPlace.Text == "1") { Tb_Rem3_Value.MaxLength = 6; }
                    else if (Tb_Rem3_ShowPlace.Text == "0") { Tb_Rem3_Value.MaxLength = 5; }
                    }
                    finally
                    {
                    // The finally releases the monitor even when parsing the set-place box or
                    // SetValue throws, before control reaches the outer catch that shows the
                    // message.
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
                    // The refused text is replaced, so focus leaves with the last accepted value
                    // shown.
                    Tb_Rem3_ShowPlace.Text = lastvalue;
                }
            }
            catch (System.Exception a)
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
        /// Saves the set-place text so a refused entry can be put back.
        /// </summary>
        private void Tb_Rem3_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem3_SetPlace.Text;
        }
        /// <summary>
        /// Uses the same packing as the show-place handlers but is triggered from the set-place
        /// box; this box supplies the high byte, and the value box's MaxLength is not touched.
        /// </summary>
        private void Tb_Rem3_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts 0 to 2 inclusive; a refused value never reaches SetValue.
                    if (Convert.ToDouble(Tb_Rem3_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem3_SetPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The show-place text is read again so the low byte keeps the count that
                        // box now holds.
                        short Place1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem3_ShowPlace.Text)));
                        short Place2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem3_SetPlace.Text)));
                        long set_remote = Convert.ToInt16(Place2 << 8) + Convert.ToInt16(Place1);
                        SetValue(set_remote, decplaces6);
                        // lastvalue changes only after a successful write.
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
                        // Restores the saved text after the range refusal.
                        Tb_Rem3_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // An unparsable entry in either place box ends here and this box gets its saved
                // text back.
                Tb_Rem3_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs on focus leave with the same range, packing and restore behavior as the set-place
        /// Enter-key handler.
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
                    short Place1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem3_ShowPlace.Text)));
                    short Place2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem3_SetPlace.Text)));
                    long set_remote = Convert.ToInt16(Place2 << 8) + Convert.ToInt16(Place1);
                    SetValue(set_remote, decplaces6);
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
                    // Puts the last accepted set-place text back when the new one is out of range.
                    Tb_Rem3_SetPlace.Text = lastvalue;
                }
            }
            catch (System.Exception a)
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
        /// Saves remote 4's value text at focus time for restoring a refused entry.
        /// </summary>
        private void Tb_Rem4_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Value.Text;
        }
        /// <summary>
        /// Commits the remote 4 value on Enter, using the same -200 &lt; x &lt;= 199.99 window as
        /// the other signed fields and sending hundredths.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    // At the upper edge 199.99 passes (true ^ false) while 200 fails (false ^
                    // false); at the lower edge -199.99 passes but -200 gives true ^ true and
                    // fails.
                    if (Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Example: 45.6 gives 4560, written as a long to remote4.
                        long set_remote = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                        SetValue(set_remote, remote4);
                        lastvalue = Tb_Rem4_Value.Text;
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
                        // Puts the last accepted text back after the refusal.
                        Tb_Rem4_Value.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // An unparsable or empty entry is also replaced by the saved text.
                Tb_Rem4_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the Enter-key logic when focus moves away, so an edit is sent even if Enter is
        /// never pressed.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Scaled to hundredths and rounded exactly as in the Enter-key path.
                    long set_remote = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                    SetValue(set_remote, remote4);
                    lastvalue = Tb_Rem4_Value.Text;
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
                    Tb_Rem4_Value.Text = lastvalue;
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the step text at focus time.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Step.Text;
        }
        /// <summary>
        /// Commits the remote 4 step on Enter. Unlike the other fields, zero is refused: for 0 both
        /// comparisons hold and XOR gives false, so the window is 0 &lt; x &lt;= 2.55.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // Hundredths are at most 255: 2.55 gives 255 and 0.05 gives 5, while a
                        // tiny positive entry such as 0.001 rounds to 0. Since the value is never
                        // negative or above 255 the cast to ushort cannot wrap.
                        ushort set_remote = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100);
                        // Passes 0xFF as the mask, which covers the eight bits that values up to
                        // 255 need.
                        SetMaskValue(0xFF, set_remote, step4);
                        lastvalue = Tb_Rem4_Step.Text;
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
                        // Restores the saved step text after a refusal.
                        Tb_Rem4_Step.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-leave twin of the step's Enter-key handler, with the same 0 &lt; x &lt;= 2.55
        /// window and the 0xFF mask.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem4_Step.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // 1.2 becomes 120 here, inside the byte that the mask covers.
                    ushort set_remote = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100);
                    SetMaskValue(0xFF, set_remote, step4);
                    lastvalue = Tb_Rem4_Step.Text;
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
                    Tb_Rem4_Step.Text = lastvalue;
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Min.Text;
        }
        /// <summary>
        /// Commits the remote 4 minimum on Enter with the -200 &lt; x &lt;= 199.99 window. This
        /// handler neither updates nor restores lastvalue, so a refused or unparsable entry stays
        /// in the box after the message.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths and rounded, so -12.5 becomes -1250.
                        long set_remote = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                        SetValue(set_remote, minremote4);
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
            catch (System.Exception a)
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
        /// Same check and write as the Enter-key handler for the minimum, run when focus leaves;
        /// the refused text is likewise left in place.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long set_remote = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(set_remote, minremote4);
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
            catch (System.Exception a)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Max.Text;
        }
        /// <summary>
        /// Commits the remote 4 maximum on Enter, written to maxremote4 as hundredths; as with the
        /// minimum, a refused entry is left in the box.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // 199.99 times 100 comes out a hair off 19999 in floating point, and
                        // rounding still gives 19999.
                        long set_remote = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                        SetValue(set_remote, maxremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }
        /// <summary>
        /// Same check and write as the Enter-key handler for the maximum, run when focus leaves.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long set_remote = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                    SetValue(set_remote, maxremote4);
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
            catch (System.Exception a)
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
        /// Saves remote 4's show-place text so a refused entry can be put back.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_ShowPlace.Text;
        }
        /// <summary>
        /// Remote 4 counterpart of the remote 3 show-place handler, reading both remote 4 place
        /// boxes.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds are checked. The packed value goes to decplaces7, and
                    // this handler does not adjust any MaxLength.
                    if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem4_ShowPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Same high/low byte packing: set 2 and show 0 give (2 << 8) + 0 = 512.
                        short Place1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                        short Place2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                        long set_remote = Convert.ToInt16(Place2 << 8) + Convert.ToInt16(Place1);
                        SetValue(set_remote, decplaces7);
                        lastvalue = Tb_Rem4_ShowPlace.Text;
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
                        // Restores the last accepted show-place text.
                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs on focus leave with the same 0 to 2 check and packing into decplaces7.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both bounds are checked: -0.5 gives true ^ true and is refused, while 0 gives
                // true ^ false and is sent.
                if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem4_ShowPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short Place1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                    short Place2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                    long set_remote = Convert.ToInt16(Place2 << 8) + Convert.ToInt16(Place1);
                    SetValue(set_remote, decplaces7);
                    lastvalue = Tb_Rem4_ShowPlace.Text;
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
                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves remote 4's set-place text at focus time.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_SetPlace.Text;
        }
        /// <summary>
        /// Set-place counterpart for remote 4; this box supplies the high byte of the value written
        /// to decplaces7.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem4_SetPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The show-place text is reread so the low byte keeps its current count.
                        short Place1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                        short Place2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                        long set_remote = Convert.ToInt16(Place2 << 8) + Convert.ToInt16(Place1);
                        SetValue(set_remote, decplaces7);
                        lastvalue = Tb_Rem4_SetPlace.Text;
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
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs on focus leave with the same check, packing and restore as the remote 4 set-place
        /// Enter-key handler.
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
                    short Place1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                    short Place2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                    long set_remote = Convert.ToInt16(Place2 << 8) + Convert.ToInt16(Place1);
                    SetValue(set_remote, decplaces7);
                    lastvalue = Tb_Rem4_SetPlace.Text;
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
                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Copies the three symbol registers of user pattern 1 to addresses 184 to 186 each time
        /// the control raises its change event; no range check is done here.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }
        /// <summary>
        /// Pattern 2 uses the next three addresses, 187 to 189; pattern n starts at 184 + 3 × (n −
        /// 1).
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }
        /// <summary>
        /// Pattern 3 writes to 190 to 192.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }
        /// <summary>
        /// Pattern 4 writes to 193 to 195.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }
        /// <summary>
        /// Pattern 5 writes to 196 to 198, the last three of this run.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }
        /// <summary>
        /// Saves the CO2 full-scale text at focus time.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_100percentCO2.Text;
        }
        /// <summary>
        /// Commits the CO2 full-scale value on Enter. The window is 0 &lt;= x &lt;= 65535 and,
        /// unlike the remote fields, the number is sent unscaled.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // Rounded to a whole number, so 1000.6 becomes 1001; the range test keeps
                        // the result within ushort, so the cast cannot wrap.
                        ushort set_remote = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                        // Writes to the fixed address 201 with mask 0xFFFF, which covers all 16
                        // bits of the ushort.
                        SetMaskValue(0xFFFF, set_remote, 201);
                        lastvalue = Tb_CO2_100percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts the last accepted text back after an out-of-range entry.
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception a)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // An empty or unparsable entry is also replaced by the saved text.
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }
    }
}
