/*
 * Validates temperature setpoints and correction limits typed into text boxes, and writes them to
 * numbered registers through SetMaskValue as whole numbers scaled by 100. Each setpoint box
 * follows the same cycle. Enter snapshots the current text. Return in KeyDown, or losing focus in
 * Leave, parses and range-checks the text, and an accepted value is written under a lock on the
 * form before the snapshot is refreshed. A rejected or unparsable entry shows a message box and
 * puts the snapshot back into the box. The setpoint and correction boxes share one lastvalue
 * snapshot, while the two correction-limit boxes keep their own snapshots in valueminreltempcorr
 * and valuemaxreltempcorr, which also serve as the bounds of the correction check.
 */
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Threading;
using System.Timers;
using Display_V2;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0109 : Form
    {
        /// <summary>
        /// Commits the correction box when it loses focus, checking it against the current minimum
        /// and maximum correction texts instead of fixed limits. An accepted value goes to register
        /// 11. Anything else, including text that fails to parse, ends with a message and puts back
        /// the text that lastvalue holds.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)

        {
            // Every exception inside lands in the catch, which reacts exactly like the
            // out-of-range branch. That covers a parse failure in this box or in either limit
            // text, and a throw from the write. So if a limit field holds text that does not parse
            // as a double, every correction entry is rejected until that limit changes.
            try
            {
                // The XOR accepts a value only when exactly one test holds, so it accepts
                // valueminreltempcorr <= x <= valuemaxreltempcorr. Both limits are parsed from
                // their stored text on every call, so whatever text was last accepted or captured
                // on Enter in the limit boxes sets this range.
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                {
                    // Monitor locks are reentrant, so entering here does not block if the same
                    // thread already holds the lock on the form. It waits only while another
                    // thread holds it.
                    Monitor.Enter(this);
                    // The finally releases the lock even when SetMaskValue throws, and the
                    // exception still reaches the outer catch afterwards.
                    try
                    {
              // The value is scaled by 100 and rounded to a whole number, so 2.5 is written as
              // 250. Convert.ToInt64 rounds halves to the even neighbour, so 0.125 * 100 = 12.5
              // becomes 12.
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    // Register 11 holds the correction. The lock is entered before the write so
                    // that the write and the lastvalue update happen together for other code that
                    // locks this form.
                    SetMaskValue(0xFFFF, value, 11);
                    // lastvalue is updated only after a successful write, so a later rejection
                    // restores the last value that was sent to the controller.
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // This rejection path shows the limits as stored text, not as parsed numbers.
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string title = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    // MessageBox.Show blocks until the dialog is dismissed, so the restore on the
                    // next line happens only after the operator clicks OK.
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    // Restores the text that lastvalue holds, so the box never keeps a value that
                    // was not written.
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception exception1)
            {
                // Reached on FormatException for empty or non-numeric text, and for anything
                // SetMaskValue throws. The operator sees the same range message in both cases.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                // A value that passed the range check but whose write threw is also undone here,
                // because lastvalue is updated only after SetMaskValue returns.
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the text when the box gets focus, so a rejected entry can be restored.
        /// lastvalue is shared by every setpoint box on the form.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e) => lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;

        /// <summary>
        /// Return commits the value straight away, and Leave commits it again with the same check
        /// and register. The same value can therefore be written twice.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)

        {
            try
            {
                // Other keys pass through, but a key that is not Return never throws here, so the
                // catch is reached only through Return.
                if (e.KeyCode == Keys.Return)
                {
                    // Exactly one test holds only for -200 < x <= 199.99, so this is the accepted
                    // range. Example: 21.5 gives true ^ false, so it is accepted and written as
                    // 2150.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        try
                        {
              // Values just above -200 round to -20000, and the upper limit 199.99 becomes 19999.
              // So every accepted setpoint is written as a whole number from -20000 to 19999.
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // Day heating setpoint goes to register 14. The Leave handler must use the
                        // same register.
                        SetMaskValue(0xFFFF, value, 14);
                        // lastvalue now holds the committed text, so a rejected edit made after
                        // Return but before leaving falls back to this value, not to the text
                        // captured on Enter.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // Setting Text raises no Leave or KeyDown, so the restored text is not
                        // written now. It is sent again only if a later Return or Leave commits
                        // it.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                // The restore uses the shared lastvalue. That is the text captured on this box's
                // Enter or last written from it, unless another box's handler has changed
                // lastvalue since.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the Return handler, with the same range, the same scaling and
        /// the same register 14. Leaving the box therefore commits whatever it holds, even if
        /// Return already wrote that text.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)

        {
            try
            {
                // Text that parses to NaN fails both comparisons, so false ^ false sends it to the
                // else branch, not the catch. An empty box throws FormatException and is handled
                // by the catch.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Overwrites the same lastvalue the other boxes use. From here on, any handler that
        /// restores from lastvalue puts this box's text back until something else sets the field.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e) => lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;

        /// <summary>
        /// Same Return commit as the day heating box, differing only in the target register.
        /// Example: 18 is accepted because 18 &lt;= 199.99 is true and 18 &lt;= -200.0 is false,
        /// and it is written as 1800.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)

        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Exactly -200 makes both tests true, so true ^ true is false and the value is
                    // rejected. -199.5 passes and is written as -19950.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Night heating setpoint goes to register 15.
                        SetMaskValue(0xFFFF, value, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-side commit to register 15. It does not compare the text with what Return already
        /// wrote, so an unchanged value is still sent.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)

        {
            try
            {
                // A value above 199.99, such as 200, makes both tests false, so the XOR is false
                // and the box is restored from lastvalue.
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e) => lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;

        /// <summary>
        /// Setback heating commit on Return. It mirrors the other setpoint handlers, writing to
        /// register 16 while holding the lock on the form.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)

        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Example trace: 12.34 gives true ^ false, and 12.34 * 100 is rounded to 1234
                    // by Convert.ToInt64 before the write.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Setback heating setpoint goes to register 16.
                        SetMaskValue(0xFFFF, value, 16);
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
            }
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss to register 16. The KeyDown handler above uses the same range and
        /// register, so Return and Leave send the same number for the same text.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)

        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 16);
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
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e) => lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;

        /// <summary>
        /// Cooling setpoints use the same check as heating, accepting values above -200 up to
        /// 199.99. Nothing here compares a cooling setpoint with the heating ones, so any pairing
        /// of the two is accepted.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)

        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Day cooling setpoint goes to register 17.
                        SetMaskValue(0xFFFF, value, 17);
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
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit of the day cooling setpoint to register 17, with the same range as the
        /// Return path.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)

        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 17);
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
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e) => lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;

        /// <summary>
        /// Return commit of the night cooling setpoint to register 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)

        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The text is parsed twice for the two comparisons and a third time for the
                    // value. All three read the same Text on the UI thread, so they see the same
                    // string.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Night cooling setpoint goes to register 18.
                        SetMaskValue(0xFFFF, value, 18);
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
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit of the night cooling setpoint to register 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)

        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 18);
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
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e) => lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;

        /// <summary>
        /// Return commit to register 19, the last of the six setpoints, which occupy registers 14
        /// to 19 in the order day, night and setback heating, then day, night and setback cooling.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)

        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Setback cooling setpoint goes to register 19.
                        SetMaskValue(0xFFFF, value, 19);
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
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit of the setback cooling setpoint to register 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)

        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 19);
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
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// This snapshot updates valueminreltempcorr itself, which is also the lower bound the
        /// correction box checks against.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e) => valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

        /// <summary>
        /// Commits the lower correction limit on Return. On success it writes the negated value to
        /// register 32 and replaces valueminreltempcorr, so the correction box's next check uses
        /// the new bound without any further step.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)

        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Exactly one test holds only for -200 < x <= 0.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // The finally releases the lock even if the write throws. The catch below
                        // then restores the snapshot, because valueminreltempcorr is assigned only
                        // after SetMaskValue returns.
                        try
                        {
              // The sign is flipped here, so the register receives the magnitude. Example: -1.5 is
              // written as 150.
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // The minimum correction goes to register 32.
                        SetMaskValue(0xFFFF, value, 32);
                        // Storing the accepted text here moves the lower bound of the correction
                        // check at once.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string title = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // The restore uses the snapshot from Enter or from the last accepted
                        // write, because this box does not use lastvalue.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception exception1)
            {
                // On a parse failure the box gets back valueminreltempcorr. Enter captured that
                // text without any check, so this may put back text that never passed the range
                // test.
                string message = "Only number (-199,99 -> 0)";
                string title = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler, with the same range, the same sign flip and the
        /// same register 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)

        {
            try
            {
                // Example: 0 gives true ^ false and is accepted. 0.5 makes both tests false and is
                // rejected, and -200 makes both true and is rejected.
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
                {
                    Monitor.Enter(this);
              // Example: -12.34 * -100 is rounded to 1234. Because the accepted range is above
              // -200 up to 0, register 32 receives a value from 0 up to 20000.
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(0xFFFF, value, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string title = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception exception1)
            {
                string message = "Only number (-199,99 -> 0)";
                string title = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Snapshots the upper correction limit into valuemaxreltempcorr, which the correction box
        /// also reads as its upper bound. Simply focusing this box therefore sets that bound to
        /// whatever text the box shows.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e) => valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

        /// <summary>
        /// Commits the upper correction limit on Return to register 33. On success it replaces
        /// valuemaxreltempcorr, and on rejection or parse failure it restores the box from that
        /// field.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)

        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Exactly one test holds only for 0 <= x <= 199.99.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
                    {
                        Monitor.Enter(this);
              // Example: 2.5 becomes 250 and 199.99 becomes 19999, so register 33 receives a value
              // from 0 to 19999.
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // The maximum correction goes to register 33. It is scaled by +100, unlike
                        // the minimum, so a positive value is written as a positive number.
                        SetMaskValue(0xFFFF, value, 33);
                        // Storing the accepted text here moves the upper bound of the correction
                        // check at once.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string title = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception exception1)
            {
                // A parse failure or a throw from the write ends here. Because valuemaxreltempcorr
                // is assigned only after the write, the restored text is the bound in force before
                // this attempt.
                string message = "Only number (0 -> 199,99)";
                string title = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss commit of the upper correction limit, with the same check, scaling and
        /// register as the Return handler.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)

        {
            try
            {
                // Trace: 0 gives true ^ false and is accepted. -0.5 gives true ^ true and 200
                // gives false ^ false, and both are rejected.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
                {
                    Monitor.Enter(this);
              long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, value, 33);
                    // Accepted minimums are at or below 0 and accepted maximums at or above 0. So
                    // when both limit fields hold accepted values, the range used by the
                    // correction check always contains 0.
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string title = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception exception1)
            {
                string message = "Only number (0 -> 199,99)";
                string title = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Captures the text for a restore, using the shared lastvalue field.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e) => lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
    }
}
