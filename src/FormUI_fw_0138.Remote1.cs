using System;
using System.Diagnostics.SymbolStore;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Data.SqlClient;

namespace Caldelio
{
    public partial class FormUI_fw_0138 : System.Windows.Forms.Form
    {

        private System.Windows.Forms.TextBox Tb_Rem1_Value;

        private System.Windows.Forms.TextBox Tb_Rem2_Value;

        private System.Windows.Forms.TextBox Tb_Rem0_SetPlace;

        /// <summary>
        /// Has no handlers in this file; its text is read without a range check whenever
        /// Tb_Rem0_SetPlace is committed, and it supplies the low byte of the packed place value.
        /// </summary>
        private System.Windows.Forms.TextBox Tb_Rem0_ShowPlace;

        private System.Windows.Forms.TextBox Tb_Rem1_SetPlace;

        private System.Windows.Forms.TextBox Tb_Rem1_ShowPlace;

        private System.Windows.Forms.TextBox Tb_Rem1_Step;

        private System.Windows.Forms.TextBox Tb_Rem1_Max;

        private System.Windows.Forms.TextBox Tb_Rem1_Min;

        private System.Windows.Forms.TextBox Tb_Rem2_Step;

        private System.Windows.Forms.TextBox Tb_Rem2_Min;

        /// <summary>
        /// Selector passed as the second argument of SetValue by the Tb_Rem1_Min handlers.
        /// </summary>
        private int minremote1 = 38;

        /// <summary>
        /// Selector passed to SetValue by the Tb_Rem1_Max handlers.
        /// </summary>
        private int maxremote1 = 39;

        /// <summary>
        /// Selector passed to SetValue by the Tb_Rem2_Min handlers.
        /// </summary>
        private int minremote2 = 40;

        /// <summary>
        /// Selector passed to SetValue with the packed place counts from the Tb_Rem0_SetPlace
        /// handlers.
        /// </summary>
        private int decplaces3 = 50;

        /// <summary>
        /// Selector passed to SetValue with the packed place counts from the Tb_Rem1_ShowPlace and
        /// Tb_Rem1_SetPlace handlers.
        /// </summary>
        private int decplaces4 = 51;

        /// <summary>
        /// Selector passed to SetMaskValue with mask 0xFF00 by the Tb_Rem1_Step handlers, whose
        /// value sits in the high byte.
        /// </summary>
        private int step2 = 57;

        /// <summary>
        /// Selector passed to SetMaskValue with mask 0xFF by the Tb_Rem2_Step handlers, whose value
        /// sits in the low byte.
        /// </summary>
        private int step3 = 58;

        private int remote1 = 84;

        /// <summary>
        /// Selector passed to SetValue by the Tb_Rem2_Value handlers.
        /// </summary>
        private int remote2 = 88;


        /// <summary>
        /// Packs the set and show place counts into one value and sends it with decplaces3 when
        /// Return is pressed; any other key leaves the handler without doing anything.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is 0 to 2. Parsing uses the current culture, so the
                    // decimal separator follows the Windows locale.
                    if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)
                    {
                        // The lock is taken just before the try, so the finally releases it only
                        // after it is held. An exception while parsing inside the try still
                        // releases the lock before the outer catch shows its message.
                        Monitor.Enter(this);
                        try
                        {
                        // The show box is parsed here but not range-checked. Non-numeric text in
                        // it throws, and the outer catch then restores Tb_Rem0_SetPlace rather
                        // than the show box. Convert.ToInt64 rounds to nearest with ties to even,
                        // so 1.5 becomes 2 and 0.5 becomes 0.
                        short showPlaces = (short) Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        // The set count goes in the high byte and the show count in the low byte.
                        // For example, set 2 and show 1 give (2 << 8) + 1 = 513, which is 0x0201.
                        long places = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
                        SetValue(places, decplaces3);
                        // Recording the accepted text makes it the value restored the next time
                        // input is rejected.
                        lastvalue = Tb_Rem0_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Numbers outside 0..2, such as 3 or -1, bring back the last accepted
                        // text.
                        String caption = "Only number (0 -> 2)";
                        String message = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                        Tb_Rem0_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached on any exception, for example FormatException from empty or non-numeric
                // text, so such input never reaches SetValue.
                String caption = "Only number (0 -> 2)";
                String message = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return path's check, packing and write whenever focus leaves the box. A
        /// value committed with Return and then left is therefore passed to SetValue twice.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    long places = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
                    SetValue(places, decplaces3);
                    lastvalue = Tb_Rem0_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    String caption = "Only number (0 -> 2)";
                    String message = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(caption, message, buttons);
                    Tb_Rem0_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (0 -> 2)";
                String message = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }


        }

