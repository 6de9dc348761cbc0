using System;
using System.Threading;
using System.Windows.Forms;

// ReSharper disable NonLocalizedString
// ReSharper disable ArrangeStaticMemberQualifier

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0221 : Form
    {
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts only values above -200 and up to 199.99: the XOR is true when the first
                // test holds and the second does not. Anything outside that band, and any text
                // that cannot be parsed, brings the previous text back.
                if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
                {
                    // The lock covers the device write and the update of lastvalue together, so
                    // the restore value only changes once a write has been issued.
                    Monitor.Enter(this);
                    // The device stores hundredths as an integer, so 12.34 becomes 1234 and
                    // -199.99 becomes -19999. Convert.ToInt64 rounds to the nearest whole number,
                    // which absorbs the binary error in values like 0.29 * 100.
                    long temporary_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
                    // With 199.99 typed, SetValue receives 19999 together with maxremote0. With
                    // -0.01 it receives -1.
                    SetValue(temporary_value, maxremote0);
                    // Moving the restore point to the accepted text means a later rejection falls
                    // back to this value, not to the value the field had on entry.
                    lastvalue = Tb_Rem0_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The message and the caption carry the same text. MessageBox.Show is modal,
                    // so the text is restored only after the user presses OK, and the returned
                    // DialogResult is never read.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // No SetValue call happens on this branch. Only the text of the box changes.
                    Tb_Rem0_Max.Text = lastvalue;                   
                }
            }
            catch (Exception)
            {
                // Every exception raised in the try lands here, including one thrown by SetValue.
                // A failed write is therefore reported with the same range warning, and the box is
                // reverted.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;  
            }

        }

        /// <summary>
        /// Captures the text on entry. lastvalue is a single field shared by every box on this
        /// panel, so it only holds the right restore value for the box that currently has focus.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_ShowPlace.Text;
        }

        /// <summary>
        /// Return commits the entry without leaving the box. Other keys fall through without
        /// parsing, so typing part of a number never raises the warning.
        /// </summary>
        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // This try also covers parsing the partner decimal-place box, so bad text in either
            // box ends in the catch at the bottom.
            try
            {
                // Keys.Return and Keys.Enter are the same enumeration value, so this test matches
                // either name.
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds, 0 and 2, are tested here. A fraction is truncated toward the
                    // nearest integer by the conversion below.
                    if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0)
                    {
                        // Monitor.Enter sits before the try, so the finally calls Monitor.Exit
                        // only once the lock is held. If SetValue throws, the lock is released
                        // first and the outer catch then shows the warning.
                        Monitor.Enter(this);
                        try
                        {
                        // Both decimal-place boxes are read on every commit, because they share
                        // one device word. Changing either box rewrites the pair.
                        short Decimals_First = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        // Convert.ToInt64 rounds to the nearest integer and sends halves to the
                        // even neighbour: 0.5 gives 0, 1.5 gives 2 and 1.6 gives 2.
                        // Tb_Rem0_SetPlace gets no range test of its own here. A value such as 300
                        // becomes 76800 after the shift in the next line, and Convert.ToInt16
                        // rejects that with an OverflowException.
                        short Decimals_Second = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        // Packs the set-place count into the high byte and the show-place count
                        // into the low byte. For example, set 1 and show 2 give (1 << 8) + 2 = 258
                        // (0x0102).
                        long temporary_value = Convert.ToInt16(Decimals_Second << 8) + Convert.ToInt16(Decimals_First);
                        // The whole packed word goes to decplaces3. That register belongs to the
                        // Rem0 pair, while decplaces4 belongs to the Rem1 pair.
                        SetValue(temporary_value, decplaces3);
                        // lastvalue moves only after SetValue returns. A throw from SetValue
                        // therefore leaves the earlier restore text in place for the catch.
                        lastvalue = Tb_Rem0_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Anything below 0 or above 2 is rejected, for example -0.1 or 2.01. An
                        // accepted 0.4 still rounds to 0 when packed.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // lastvalue is left as it was, so repeated bad entries keep restoring the
                        // same text.
                        Tb_Rem0_ShowPlace.Text = lastvalue;                               
                    }
                }               
            }
            catch (Exception)
            {
                // Reached for unparsable text in either decimal-place box or for an exception from
                // SetValue. By the time this runs, the inner finally has already released the
                // lock.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;  
            }
        }

        /// <summary>
        /// Leaving the box commits the same way Return does. A value already committed with Return
        /// is therefore written a second time on focus loss.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // If the other decimal box holds text that cannot be parsed, the exception is
                // raised while building the packed word. This box's text is then restored even
                // though its own value was valid.
                if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0)
                {
                    // The form itself is the lock object, the same one every commit in this class
                    // takes.
                    Monitor.Enter(this);
                    try
                    {
                    short Decimals_First = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    short Decimals_Second = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    // With set 0 and show 2 the packed word is 0x0002. With set 2 and show 0 it is
                    // 0x0200 (512).
                    long temporary_value = Convert.ToInt16(Decimals_Second << 8) + Convert.ToInt16(Decimals_First);
                    SetValue(temporary_value, decplaces3);
                    lastvalue = Tb_Rem0_ShowPlace.Text;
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
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_ShowPlace.Text = lastvalue;        
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;  
            }            
        }

        /// <summary>
        /// Captures the Rem0 set-place text on entry, replacing whatever another box left in
        /// lastvalue.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_SetPlace.Text;
        }

        /// <summary>
        /// Commits the Rem0 set-place count on Return. The write rebuilds the whole decplaces3 word
        /// from both boxes, so the show-place text on screen goes into the low byte whether or not
        /// it was committed.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {           
            try
            {
                if (e.KeyCode == Keys.Return)
                {                    
                    // Same packing as the show-place handlers. Here the edited box supplies the
                    // high byte instead of the low byte.
                    if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // In this handler Tb_Rem0_ShowPlace is parsed but not range-tested. Only
                        // the set-place box is checked above.
                        short Decimals_First = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        short Decimals_Second = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        // Set 2 and show 1 give 2 << 8 = 512, plus 1, which is 513 (0x0201).
                        long temporary_value = Convert.ToInt16(Decimals_Second << 8) + Convert.ToInt16(Decimals_First);
                        SetValue(temporary_value, decplaces3);
                        // The restore point becomes this box's committed text, so lastvalue now
                        // belongs to the set-place box.
                        lastvalue = Tb_Rem0_SetPlace.Text;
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
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_SetPlace.Text = lastvalue;    
                    }
                }               
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;  
            }
        }

        /// <summary>
        /// Commits the Rem0 set-place count on focus loss. After a Return commit in this box, the
        /// same word is computed and written a second time here.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // A value of one and a half passes this test and is written as 2, because
                // Convert.ToInt64 rounds halves to the even integer.
                if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short Decimals_First = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    short Decimals_Second = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    long temporary_value = Convert.ToInt16(Decimals_Second << 8) + Convert.ToInt16(Decimals_First);
                    SetValue(temporary_value, decplaces3);
                    lastvalue = Tb_Rem0_SetPlace.Text;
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
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_SetPlace.Text = lastvalue;    
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;  
            }   
        }

        /// <summary>
        /// Captures the Rem1 value text on entry. Both commit paths below restore from it on
        /// rejection.
        /// </summary>
        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Value.Text;
        }

        /// <summary>
        /// Commits the Rem1 value on Return. How many characters can be typed here is set by
        /// Tb_Rem1_Value.MaxLength, which the Rem1 set-place Return handler adjusts.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return is the only key that commits. With any other key the method returns
                // without touching lastvalue or writing.
                if (e.KeyCode == Keys.Return)
                {                    
                    // The commit on Return writes to the register given as a literal. Leaving the
                    // box writes the same scaled value through remote1.
                    if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Same hundredths scaling as the limits: 25.5 becomes 2550.
                        long temporary_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                        // This handler and the Leave handler both pass remote1. Pressing Return
                        // and then leaving the box sends the same scaled value twice.
                        SetValue(temporary_value, remote1);
                        lastvalue = Tb_Rem1_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The range does not depend on the Rem1 set-place count. With zero
                        // decimals set, 199.99 still passes and is written as 19999.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_Value.Text = lastvalue;                       
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Value.Text = lastvalue;                       
            }           
        }

        /// <summary>
        /// Focus-loss commit for the Rem1 value, with the same band and scaling as the Return path.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked through: -200 makes both comparisons true, so the XOR is false and the
                // entry is rejected. -199.99 makes only the first comparison true, so it is
                // accepted.
                if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // A typed 1.15 gives 114.99999999999999 after the multiply and 115 after
                    // rounding.
                    long temporary_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                    SetValue(temporary_value, remote1);
                    lastvalue = Tb_Rem1_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Value.Text = lastvalue;       
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Value.Text = lastvalue;  
            }
        }

        /// <summary>
        /// Captures the Rem1 step text. The Return path below does not move lastvalue, so this
        /// stays the restore point until a Leave commit succeeds.
        /// </summary>
        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }

        /// <summary>
        /// Commits the Rem1 step on Return. The rejection and catch branches only warn and leave
        /// the typed text for the Leave handler to check again.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    
                    // The step must be above 0 and at most 2.55. Zero and negative values are
                    // rejected by the XOR, because both comparisons are then true.
                    if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0))
                    {
                        // Worked through: 0.004 passes the range test, becomes 0.4 hundredths and
                        // rounds to 0, so the high byte written is 0.
                        Monitor.Enter(this);
                        // Converts the step to hundredths and shifts it into the high byte. For
                        // example, 0.5 gives 50, then 50 << 8 = 12800 (0x3200). The largest value,
                        // 2.55, gives 255 << 8 = 65280 (0xFF00). A result above 65535 makes
                        // Convert.ToUInt16 throw, and that lands in the catch.
                        UInt16 temporary_value = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8));
                        // Only the bits under mask 0xff00 are written to step2, so the low byte of
                        // that register keeps whatever it already held.
                        SetMaskValue(0xff00, temporary_value, step2);
                        // This Return path does not update lastvalue. A later rejection in this
                        // box therefore falls back to the text captured on Enter.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // No text is restored on this path. The typed text stays in the box until
                        // focus moves away.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);                        
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons); 
            }            
        }

        /// <summary>
        /// Focus-loss commit for the Rem1 step. Unlike the Return path, it also advances lastvalue
        /// and restores the text on rejection.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Bounds worked through: 0 gives true ^ true and is rejected, 0.01 gives true ^
                // false and is accepted, and 2.56 gives false ^ false and is rejected.
                if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // Identical encoding to the Return path, so both ways of committing write the
                    // same bits.
                    UInt16 temporary_value = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8));
                    // A step of 1.00 becomes 100 << 8 = 25600 (0x6400), and the 0xff00 mask passed
                    // with it selects the byte that holds the step.
                    SetMaskValue(0xff00, temporary_value, step2);
                    lastvalue = Tb_Rem1_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Step.Text = lastvalue;     
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Step.Text = lastvalue;   
            }
        }

        /// <summary>
        /// Captures the Rem1 minimum text for the Leave handler's restore. The Return path below
        /// neither reads it nor moves it.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// Commits the Rem1 minimum on Return by sending the scaled value with minremote1. An entry
        /// of -50.25 becomes -5025.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {                   
                    // On Return, a limit is written but lastvalue is not advanced, and a rejection
                    // does not restore the text. Restoring happens only when the box loses focus.
                    if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long temporary_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                        // Minimum and maximum are written independently. Nothing here checks that
                        // the minimum stays below the maximum.
                        SetValue(temporary_value, minremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Focus-loss commit for the Rem1 minimum. After a Return commit it sends the same value
        /// again and then moves lastvalue to it.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long temporary_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                    SetValue(temporary_value, minremote1);
                    lastvalue = Tb_Rem1_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Min.Text = lastvalue;     
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Min.Text = lastvalue; 
            }
        }

        /// <summary>
        /// Captures the Rem1 maximum text. Only Tb_Rem1_Max_Leave reads it back.
        /// </summary>
        private void Tb_Rem1_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// Commits the Rem1 maximum on Return with maxremote1. As with the minimum, a rejection
        /// here shows the warning without touching the text.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    
                    // Same band and hundredths scaling as the other setpoints. For example, 150
                    // becomes 15000.
                    if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long temporary_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                        SetValue(temporary_value, maxremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons); 
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Focus-loss commit for the Rem1 maximum. 199.994 passes the test and rounds to 19999,
        /// while 199.995 fails the test before any rounding.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long temporary_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                    SetValue(temporary_value, maxremote1);
                    lastvalue = Tb_Rem1_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Max.Text = lastvalue;     
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Max.Text = lastvalue; 
            }
        }

        /// <summary>
        /// Captures the Rem1 show-place text on entry.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }

        /// <summary>
        /// Commits the Rem1 show-place count on Return. It leaves Tb_Rem1_Value.MaxLength alone,
        /// because only the set-place Return path adjusts that.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    
                    // Both bounds are inclusive: 0 and 2 pass, while -0.01 and 2.01 fail.
                    if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
                    {
                        // The lock is held across both parses, the packing and the write, so the
                        // word sent matches the two texts as they were read together.
                        Monitor.Enter(this);
                        try
                        {
                        short Decimals_First = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        short Decimals_Second = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // Set 1 and show 0 give 256 (0x0100).
                        long temporary_value = Convert.ToInt16(Decimals_Second << 8) + Convert.ToInt16(Decimals_First);
                        // The Rem1 pair writes to decplaces4 with the same high and low byte
                        // layout: set places in the high byte, show places in the low byte.
                        SetValue(temporary_value, decplaces4);
                        lastvalue = Tb_Rem1_ShowPlace.Text;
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
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_ShowPlace.Text = lastvalue;     
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue; 
            }
        }

        /// <summary>
        /// Focus-loss commit for the Rem1 show-place count. It sends the same packed word to
        /// decplaces4.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short Decimals_First = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    // Tb_Rem1_SetPlace is not range-tested in this handler. From 128 upward the
                    // shift passes the Int16 limit (128 << 8 = 32768), so Convert.ToInt16 throws
                    // and control lands in the catch.
                    short Decimals_Second = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    long temporary_value = Convert.ToInt16(Decimals_Second << 8) + Convert.ToInt16(Decimals_First);
                    SetValue(temporary_value, decplaces4);
                    lastvalue = Tb_Rem1_ShowPlace.Text;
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
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_ShowPlace.Text = lastvalue;     
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue;  
            }
        }

        /// <summary>
        /// Captures the Rem1 set-place text on entry.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }

        /// <summary>
        /// Commits the Rem1 set-place count on Return. Unlike the other commits here, it also
        /// changes another control: Tb_Rem1_Value.MaxLength follows the new count.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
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
                        // Here Tb_Rem1_ShowPlace supplies the low byte without its own range test.
                        // This mirrors the show-place handlers, where the set-place box is the
                        // unchecked one.
                        short Decimals_First = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        short Decimals_Second = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        long temporary_value = Convert.ToInt16(Decimals_Second << 8) + Convert.ToInt16(Decimals_First);
                        SetValue(temporary_value, decplaces4);
                        // The MaxLength choice below compares the raw text. Entries such as "2.0"
                        // or " 2" pass the numeric test and are written, but they match none of
                        // the three strings and leave MaxLength as it was.
                        lastvalue = Tb_Rem1_SetPlace.Text;
                        //---------------------------------set Tb_Rem1_Value.MaxLength
                        if (Tb_Rem1_SetPlace.Text == "2")
                        {
                            // Seven characters fit a signed value with two decimals, such as
                            // "-199.99".
                            Tb_Rem1_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "1")
                        {
                            // One decimal fits a signed value such as "-199.9", which is six
                            // characters. Changing MaxLength does not shorten text already in
                            // Tb_Rem1_Value; it limits only what is typed afterwards.
                            Tb_Rem1_Value.MaxLength = 6;
                        }
                        else if(Tb_Rem1_SetPlace.Text == "0")
                        {
                            Tb_Rem1_Value.MaxLength = 5;
                        }
                        //---------------------------------set Tb_Rem1_Value.MaxLength
                        }
                        finally
                        {
                        // The finally releases the lock whether SetValue or the MaxLength update
                        // throws.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_SetPlace.Text = lastvalue;     
                    }
                }
            }
            catch(Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_SetPlace.Text = lastvalue; 
            }
        }

        /// <summary>
        /// Focus-loss commit for the Rem1 set-place count. After a Return commit it sends the
        /// packed word to decplaces4 again.
        /// </summary>
        private void Tb_Rem1_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // The focus-loss commit writes the packed word but does not adjust the Rem1 value
                // length. Only the Return path does that.
                if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short Decimals_First = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    short Decimals_Second = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    // Set 2 and show 2 give 514 (0x0202), the largest word these handlers send
                    // when both boxes are within 0 to 2.
                    long temporary_value = Convert.ToInt16(Decimals_Second << 8) + Convert.ToInt16(Decimals_First);
                    SetValue(temporary_value, decplaces4);
                    lastvalue = Tb_Rem1_SetPlace.Text;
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
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_SetPlace.Text = lastvalue;     
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_SetPlace.Text = lastvalue; 
            }
        }

        /// <summary>
        /// Captures the Rem2 value so a rejected entry can be put back.
        /// </summary>
        private void Tb_Rem2_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Value.Text;
        }

        /// <summary>
        /// Commits the Rem2 value on Return with remote2. Tb_Rem2_Value_Leave sends the same value
        /// again when focus moves on.
        /// </summary>
        private void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {                    
                    // The band is the same as for the Rem1 value: -200 is excluded and 199.99 is
                    // included.
                    if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Hundredths scaling again: -12.5 becomes -1250, written to remote2.
                        long temporary_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
                        SetValue(temporary_value, remote2);
                        lastvalue = Tb_Rem2_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem2_Value.Text = lastvalue;       
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Value.Text = lastvalue;  
            }
        }

        /// <summary>
        /// Focus-loss commit for the Rem2 value. A rejection restores the text captured by
        /// Tb_Rem2_Value_Enter, or the last accepted entry if one has been committed since.
        /// </summary>
        private void Tb_Rem2_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long temporary_value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Value.Text) * 100);
                    SetValue(temporary_value, remote2);
                    lastvalue = Tb_Rem2_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_Value.Text = lastvalue;     
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Value.Text = lastvalue;  
            }
        }

        /// <summary>
        /// Stores the step text on entry so a rejected step can be restored when the box loses
        /// focus.
        /// </summary>
        private void Tb_Rem2_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Step.Text;
        }
    }
}
