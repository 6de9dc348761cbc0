/*
 * Checks and commits the temperature values typed into the form's text boxes. Each Enter handler
 * saves the box's current text as a backup. Each KeyDown handler (Return only) and each Leave
 * handler parses the text as a double and checks its range. An accepted value is scaled to
 * hundredths and passed to SetMaskValue with mask 0xFFFF and a slot number fixed per box, then
 * becomes the new backup. A rejected or unparsable value shows a message box and puts the backup
 * text back. The two relative-correction boxes keep their own backups; every other box shares
 * lastvalue.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Timers;


namespace Caldelio
{
    public partial class FormFC013 : Form
    {

        #region my global variables
        /// <summary>
        /// Backup text for the minimum relative correction box. It is taken on Enter and refreshed
        /// after each accepted write, so a rejected entry falls back to the last committed or
        /// entered value.
        /// </summary>
        private string valueminreltempcorr;
        /// <summary>
        /// Backup text for the maximum relative correction box. It is kept apart from lastvalue so
        /// that edits in other boxes cannot change what this box restores.
        /// </summary>
        private string valuemaxreltempcorr;
        /// <summary>
        /// Shared backup text for every setpoint and user-settings box. Only one box has focus at a
        /// time, so each Enter handler overwrites it with that box's text before any edit. The
        /// Leave and KeyDown handlers restore from it.
        /// </summary>
        private string lastvalue;
        #endregion

        #region FC13 work
        /// <summary>
        /// Commits the day heating setpoint when focus leaves the box, with slot 14. Because
        /// lastvalue is shared, a rejected entry restores whatever text was last saved to
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                {

                    // Holds the form's monitor while the value is written and the backup updated,
                    // so any other code that locks on the form waits until both are done. The
                    // monitor is reentrant on the same thread.
                    Monitor.Enter(this);
                    // Scales to hundredths: 21.5 becomes 2150 and -12.34 becomes -1234.
                    // Convert.ToInt64 rounds to the nearest integer (ties to even) instead of
                    // truncating, so a product that lands just below a whole number through
                    // floating-point error still gives that number. Accepted inputs stay within
                    // ±20000.
                    Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, val, 14);
                    // The backup is updated only after SetMaskValue returns, so a later rejection
                    // restores this committed text.
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    // The range check failed. The message and the title are the same text.
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    // Puts back the saved text, so the box never keeps a value that failed the
                    // range check.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }

            }
            catch (Exception error)
            {
                // Reached when the text cannot be parsed, for example empty or non-numeric input,
                // which raises FormatException. It is also reached for any exception thrown from
                // SetMaskValue. The box is reset the same way as for an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating text before editing starts, so a rejected entry reverts to what
        /// was shown on entry.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the night heating setpoint as soon as Return is pressed, without waiting for
        /// focus to leave.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // All other keys are ignored here, so typing goes on normally and nothing is
                // checked until Return is pressed or the box loses focus.
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range test as the other setpoints: above -200 up to 199.99.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                    {

                        Monitor.Enter(this);
                        Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Slot 15 is shared with the night heating Leave handler, so both routes
                        // write to the same place.
                        SetMaskValue(0xFFFF, val, 15);
                        // After a commit with Return, the backup holds this value, so a later bad
                        // edit reverts to it rather than to the text seen on Enter.
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        // Restores the backup and leaves focus in the box, so the user can type
                        // again.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                // A parse failure on Return resets the box to the saved text.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Commits the night heating setpoint when focus leaves. After Return has already
        /// committed, leaving calls SetMaskValue again with the same value and slot 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range test as the Return path, so both routes accept the same values.
                if ((Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                {

                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    // Uses the same slot and scaling as the KeyDown handler.
                    SetMaskValue(0xFFFF, val, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    // Reverts to the text saved on Enter or at the last accepted write, whichever
                    // came later.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                // Non-numeric text on leaving is replaced by the backup, so the box does not keep
                // unparsable text.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating text for later restore.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the depression heating setpoint on Return, with slot 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                    {

                        Monitor.Enter(this);
                        Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Slot 16 belongs to depression heating on both the Return and the Leave
                        // path.
                        SetMaskValue(0xFFFF, val, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        // Out-of-range input reverts to the saved text.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for depression heating. It repeats the Return path's check, scaling
        /// and slot.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                {

                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // A second write with the same value happens when Return was pressed before
                    // leaving.
                    SetMaskValue(0xFFFF, val, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling text before editing.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the day cooling setpoint on Return, with slot 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
                    {

                        Monitor.Enter(this);
                        Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Slot 17 holds day cooling in hundredths. For example, 24 becomes 2400.
                        SetMaskValue(0xFFFF, val, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for day cooling, with the same range and slot as the Return path.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200))
                {

                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // Writes to the same slot as the Return handler.
                    SetMaskValue(0xFFFF, val, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text for later restore.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                    {

                        Monitor.Enter(this);
                        Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Slot 18 is used for night cooling by both handlers.
                        SetMaskValue(0xFFFF, val, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for night cooling.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200))
                {

                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, val, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression cooling text.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                    {

                        Monitor.Enter(this);
                        Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Slot 19 is used for depression cooling by both handlers.
                        SetMaskValue(0xFFFF, val, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for depression cooling. Together with slots 14 to 18 this fills the
        /// six setpoint slots 14 to 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                {

                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, val, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum relative correction text into its own backup instead of lastvalue.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the minimum relative correction on Return, with slot 32. Only zero or negative
        /// values pass.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The upper bound here is 0, not 199.99. -5 makes only the first test true and
                    // is accepted. 3 makes both false and is rejected, and -250 makes both true
                    // and is rejected. The accepted range is above -200 up to 0.
                    if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {

                        Monitor.Enter(this);
                        // Multiplying by -100 flips the sign, so the value sent is zero or
                        // positive. For example, -12.5 becomes 1250 and 0 becomes 0.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                        SetMaskValue(0xFFFF, val, 32);
                        // Updates this box's own backup, not lastvalue.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string title = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        // Restores from valueminreltempcorr, so edits in other boxes do not change
                        // what this box reverts to.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> 0)";
                string title = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Leave-time commit for the minimum relative correction, with the same range and negated
        /// scaling as the Return path.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {

                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                    // Slot 32 receives the magnitude in hundredths, as on the Return path.
                    SetMaskValue(0xFFFF, val, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string title = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    // Reverts to this box's own backup.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> 0)";
                string title = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves the maximum relative correction text into its own backup.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the maximum relative correction on Return, with slot 33. Unlike the minimum, the
        /// value is scaled without a sign change.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the accepted range is 0 up to 199.99. For 0 or 5 only the first test is
                    // true, so it is accepted.
                    // For 250 both are false and it is rejected.
                    if ((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {

                        Monitor.Enter(this);
                        // Scales by plain 100: 3.25 becomes 325. Accepted values are never
                        // negative, so the result is never negative.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Slot 33 pairs with slot 32 of the minimum relative correction.
                        SetMaskValue(0xFFFF, val, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string title = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        // Restores from valuemaxreltempcorr.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }

            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 199,99)";
                string title = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Leave-time commit for the maximum relative correction.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box uses the same range check as the Return handler, which rejects
                // negative values and anything above 199.99.
                if ((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {

                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    // Same slot and scaling as the Return handler.
                    SetMaskValue(0xFFFF, val, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string title = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    // An out-of-range value on leaving reverts to this box's backup.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }

            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 199,99)";
                string title = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Saves the minimum user-settings text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Commits the minimum user-settings temperature on Return, with slot 34. It uses the full
        /// setpoint range, not the relative-correction ranges.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts above -200 up to 199.99, as for the setpoints.
                    if ((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {

                        Monitor.Enter(this);
                        Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // Slot 34 follows the relative-correction slots 32 and 33.
                        SetMaskValue(0xFFFF, val, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        // Reverts to the shared backup taken on Enter or at the last accepted
                        // write.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit for the minimum user-settings temperature.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {

                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    // Same slot and scaling as the Return path.
                    SetMaskValue(0xFFFF, val, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    // Restores the shared backup when the range check fails.
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }

            }
            catch (Exception error)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);

                // Restores the shared backup when the text cannot be parsed.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum user-settings text into the shared lastvalue. Any handler that then
        /// restores from lastvalue gets this text until another handler overwrites it.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        #endregion
    }
}
