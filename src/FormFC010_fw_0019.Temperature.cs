/*
 * Turns temperature setpoints typed into the form's text boxes into scaled integers passed to
 * SetMaskValue, one slot per box. Each box has up to three handlers: Enter saves the current text,
 * KeyDown commits on Return, and Leave commits again when focus moves away. A commit parses the
 * text as a double, checks it against a range, multiplies it by 100 (or -100 for the minimum
 * correction) and calls SetMaskValue under a monitor on the form. After that it stores the text as
 * the new rollback value. Text that fails to parse or falls outside the range shows a message box
 * and puts back the saved text. Most boxes share the field lastvalue for rollback, while the two
 * relative correction boxes each keep their own.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;


namespace Caldelio
{
    public partial class FormFC010_fw_0019 : System.Windows.Forms.Form
    {
        //Day heating temp-------------------------------------------------------------------
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits here; every other key is ignored, so the user can keep
                // typing.
                if (e.KeyCode == Keys.Return)
                {
                    // The condition accepts values above -200 and up to 199.99 inclusive: 199.99
                    // and -199.99 pass, while 200 and -200 fail. The single | operator evaluates
                    // both comparisons, so the text is parsed twice whatever the first result.
                    if (!((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)))
                    {
                        // enter a critical section
                        System.Threading.Monitor.Enter(this);
                        // In this handler the monitor is released in a finally block, so the lock
                        // is freed before control reaches the outer catch even if SetMaskValue
                        // throws.
                        try
                        {
                        // The value travels as hundredths: "21.5" becomes 2150. Convert.ToInt64
                        // rounds to the nearest integer with ties to even, so "0.125" gives 12.5
                        // and then 12.
                        long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // Slot 14 takes the day heating value. The six heating and cooling
                        // setpoints in this file use slots 14 through 19, and every call here
                        // passes the same first argument.
                        SetMaskValue(0xFFFF, EnterData, 14);
                        // The rollback text is updated only after SetMaskValue returns, so a later
                        // rejected entry reverts to the last value that was actually written.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Message and caption carry the same text. MessageBox.Show is modal, so
                        // the box text is restored only after the user presses OK.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // lastvalue is shared by several boxes in this file: it holds whatever an
                        // Enter handler or the most recent successful write stored in it.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached for text that doesn't parse as a number, or for a failure inside the
                // write. The user sees the same range message as for an out-of-range number.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Restoring here also replaces unparsable text, so the box never keeps text that
                // failed conversion.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Fires when focus leaves the box, so a value typed without pressing Return is still
        /// written. A value already confirmed with Return is written a second time with the same
        /// number.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as the Return handler: greater than -200, up to 199.99.
                if (!((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)))
                {
                    // enter a critical section
                    System.Threading.Monitor.Enter(this);
                    // "-5" becomes -500 hundredths, written to the same slot 14 as the Return
                    // path.
                    long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, EnterData, 14);
                    // The stored rollback text is the text as typed, not a reformatted number.
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text is replaced when focus leaves, so the box doesn't show a
                    // value that was never written.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // A parse failure on leaving also rolls the box back to the saved text.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        //Night heating temperature------------------------------------------
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Saves the text on focus so a rejected edit can be rolled back. Because lastvalue is
            // shared, this overwrites whatever another box saved before.
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating commit on Return, following the same parse, check, scale and write steps
        /// as day heating, but writing slot 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // "199.995" is rejected because it exceeds 199.99, while "-199.995" is
                    // accepted because it is still above -200.
                    if (!((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)))
                    {
                        // enter a critical section
                        System.Threading.Monitor.Enter(this);
                        // Rounding absorbs floating-point error in the product: "-12.34" times 100
                        // is not exactly -1234 in double arithmetic, but it still rounds to -1234.
                        long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Slot 15 holds the night heating value as hundredths.
                        SetMaskValue(0xFFFF, EnterData, 15);
                        // Saved only after the write, so the rollback value matches what
                        // SetMaskValue last received for this box.
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // The box reverts to lastvalue, which the Enter handler above set when
                        // focus arrived.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Same recovery for unparsable input or a failure during the write.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits night heating on focus loss with the same range and scaling as the Return
        /// handler.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)))
                {
                    // enter a critical section
                    System.Threading.Monitor.Enter(this);
                    long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    // Writes slot 15 again, so Return followed by Tab sends the same number twice.
                    SetMaskValue(0xFFFF, EnterData, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // An out-of-range value is discarded and the earlier text comes back.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Non-numeric text is discarded on leaving in the same way.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        //Depression heating temp-------------------------------------------------------
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Saves depression heating text for rollback, overwriting the shared lastvalue.
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Depression heating commit on Return; writes slot 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Bounds are greater than -200 up to 199.99, as for the other setpoints.
                    if (!((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)))
                    {
                        // enter a critical section
                        System.Threading.Monitor.Enter(this);
                        long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // "8" becomes 800 hundredths in slot 16.
                        SetMaskValue(0xFFFF, EnterData, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Rejected input reverts to the text saved on Enter or by the last
                        // successful write.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits depression heating when focus leaves, repeating the Return checks.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)))
                {
                    // enter a critical section
                    System.Threading.Monitor.Enter(this);
                    long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // Same slot 16 as the Return handler.
                    SetMaskValue(0xFFFF, EnterData, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Text restored after the message box is dismissed.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Parse failure on leaving restores the saved text.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        //Day cooling temp--------------------------------------------------------------------
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            // Saves day cooling text for rollback in the shared lastvalue.
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Day cooling commit on Return; writes slot 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 199.99 is the largest accepted value; anything at or below -200 is refused.
                    if (!((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)))
                    {
                        // enter a critical section
                        System.Threading.Monitor.Enter(this);
                        // "24.75" becomes 2475 hundredths.
                        long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Slot 17 holds the day cooling value.
                        SetMaskValue(0xFFFF, EnterData, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Rolled back to lastvalue after the user presses OK.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Any exception, whether from parsing or from the write, ends with the same
                // message and rollback.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits day cooling on focus loss with the same rules as Return.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)))
                {
                    // enter a critical section
                    System.Threading.Monitor.Enter(this);
                    long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // Writes slot 17 again on leaving.
                    SetMaskValue(0xFFFF, EnterData, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text is replaced with the saved value.
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Unparsable text is replaced with the saved value.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        //Night cooling temp-------------------------------------------
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            // Saves night cooling text for rollback in the shared lastvalue.
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Night cooling commit on Return; writes slot 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (!((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)))
                    {
                        // enter a critical section
                        System.Threading.Monitor.Enter(this);
                        long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Slot 18 receives the value as hundredths, for example "26" as 2600.
                        SetMaskValue(0xFFFF, EnterData, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to lastvalue after a rejected number.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Reverts to lastvalue after a parse or write failure.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits night cooling on focus loss, repeating the Return checks.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)))
                {
                    // enter a critical section
                    System.Threading.Monitor.Enter(this);
                    long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // Slot 18, matching the Return path.
                    SetMaskValue(0xFFFF, EnterData, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Rejected value replaced on leaving.
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Failed parse replaced on leaving.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        //Depression cooling temp---------------------------------------
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            // Saves depression cooling text for rollback in the shared lastvalue.
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Depression cooling commit on Return; writes slot 19, the last of the six setpoint slots.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (!((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)))
                    {
                        // enter a critical section
                        System.Threading.Monitor.Enter(this);
                        long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // "30.5" becomes 3050 in slot 19.
                        SetMaskValue(0xFFFF, EnterData, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Rollback after an out-of-range entry.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Rollback after a parse or write failure.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits depression cooling on focus loss with the same range and scaling.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)))
                {
                    // enter a critical section
                    System.Threading.Monitor.Enter(this);
                    long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    // Slot 19 again, so a Return followed by leaving the box writes twice.
                    SetMaskValue(0xFFFF, EnterData, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text replaced with the saved value.
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Unparsable text replaced with the saved value.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        //Min rel temp correction------------------------------------
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            // This box has its own rollback field, so focusing other boxes doesn't change what a
            // rejected correction reverts to.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Minimum relative correction on Return: accepts only zero or negative values and sends
        /// their magnitude to slot 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 0 inclusive: "0" and "-199.99" pass, while
                    // "0.5" and "-200" fail.
                    if (!((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > 0) | (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)))
                    {
                        // enter a critical section
                        System.Threading.Monitor.Enter(this);
                        // Multiplying by -100 flips the sign, so "-1.5" becomes 150 and "0"
                        // becomes 0; the number written is never negative.
                        long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                        // Slot 32 receives the scaled magnitude computed above.
                        SetMaskValue(0xFFFF, EnterData, 32);
                        // The rollback text keeps the user's negative form, not the positive
                        // number sent.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // This message states the narrower range for this box.
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to valueminreltempcorr, not the shared lastvalue.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Parse or write failures also revert to this box's own saved text.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Commits the minimum correction on focus loss with the same sign flip.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as on Return: above -200, at most 0.
                if (!((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > 0) | (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)))
                {
                    // enter a critical section
                    System.Threading.Monitor.Enter(this);
                    // "-3" becomes 300 in slot 32.
                    long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                    SetMaskValue(0xFFFF, EnterData, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text replaced with this box's saved value.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Unparsable text replaced with this box's saved value.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        //Max rel temp correction-------------------------
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            // Saves the maximum correction text in its own field for rollback.
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Maximum relative correction on Return: scales by +100 and writes slot 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values from 0 up to and including 199.99.
                    if (!((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)))
                    {
                        // enter a critical section
                        System.Threading.Monitor.Enter(this);
                        // "2.5" becomes 250; 0 is accepted here, unlike the strict lower test used
                        // for the setpoints.
                        long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Slot 33 holds the maximum correction as hundredths.
                        SetMaskValue(0xFFFF, EnterData, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to valuemaxreltempcorr.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Parse or write failure reverts to this box's saved text.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Commits the maximum correction on focus loss.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return path, 0 up to 199.99.
                if (!((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)))
                {
                    // enter a critical section
                    System.Threading.Monitor.Enter(this);
                    // Same scaling and slot 33 as the Return path.
                    long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, EnterData, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text replaced on leaving.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Unparsable text replaced on leaving.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        // Nastavovací teplota Min.----------------------------------
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            // Saves the minimum user setting text in the shared lastvalue, like the heating and
            // cooling boxes.
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Minimum user setting commit on Return; writes slot 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range as the heating and cooling setpoints: above -200, up to 199.99.
                    if (!((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)))
                    {
                        // enter a critical section
                        System.Threading.Monitor.Enter(this);
                        // "15" becomes 1500 hundredths.
                        long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // Slot 34 holds the minimum user setting.
                        SetMaskValue(0xFFFF, EnterData, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to lastvalue, which may have been set by this box's Enter
                        // handler or by a later write.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // The same rollback after a parse or write failure.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the minimum user setting on focus loss.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > +199.99) | (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)))
                {
                    // enter a critical section
                    System.Threading.Monitor.Enter(this);
                    // "-10.25" becomes -1025 hundredths in slot 34.
                    long EnterData = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, EnterData, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text replaced with lastvalue.
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Unparsable text replaced with lastvalue.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

    }
}
