/*
 * Validates temperature settings typed into the form's text boxes and writes them out: six heating
 * and cooling setpoints, two relative correction limits and a minimum user temperature. Each box
 * can have up to three handlers. Enter snapshots the text. Return in KeyDown and Leave both parse
 * the text, test its range, scale it to whole hundredths and pass it to SetMaskValue with mask
 * 65535 and the box's register number. The write and the update of the revert text run while the
 * form's monitor is held. Rejected or unparseable input shows a modal message and restores the
 * snapshot, which is kept in lastvalue for most boxes and in a separate field for each correction
 * limit.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFCR010_fw_0102 : Form
    {
        /// <summary>
        /// Handles Return in the day heating setpoint box. Other keys reach the box unchanged,
        /// because nothing sets e.Handled and the key test below ignores them. The text is
        /// therefore checked only when Return is pressed or focus leaves.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts exactly the range -200 < x <= 199.99. Inside it, only the
                    // first test is true. At -200 or below, both tests are true and the XOR gives
                    // false. Above 199.99, both are false. For example, 25.5 is accepted, while
                    // -200 and 200 are rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00)
                    {
                        // The lock is taken before the try, so the finally calls Monitor.Exit only
                        // after Enter has succeeded. The lock is held across both the write and
                        // the lastvalue update, so code on other threads that locks this form sees
                        // them together. The same thread can re-enter it.
                        Monitor.Enter(this);
                        try
                        {
                        // Scales to hundredths. Convert.ToInt64 rounds to the nearest integer and
                        // sends exact halves to the even neighbour: 21.347 gives 2134.7 and then
                        // 2135, and 0.125 gives 12.5 and then 12. A negative setpoint such as -5
                        // gives -500.
                        long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // The value goes to register 14 with mask 65535. Each setpoint box on this
                        // form uses its own register: 14 to 19 for the setpoints, 32 and 33 for
                        // the correction limits and 34 for the minimum user temperature.
                        SetMaskValue(65535, newValueToWrite, 14);
                        // This records the accepted text, so later rejected input is restored to
                        // it rather than to the text present at Enter.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                        // Because the lock is released in finally, an exception from SetMaskValue
                        // still frees it before the outer catch runs. That catch then shows the
                        // message and reverts the text, even though the value was in range.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Reached when the text parsed but lies outside the range, for example 200
                        // or -250. The message and the caption are the same string.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // MessageBox.Show is modal, so the revert below runs only after the user
                        // closes the dialog.
                        MessageBox.Show(message, caption, buttons);
                        // Rejected input is replaced by the last accepted text, so the box never
                        // keeps a value that was not written.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // This catches both parse failures and any exception thrown by SetMaskValue. In
                // either case the message is the same and the text is restored.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box validates and writes the same way as pressing Return. A value confirmed
        /// with Return is therefore written a second time when focus leaves.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // This uses the same XOR range test as the Return handler: -200 < x <= 199.99.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00)
                {
                    // This is the same locking pattern as the Return path. Both handlers run on
                    // the UI thread and the monitor is re-entrant, so one of them never blocks the
                    // other.
                    Monitor.Enter(this);
                    try
                    {
                    // Uses the same scaling as on Return, so 22.5 is written to register 14 as
                    // 2250.
                    long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    SetMaskValue(65535, newValueToWrite, 14);
                    // After this assignment, lastvalue holds this box's accepted text until the
                    // next Enter, or accepted write, of any box that uses the field.
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                    // The early return skips the rejection message below, which is reached only
                    // when the range test fails.
                    return;
                }
                // Reached only when the range test failed without throwing. For example, 199.995
                // is rejected because it exceeds 199.99.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                // Reached for unparseable text such as an empty box or letters. Also reached for
                // an exception from SetMaskValue, which arrives here after the lock has been
                // released.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// This snapshots the text on entry so that rejected input can be reverted. The same
        /// lastvalue field is shared by several boxes, so only the most recently entered or
        /// accepted box's text is kept.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Only a snapshot is taken here; nothing is validated or written on entry. This lets
            // Return and Leave revert an edit even before any value has been accepted in this box.
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating setpoint: same range and scaling as the day setpoint, written to register
        /// 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // Follows the same steps as the day setpoint's Return handler: parse, range test,
            // locked write to register 15, then the snapshot update.
            try
            {
                // Keys other than Return change neither the register nor lastvalue.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99, for example 18 becomes 1800.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)
                    {
                        // Holding the monitor keeps the write to register 15 and the lastvalue
                        // update together for any other code that locks this form.
                        Monitor.Enter(this);
                        try
                        {
                        // Values are written as whole hundredths: 17.25 becomes 1725 and 17.254
                        // becomes 1725 after rounding.
                        long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        SetMaskValue(65535, newValueToWrite, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);
                        // The text is restored to lastvalue. That value was taken when this box
                        // gained focus, or replaced by this box's last accepted text.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // A parse failure leaves lastvalue untouched, so the revert restores the last good
                // text.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the Return handler for register 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            // Runs on focus loss with the same checks. -199.99 passes and is written as -19999.
            // -200 fails because both comparisons are true.
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Any value that passes the range test is finite and far inside the long
                    // range, so Convert.ToInt64 cannot overflow here. In this branch, failures can
                    // come only from SetMaskValue.
                    long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(65535, newValueToWrite, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    }
                    finally
                    {
                    // Exit runs before the early return, so leaving the method never holds the
                    // lock.
                    Monitor.Exit(this);
                    }
                    return;
                }
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                // Restoring the text here does not write anything, so register 15 keeps its
                // previous value.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // The same message is used for parse failures and range failures, so the user
                // cannot tell which one happened.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for reverting the setback heating setpoint.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            // The Enter snapshot for the setback heating box. It overwrites whatever another box
            // last put in lastvalue.
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Setback heating setpoint, written to register 16 with the same range and scaling by 100.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // This Return handler writes to register 16 and otherwise matches the setpoint
            // handlers above.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range test is written inline in every handler. Changing the accepted
                    // range means editing this test, the one in the Leave handler and the message
                    // strings to match.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Register 16 receives hundredths, so 15.5 is written as 1550.
                        long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        SetMaskValue(65535, newValueToWrite, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);
                        // Out-of-range input is rejected before any write, so register 16 keeps
                        // its earlier value.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // The catch also runs if the revert target is stale, and it simply sets the text
                // again.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart for register 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            // Focus-loss path for register 16, with the same range test and the same early return
            // after a successful write.
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // The converted value matches what Return wrote, so leaving the box after
                    // Return sends the same number to register 16 again.
                    long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(65535, newValueToWrite, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                    return;
                }
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                // Restores the snapshot after the user has closed the modal message.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for reverting the day cooling setpoint.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            // The Enter snapshot for the day cooling box, stored in the shared lastvalue field.
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Day cooling setpoint, written to register 17 with the same range and scaling by 100.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // This Return handler writes to register 17. The cooling setpoints use the same signed
            // range as the heating ones.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -199.999 passes this test, because it is above -200 and not above 199.99. It
                    // rounds to -20000 after scaling.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // For example 24 is written as 2400, and -3.5 as -350.
                        long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // The mask is 65535 for every register written in this class.
                        SetMaskValue(65535, newValueToWrite, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);
                        // The revert uses lastvalue, so a rejected entry shows the text this box
                        // had on entry, or its last accepted text.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Reached when the text is not a number in the current culture's format, or when
                // SetMaskValue throws.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart for register 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            // Focus-loss path for register 17. It runs even when Return has already written the
            // same value.
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // The lock is already held here, so the write and the snapshot update below
                    // happen as one step for other threads that lock the form.
                    SetMaskValue(65535, newValueToWrite, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                    return;
                }
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                // A rejected value is replaced without writing, so register 17 keeps its earlier
                // value.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // After the revert, lastvalue is unchanged, so further rejections restore the same
                // text.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for reverting the night cooling setpoint.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            // The Enter snapshot for the night cooling box, stored in the shared lastvalue field.
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Night cooling setpoint, written to register 18 with the same range and scaling by 100.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // This Return handler writes to register 18 and otherwise matches the other setpoint
            // handlers.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // 26.5 is written as 2650. The register number is the only thing that
                        // differs from the day cooling handler.
                        SetMaskValue(65535, newValueToWrite, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);
                        // Shown for values above 199.99 or at -200 and below.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Parse errors and write errors both end here and produce the same message.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart for register 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss range test for register 18. Input of -0 passes and is written as 0.
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // Writes the same scaled value as the Return path, so a Return followed by
                    // Leave writes it twice.
                    SetMaskValue(65535, newValueToWrite, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                    return;
                }
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                // Text is reverted without any write to register 18.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Exceptions are swallowed after the message, so focus leaves normally even when
                // the text was bad.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for reverting the setback cooling setpoint.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            // The Enter snapshot for the setback cooling box, stored in the shared lastvalue
            // field.
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Setback cooling setpoint, written to register 19 with the same range and scaling by 100.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // This Return handler writes to register 19, the last of the six setpoint registers,
            // 14 to 19.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // For example 30 is written as 3000 to register 19.
                        SetMaskValue(65535, newValueToWrite, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);
                        // The rejected text is discarded, and lastvalue still holds this box's
                        // entry or last accepted text.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Catches any parse or write failure and restores the text, so the box never shows
                // text that failed to parse.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart for register 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss range test for register 19, identical to the Return test.
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    // A second write of an unchanged value follows whenever Return was used before
                    // focus left.
                    SetMaskValue(65535, newValueToWrite, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                    return;
                }
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                // Restores the snapshot after a range failure, with no write.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Also restores the snapshot when the text could not be parsed or the write threw.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// The correction limits use their own snapshot fields instead of lastvalue, so entering
        /// another box does not overwrite their revert text.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// The minimum relative correction is entered as a value of zero or below and stored as a
        /// magnitude.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            // This Return path is for the lower correction limit. Its range ends at zero instead
            // of 199.99.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -200 < x <= 0. Zero itself is accepted, while any positive
                    // value and -200 or below are rejected.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                        Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.00)
                    {
                        // Same lock pattern: Enter before the try and Exit in finally.
                        Monitor.Enter(this);
                        try
                        {
                        // Multiplying by -100 turns the non-positive input into a non-negative
                        // register value. For example, -1.5 becomes 150, 0 becomes 0 and -199.99
                        // becomes 19999.
                        long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // Register 32 receives the magnitude, not the signed value.
                        SetMaskValue(65535, newValueToWrite, 32);
                        // Makes the accepted text the revert target for later rejected input in
                        // this box.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message range matches the test. Zero is the upper bound, so any
                        // value above it, such as 0.5, is rejected here.
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> 0)", 
                    "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                // The revert uses valueminreltempcorr, so it is unaffected by Enter events in the
                // setpoint boxes.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss counterpart for register 32, with the same range and sign flip.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss test for the lower limit: -199.99 passes and -200 fails. -199.999
                // also passes and becomes 20000 after the sign flip.
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                    Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Same sign flip: -2.25 is written as 225.
                    long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(65535, newValueToWrite, 32);
                    // The snapshot is updated only after the write returned without throwing.
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                    return;
                }
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                // The text is restored without writing, so register 32 keeps its earlier value.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                // Restores the dedicated snapshot after a parse or write failure.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Snapshot for reverting the maximum relative correction.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// The maximum relative correction is entered as 0 or more and written unchanged in
        /// sign.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            // This Return path is for the upper correction limit, range 0 to 199.99.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts 0 <= x <= 199.99, as the message shows.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        // The lock covers the write to register 33 and the snapshot update
                        // together.
                        Monitor.Enter(this);
                        try
                        {
                        // This scales by +100, so 1.5 becomes 150. Together with the minimum
                        // limit, both limits reach the device as non-negative numbers.
                        long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Register 33 receives hundredths: 199.99 is written as 19999 and 0 as 0.
                        // Input of -0 also passes, because it is not below zero, and is written as
                        // 0.
                        SetMaskValue(65535, newValueToWrite, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Shown for negative input such as -0.5 or for values above 199.99. Unlike
                        // the lower limit, zero passes because the test here is strict.
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // Restores valueminreltempcorr's counterpart, valuemaxreltempcorr, after a parse
                // or write failure.
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss counterpart for register 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            // Focus-loss test for the upper limit: 0 is accepted and -0.01 is rejected.
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // 0.004 is accepted and becomes 0.4, which rounds to 0, so very small entries
                    // are written as zero.
                    long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, newValueToWrite, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                    return;
                }
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                // The dedicated snapshot is restored with no write to register 33.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                // Reached for unparseable text or a failing write. The same message is used as for
                // a range failure.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Snapshot for reverting the minimum user temperature, shared through lastvalue with the
        /// setpoint boxes.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            // This Enter snapshot replaces any text a setpoint box left in lastvalue.
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Minimum user temperature, written to register 34 with the range -200 &lt; x &lt;= 199.99
        /// and scaling by 100, so 16 becomes 1600.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // This Return path writes to register 34, with the signed range and scaling of the
            // setpoint boxes.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // For example 16 becomes 1600 and -10.5 becomes -1050.
                        long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        SetMaskValue(65535, newValueToWrite, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, caption, buttons);
                        // The box is restored to lastvalue, which this box's Enter set, or which
                        // its last accepted write replaced.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Restores the same text after parse failures and after write failures.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart for register 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss range test for register 34, matching the Return test.
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    try
                    {
                    long newValueToWrite = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    // The same value is written again when focus leaves after Return.
                    SetMaskValue(65535, newValueToWrite, 34);
                    // The snapshot moves to the accepted text only after SetMaskValue returned.
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                    return;
                }
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, caption, buttons);
                // Restored after a range failure without any write, so register 34 keeps its
                // earlier value.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Restored after a parse or write failure. lastvalue stays unchanged for the next
                // attempt.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
    }
}
