/*
 * Validates temperature setpoints and limits typed into the form's text boxes and writes each one
 * to its own device register through SetMaskValue. Most boxes have three handlers: Enter saves the
 * current text as a fallback, and both KeyDown on Return and Leave parse the text, check its
 * range, scale it to hundredths and write it. A rejected or unparsable entry shows a message box
 * and puts the fallback text back. The setpoint boxes and the minimum user temperature share one
 * fallback field, lastvalue, while each relative correction box keeps its own. Every write holds
 * the form's monitor while SetMaskValue runs and the fallback is updated.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0506_fw_10201 : Form
    {
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // Any parse failure lands in the catch below: empty text, letters, or a malformed
            // number (comma and point are both taken as the decimal separator). The catch shows the
            // same range message and restores the previous text.
            try
            {
                // Keys.Return is the main Enter key. Any other key leaves the text alone and sends
                // nothing. e.Handled and e.SuppressKeyPress are never set here, so the key still
                // reaches the text box after this handler.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts only values in the open-closed range (-200, 199.99]. Values
                    // at or below -200 make both sides true and are rejected, and values above
                    // 199.99 make both sides false. For example, -199.995 passes but -200 does
                    // not.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200.00)
                    {
                        // The lock on the form is held around the write and the fallback update.
                        // Other code locking on this form therefore never sees a written register
                        // paired with a stale lastvalue.
                        System.Threading.Monitor.Enter(this);

                        // The try/finally makes Monitor.Exit run even when the conversion or
                        // SetMaskValue throws. The exception still propagates to the outer catch,
                        // which shows the range message and restores the text.
                        try
                        {
                        // The value is sent as hundredths of a degree. For example, 21.5 becomes
                        // 2150 and -5.25 becomes -525. Convert.ToInt64 rounds to the nearest
                        // integer, so fractions beyond two decimals are rounded, not truncated.
                        Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                        // Register 14 holds the day heating setpoint. The night, setback, cooling
                        // and limit fields below use registers 15 to 19 and 32 to 34. SetMaskValue
                        // is called with a 0xffff mask, so the scaled value has to fit in 16 bits.
                        // The accepted range of about ±19999 fits.
                        SetMaskValue(0xffff, v, 14);

                        // Only after a successful write does the accepted text become the value to
                        // fall back to on the next invalid entry.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        // Released only after lastvalue is updated, so the write and the fallback
                        // change together under the lock.
                        }
                        finally
                        {
                            // Monitor.Exit has to run on the thread that entered, and both calls
                            // happen within this one handler.
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The same string is used as both the body and the caption of the message
                        // box.
                        String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // MessageBox.Show is modal, so the text is restored only after the user
                        // dismisses the box.
                        DialogResult result = MessageBox.Show(pozor, message, buttons);

                        // An out-of-range entry is not written. The box reverts to the text
                        // captured when it last got focus or was last accepted.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // An exception from parsing, or from SetMaskValue itself, also reverts the box.
                // The device register then keeps its previous value.
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                // lastvalue is assigned only after SetMaskValue returns. An exception from the
                // write therefore leaves lastvalue at the earlier text, and that is what reappears
                // here.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return-key validation, so a value typed and then tabbed away from is
        /// also written. After Return, leaving the box writes the same value a second time.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            // Leave has no key test, so the parse and range check run every time focus moves away.
            // That includes the case where the text was just reverted to lastvalue, in which case
            // the reverted value is written again.
            try
            {
                // This is the same (-200, 199.99] check with invariant-culture parsing as the
                // Return-key path. NaN and positive infinity fail both comparisons, and negative
                // infinity passes both, so the XOR rejects all three.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200.00)
                {
                    // The monitor is taken on this Form instance. Monitor is reentrant, so a
                    // nested Enter on the same object from the same thread would not block.
                    System.Threading.Monitor.Enter(this);

                    try
                    {
                    // Convert.ToInt64 rounds halves to the even integer. For example, 0.125 gives
                    // 12.5 and then 12, while 0.375 gives 37.5 and then 38.
                    Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                    // Register 14 and the 0xffff mask here must match the KeyDown handler, or
                    // Return and Leave would write different places.
                    SetMaskValue(0xffff, v, 14);

                    // lastvalue keeps the accepted text exactly as typed, including any comma, not
                    // the normalised string that was parsed.
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                        // Released after both the register write and the lastvalue update,
                        // matching the Return-key path.
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // The out-of-range branch shows the same message as the parse-failure branch
                    // below.
                    String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(pozor, message, buttons);

                    // Setting Text does not raise Leave or KeyDown, so the restored value is sent
                    // again only on a later Return or focus change.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // A parse failure and a range failure end with the same message and the same
                // restore, so the user sees no difference between them.
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                // This restores the text saved at the last Enter or the last accepted write,
                // whichever came later.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Snapshots the current text on focus, so an invalid entry can be undone. All setpoint
        /// boxes share lastvalue. This works only because each box refreshes it on Enter before
        /// editing.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Assigning here replaces whatever the previously focused box stored. A later revert
            // in this box therefore brings back its own text rather than another box's.
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers the parse and write. Other keys leave both the register and
                // lastvalue unchanged.
                if (e.KeyCode == Keys.Return)
                {
                    // With current-culture parsing in a point-decimal locale, 1,5 becomes 15. That
                    // passes this check and is written as 1500.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)
                    {
                        // The form's monitor is held across the write to register 15 and the
                        // fallback update that follows.
                        System.Threading.Monitor.Enter(this);

                        try
                        {
                        // For example, 18 becomes 1800 and -0.5 becomes -50.
                        Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Register 15 holds the night heating setpoint. It uses the same range and
                        // the same scaling by 100 as the day value.
                        SetMaskValue(0xffff, v, 15);

                        // This line is reached only when SetMaskValue returns normally, so a
                        // failed write keeps the earlier fallback.
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        }
                        finally
                        {
                            // Runs whether or not the write threw, so the monitor never stays held
                            // after this handler.
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message states the same bounds as the day heating box, since both
                        // share the same check.
                        String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(pozor, message, buttons);

                        // Brings back the text this box's Enter handler saved, or the text of its
                        // last accepted write.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed in the current culture, for example when
                // it is empty or contains letters.
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                // The register is not written on this path, and the box shows the fallback text
                // again.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Mirrors the Return-key path for register 15 with the same current-culture parse. Tabbing
        /// away from a valid entry writes it just as Return does.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same (-200, 199.99] window as the night KeyDown handler, with the text parsed
                // twice for the two comparisons.
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    try
                    {
                    Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    // The register number and scaling here have to match the KeyDown handler
                    // above.
                    SetMaskValue(0xffff, v, 15);

                    // The fallback advances to the value just written, so a later bad entry
                    // reverts to it.
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(pozor, message, buttons);

                    // An out-of-range night value is not sent, and the previous text returns.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                // A parse failure on leaving the box also restores the shared fallback.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the setback heating text into the shared lastvalue before editing begins.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Setback heating uses the night pattern: current-culture parse, the (-200, 199.99]
        /// window, and hundredths written to register 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both comparisons parse the text separately, and the XOR passes only values
                    // above -200 and at or below 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)
                    {
                        // The form's monitor is entered before the conversion, so the conversion
                        // runs under the lock as well.
                        System.Threading.Monitor.Enter(this);

                        // For example, 16.25 becomes 1625 and -3 becomes -300.
                        Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Register 16 holds the setback (depression) heating setpoint.
                        SetMaskValue(0xffff, v, 16);

                        // Assigned while the monitor is still held, just before Exit.
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(pozor, message, buttons);

                        // Restores the text saved when this box last gained focus or last wrote
                        // successfully.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave for the setback heating box writes register 16 with the same window and scaling as
        /// its KeyDown handler.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    try
                    {
                    // The conversion happens inside the try, so a failure here still releases the
                    // monitor in the finally.
                    Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // Must use register 16 to stay in step with the Return-key path above.
                    SetMaskValue(0xffff, v, 16);

                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(pozor, message, buttons);

                    // A rejected setback value is not written, and the box shows its fallback
                    // text.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling text as the shared fallback when the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Day cooling follows the same pattern as the heating boxes and writes register 17 in
        /// hundredths, parsed with the current culture.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same (-200, 199.99] window as the heating setpoints. Cooling values are not
                    // checked against heating values anywhere here.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00)
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 24 becomes 2400 and 23.75 becomes 2375.
                        Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Register 17 holds the day cooling setpoint.
                        SetMaskValue(0xffff, v, 17);

                        // Updated under the monitor, after register 17 was written.
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(pozor, message, buttons);

                        // A rejected day cooling value reverts the box to the shared fallback.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave for the day cooling box repeats the Return-key validation and writes register 17
        /// again.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    try
                    {
                    Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // The register number must match the KeyDown handler for this box.
                    SetMaskValue(0xffff, v, 17);

                    // After a successful write on leaving, the fallback is the value now sent.
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(pozor, message, buttons);

                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text as the shared fallback before editing.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Night cooling writes register 18, with the same current-culture parse, window and
        /// scaling as the other setpoints.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 and at or below 199.99, so 199.99 passes and 200
                    // fails.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00)
                    {
                        System.Threading.Monitor.Enter(this);

                        try
                        {
                        // For example, 26.5 becomes 2650.
                        Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Register 18 holds the night cooling setpoint.
                        SetMaskValue(0xffff, v, 18);

                        // Reached only after a successful write, inside the locked section.
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        }
                        finally
                        {
                            // Releases the form's monitor even when the write to register 18
                            // threw.
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(pozor, message, buttons);

                        // A rejected night cooling entry reverts the box without touching the
                        // register.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave for night cooling writes register 18 with the same rules as Return.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    // The conversion runs under the monitor taken just above.
                    Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // The register number must match the KeyDown handler for this box.
                    SetMaskValue(0xffff, v, 18);

                    // The fallback moves forward only after the write completes.
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(pozor, message, buttons);

                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the setback cooling text into the shared fallback when focus arrives.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Setback cooling writes register 19, using the same current-culture parse, window and
        /// hundredths scaling.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR rejects both ends: values at or below -200 make both sides true, and
                    // values above 199.99 make both sides false.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.00)
                    {
                        System.Threading.Monitor.Enter(this);

                        try
                        {
                        // For example, 30 becomes 3000.
                        Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Register 19 holds the setback (depression) cooling setpoint.
                        SetMaskValue(0xffff, v, 19);

                        // This box's accepted text becomes the shared fallback.
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(pozor, message, buttons);

                        // A rejected entry reverts to this box's own earlier text, which its Enter
                        // handler saved.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave for setback cooling repeats the Return-key validation and writes register 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    // The register number must match the KeyDown handler for this box.
                    SetMaskValue(0xffff, v, 19);

                    // Assigned under the monitor, after the write.
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(pozor, message, buttons);

                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// The relative correction limits keep their own fallback fields instead of the shared
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            // Saved before editing so that both the KeyDown and Leave handlers below can revert to
            // it.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// The minimum relative correction is parsed with the current culture, checked against
        /// (-200, 0] and sent sign-flipped to register 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts only (-200, 0]. Zero is allowed, and any positive value is
                    // rejected.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.00 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.00)
                    {
                        // The form's monitor is held across the write to register 32 and the
                        // update of valueminreltempcorr.
                        System.Threading.Monitor.Enter(this);

                        try
                        {
                        // The sign is flipped before sending, so the register receives a
                        // non-negative magnitude in hundredths. For example, -1.5 becomes 150 and
                        // 0 becomes 0.
                        Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                        // Register 32 holds the minimum relative correction as a positive
                        // magnitude.
                        SetMaskValue(0xffff, v, 32);

                        // The fallback for this box advances only after register 32 is written.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        }
                        finally
                        {
                            // Releases the monitor even when the conversion or the write threw.
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message names this box's narrower window, with 0 as its upper bound.
                        String pozor = "Only number (-199,99 -> 0)", message = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(pozor, message, buttons);

                        // Restores valueminreltempcorr, not lastvalue, so a rejected entry here
                        // does not disturb the setpoint boxes' fallback.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure in this box also reverts to its own fallback rather than
                // lastvalue.
                String pozor = "Only number (-199,99 -> 0)", message = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Leave for the minimum correction box writes register 32 under the same rules as Return.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same (-200, 0] range and sign flip as the Return-key path.
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.00 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    // For example, -0.25 times -100 is 25, and -199.99 gives 19999 after rounding.
                    // Both fit within the 16-bit mask.
                    Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                    // The register number and the sign flip must stay the same as in the KeyDown
                    // handler.
                    SetMaskValue(0xffff, v, 32);

                    // Only an accepted and written value becomes this box's fallback.
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String pozor = "Only number (-199,99 -> 0)", message = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(pozor, message, buttons);

                    // A positive entry is rejected here and the box returns to its saved text.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> 0)", message = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// The maximum correction keeps its own fallback, so editing it leaves lastvalue unchanged.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// The maximum relative correction is parsed with the current culture, checked against [0,
        /// 199.99] and written to register 33 in hundredths.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts only [0, 199.99], as the message says. Negative values are
                    // rejected.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.00)
                    {
                        // The form's monitor is held across the write to register 33 and the
                        // fallback update.
                        System.Threading.Monitor.Enter(this);

                        // Unlike the minimum limit, this value is sent with its own sign. For
                        // example, 2.5 becomes 250.
                        Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Register 33 holds the maximum relative correction.
                        SetMaskValue(0xffff, v, 33);

                        // Updated under the monitor after the write to register 33.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message bounds match this box's [0, 199.99] window.
                        String pozor = "Only number (0 -> 199,99)", message = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(pozor, message, buttons);

                        // Restores valuemaxreltempcorr, the fallback kept only for this box.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure also restores this box's own saved text.
                String pozor = "Only number (0 -> 199,99)", message = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Leave for the maximum correction box uses the same strict below-zero test. A typed -0
        /// parses to negative zero, which is not below 0.00, so it passes and is written as 0.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same [0, 199.99] range as the Return-key path.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.00)
                {
                    System.Threading.Monitor.Enter(this);

                    // For example, 199.99 gives 19999 after rounding and 0 gives 0, both within
                    // the 16-bit mask.
                    Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    // The register number must match the KeyDown handler for this box.
                    SetMaskValue(0xffff, v, 33);

                    // The fallback advances only after a successful write.
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String pozor = "Only number (0 -> 199,99)", message = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(pozor, message, buttons);

                    // An out-of-range maximum reverts the box to valuemaxreltempcorr.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (0 -> 199,99)", message = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// The minimum user temperature uses the shared lastvalue, like the setpoint boxes.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Writes the minimum user temperature to register 34 in hundredths, after a
        /// current-culture parse and the setpoint window check.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range matches the setpoint boxes: (-200, 199.99].
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.00)
                    {
                        // The form's monitor is held across the write to register 34 and the
                        // lastvalue update.
                        System.Threading.Monitor.Enter(this);

                        try
                        {
                        // For example, 5 becomes 500 and -10.5 becomes -1050.
                        Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // Register 34 holds the minimum user temperature, in hundredths.
                        SetMaskValue(0xffff, v, 34);

                        // This box's accepted text becomes the shared fallback.
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        }
                        finally
                        {
                            // Releases the monitor on both normal and failing paths.
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(pozor, message, buttons);

                        // This box shares lastvalue with the setpoint boxes. Its Enter handler
                        // refreshes it, so the restore uses this box's own earlier text.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                // A parse failure restores the shared fallback saved by this box's Enter handler.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave for the minimum user temperature writes register 34 whenever the text is valid as
        /// focus leaves the box.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same (-200, 199.99] window as the KeyDown handler for this box.
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    // The register number must match the KeyDown handler above.
                    SetMaskValue(0xffff, v, 34);

                    // The fallback moves to the written text while the monitor is still held.
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(pozor, message, buttons);

                    // An out-of-range value is not written, and the box shows its earlier text.
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String pozor = "Only number (-199,99 -> +199,99)", message = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(pozor, message, buttons);

                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
    }
}