        /// <summary>
        /// Saves the text present on focus into the shared lastvalue. The Leave and KeyDown
        /// handlers restore this text on rejection, so they rely on this having run first.
        /// </summary>
        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Value.Text;
        }

        /// <summary>
        /// Commits Tb_Rem1_Value on Return: checks the range, scales to hundredths, and records and
        /// restores lastvalue like the Leave handler.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts x only when x <= 199.99 and x > -200. For 150 it is true ^
                    // false, so accepted; for -250 it is true ^ true, so rejected; for 200 it is
                    // false ^ false, so rejected.
                    if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths and rounds to nearest. For example, 12.34 becomes
                        // 1234 and -150.5 becomes -15050. Rounding absorbs binary error such as
                        // 2.55 * 100 evaluating to 254.99999999999997.
                        long value = (Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Value.Text) * 100)));
                        // Writes to the register selected by remote1, as the Leave handler does.
                        SetValue(value, remote1);
                        lastvalue = Tb_Rem1_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected numbers put back the text saved on Enter or on the last
                        // accepted commit.
                        String caption = "Only number (-199,99 -> +199,99)";
                        String message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                        Tb_Rem1_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits Tb_Rem1_Value when focus leaves, with the same range, scaling and selector as
        /// the Return path.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // Rounding to the nearest hundredth means extra digits are not rejected: 1.234
                    // is sent as 123.
                    long value = (Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Value.Text) * 100)));
                    SetValue(value, remote1);
                    lastvalue = Tb_Rem1_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (-199,99 -> +199,99)";
                    String message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(caption, message, buttons);
                    Tb_Rem1_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text on focus for the Leave handler's revert.
        /// </summary>
        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }

        /// <summary>
        /// Commits the Rem1 step on Return into the high byte of the value sent to SetMaskValue.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts only 0 < x <= 2.55. For 1 it is true ^ false, so accepted; 0 gives
                    // true ^ true and is rejected; 3 gives false ^ false and is rejected.
                    if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Hundredths are shifted 8 bits up. For example, 1.5 gives 150 << 8 =
                        // 38400, which is 0x9600. The largest accepted value, 2.55, gives 255 << 8
                        // = 0xFF00, so the cast to ushort keeps every bit.
                        ushort num = (ushort)((Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8));
                        // The mask 0xFF00 covers exactly the byte that num occupies after the
                        // shift.
                        SetMaskValue(0xFF00, num, step2);
                        // This Return path does not update lastvalue, so a later rejected Leave
                        // restores the text saved on Enter.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // On rejection here the typed text stays in the box. Tb_Rem1_Step_Leave
                        // checks it again and restores lastvalue once focus moves.
                        String caption = "Only number (0 -> 2,55)";
                        String message = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures on Return only show the message; the box keeps the bad text until
                // Leave reverts it.
                String caption = "Only number (0 -> 2,55)";
                String message = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
            }


        }

        /// <summary>
        /// Commits the step on focus loss with the same range and shift as the Return path, and
        /// also records or restores lastvalue.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // Uses the same scaling as the Return path: 0.01 becomes 1 << 8 = 256.
                    ushort num = (ushort)((Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8));
                    SetMaskValue(0xFF00, num, step2);
                    // Only this Leave path records accepted step text, so the next rejection
                    // restores it.
                    lastvalue = Tb_Rem1_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (0 -> 2,55)";
                    String message = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(caption, message, buttons);
                    // Restores the text saved on Enter or on the last accepted Leave.
                    Tb_Rem1_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (0 -> 2,55)";
                String message = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem1_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum text on focus for the Leave handler's revert.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// Uses the same range and hundredths scaling as Tb_Rem1_Value but passes minremote1.
        /// Return neither records lastvalue nor reverts rejected text, and leaves both to the Leave
        /// handler.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // For example, -12.5 is sent as -1250.
                        long value = (Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Min.Text) * 100)));
                        SetValue(value, minremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The bad text stays in the box until Tb_Rem1_Min_Leave rejects it again
                        // and restores lastvalue.
                        String caption = "Only number (-199,99 -> +199,99)";
                        String message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
            }
        }

        /// <summary>
        /// Commits the minimum when focus leaves, with the same range and scaling, and records or
        /// restores lastvalue.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value = (Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Min.Text) * 100)));
                    SetValue(value, minremote1);
                    // Only this Leave path records an accepted minimum.
                    lastvalue = Tb_Rem1_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (-199,99 -> +199,99)";
                    String message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(caption, message, buttons);
                    // Restores the text saved on Enter or on the last accepted Leave.
                    Tb_Rem1_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem1_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum text on focus for the Leave handler's revert.
        /// </summary>
        private void Tb_Rem1_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// Handles Tb_Rem1_Max on Return like Tb_Rem1_Min_KeyDown but passes maxremote1. No check
        /// here compares the maximum with the minimum.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // For example, 199.99 is sent as 19999 and -199.99 as -19999.
                        long value = (Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Max.Text) * 100)));
                        SetValue(value, maxremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The typed text is kept until Tb_Rem1_Max_Leave checks it on focus loss.
                        String caption = "Only number (-199,99 -> +199,99)";
                        String message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
            }
        }

        /// <summary>
        /// Commits the maximum when focus leaves, records accepted text, and restores lastvalue on
        /// rejection or parse failure.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value = (Convert.ToInt64((Convert.ToDouble(Tb_Rem1_Max.Text) * 100)));
                    SetValue(value, maxremote1);
                    // Only this Leave path records an accepted maximum.
                    lastvalue = Tb_Rem1_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (-199,99 -> +199,99)";
                    String message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(caption, message, buttons);
                    Tb_Rem1_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem1_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the show-place text on focus.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }

        /// <summary>
        /// Works like the Rem0 packing with decplaces4: the edited show box gives the low byte and
        /// Tb_Rem1_SetPlace gives the high byte.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The check is on the double value, so 1.5 passes and is later rounded to 2.
                    if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        // The set box is read without a range check. If it holds non-numeric text,
                        // the catch reverts this show box instead.
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // For example, set 1 and show 2 give (1 << 8) + 2 = 258.
                        long places = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
                        // The lock is released in the finally even if SetValue throws.
                        SetValue(places, decplaces4);
                        lastvalue = Tb_Rem1_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String caption = "Only number (0 -> 2)";
                        String message = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                        // Rejected counts restore the text saved on Enter.
                        Tb_Rem1_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (0 -> 2)";
                String message = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Re-sends the packed place value with decplaces4 when focus leaves the show box.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    // The set box is parsed unchecked here as well.
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    long places = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
                    SetValue(places, decplaces4);
                    // Recorded only after SetValue returns, so a failed call leaves the earlier
                    // text as the value to restore.
                    lastvalue = Tb_Rem1_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    String caption = "Only number (0 -> 2)";
                    String message = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(caption, message, buttons);
                    Tb_Rem1_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (0 -> 2)";
                String message = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-place text on focus.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }

        /// <summary>
        /// Sends the packed place value with decplaces4 on Return, then sets the input length limit
        /// of Tb_Rem1_Value to match the set count.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The show box is read unchecked; if it is unparsable, the catch reverts
                        // the set box being edited.
                        short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // For example, set 2 and show 0 give 512.
                        long places = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
                        SetValue(places, decplaces4);
                        lastvalue = Tb_Rem1_SetPlace.Text;

                        // Only the exact texts "2", "1" and "0" change the limit. Lengths 7, 6 and
                        // 5 fit "-199.99", "-199.9" and "-199". Text such as "2.0" passes the
                        // range check but matches none of them, so MaxLength is left unchanged.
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
                        // The lock is released here after both the write and the MaxLength update.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String caption = "Only number (0 -> 2)";
                        String message = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                        Tb_Rem1_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures in either place box end here and restore only the set box.
                String caption = "Only number (0 -> 2)";
                String message = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem1_SetPlace.Text = lastvalue;
            }


        }

        /// <summary>
        /// Sends the same packed value as the Return path but does not change
        /// Tb_Rem1_Value.MaxLength, so the limit changes only for values committed with Return.
        /// </summary>
        private void Tb_Rem1_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem1_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    long places = (Convert.ToInt16((setPlaces << 8)) + Convert.ToInt16(showPlaces));
                    SetValue(places, decplaces4);
                    // Recording the accepted text makes it the value restored the next time input
                    // is rejected.
                    lastvalue = Tb_Rem1_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    String caption = "Only number (0 -> 2)";
                    String message = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(caption, message, buttons);
                    // Out-of-range counts restore the text saved on Enter.
                    Tb_Rem1_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (0 -> 2)";
                String message = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem2 value text on focus.
        /// </summary>
        private void Tb_Rem2_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Value.Text;
        }

        /// <summary>
        /// Works like the Tb_Rem1_Value handlers but passes remote2. The Return path both records
        /// accepted text and reverts rejected text.
        /// </summary>
        private void Tb_Rem2_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // For example, -0.05 is sent as -5.
                        long value = (Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Value.Text) * 100)));
                        SetValue(value, remote2);
                        lastvalue = Tb_Rem2_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String caption = "Only number (-199,99 -> +199,99)";
                        String message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                        // Restores the text saved on Enter or on the last accepted commit.
                        Tb_Rem2_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem2_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the Rem2 value when focus leaves, with the same range (-200, 199.99] and
        /// hundredths scaling.
        /// </summary>
        private void Tb_Rem2_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Value.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value = (Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Value.Text) * 100)));
                    SetValue(value, remote2);
                    // Keeps lastvalue current so a later rejection restores this accepted text.
                    lastvalue = Tb_Rem2_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (-199,99 -> +199,99)";
                    String message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(caption, message, buttons);
                    Tb_Rem2_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem2_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem2 step text on focus.
        /// </summary>
        private void Tb_Rem2_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Step.Text;
        }

        /// <summary>
        /// Unlike the Rem1 step, the hundredths count is not shifted and stays in the low byte.
        /// This Return path records and reverts lastvalue.
        /// </summary>
        private void Tb_Rem2_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Has the same 0 < x <= 2.55 rule as the Rem1 step, so 0 is rejected.
                    if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // For example, 1.5 gives 150 (0x0096) and 2.55 gives 255 (0xFF), so every
                        // accepted value fits the low byte.
                        ushort num = (ushort)((Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Step.Text) * 100))));
                        // The mask 0xFF covers exactly the low byte that holds num.
                        SetMaskValue(0xFF, num, step3);
                        lastvalue = Tb_Rem2_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String caption = "Only number (0 -> 2,55)";
                        String message = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                        // Restores the step text saved on Enter.
                        Tb_Rem2_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (0 -> 2,55)";
                String message = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the Rem2 step on focus loss with the same range, low-byte value and mask as the
        /// Return path.
        /// </summary>
        private void Tb_Rem2_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem2_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    ushort num = (ushort)((Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Step.Text) * 100))));
                    // Sends the same value as the Return path. A Return followed by leaving the
                    // box passes it to SetMaskValue twice.
                    SetMaskValue(0xFF, num, step3);
                    lastvalue = Tb_Rem2_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String caption = "Only number (0 -> 2,55)";
                    String message = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(caption, message, buttons);
                    Tb_Rem2_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String caption = "Only number (0 -> 2,55)";
                String message = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                // Unparsable step text is replaced with the last accepted or entered text.
                Tb_Rem2_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Rem2 minimum text on focus.
        /// </summary>
        private void Tb_Rem2_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem2_Min.Text;
        }

        /// <summary>
        /// Passes minremote2 with the same range and scaling as the other value boxes. Unlike the
        /// Tb_Rem1_Min Return path, this one records accepted text and reverts rejected text.
        /// </summary>
        private void Tb_Rem2_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem2_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // For example, 50.25 is sent as 5025.
                        long value = (Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Min.Text) * 100)));
                        SetValue(value, minremote2);
                        lastvalue = Tb_Rem2_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected numbers such as -200 or 250 restore the saved text.
                        String caption = "Only number (-199,99 -> +199,99)";
                        String message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(caption, message, buttons);
                        Tb_Rem2_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparsable text gets the same message and revert, so SetValue only ever receives
                // range-checked values from this box.
                String caption = "Only number (-199,99 -> +199,99)";
                String message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(caption, message, buttons);
                Tb_Rem2_Min.Text = lastvalue;
            }
        }




    }
}
