/*
 * Checks temperature values typed into text boxes on this form and passes them on as integers in
 * hundredths. Enter handlers save the box text before editing starts. KeyDown handlers act on
 * Return and Leave handlers act on focus loss. Both parse the text, apply a range test built from
 * two comparisons joined by XOR, multiply by 100 and call SetMaskValue with a fixed index for that
 * box, inside a Monitor lock on the form, and then save the accepted text. Invalid or unparsable
 * input brings up a message box and restores the saved text. The general setpoint boxes share the
 * field lastvalue, while the two relative correction boxes each have their own field.
 */
using System;
using System.Windows.Forms;
using System.Threading;
namespace Caldelio
{
    public partial class Form_id_0506_fw_0112 : Form
    {

        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // XOR is true only when exactly one comparison holds. 25 passes (true ^
                    // false), 250 fails (false ^ false) and -200 fails (true ^ true), so accepted
                    // values lie above -200 and up to 199.99. The text is parsed again on each
                    // use, and any parse failure lands in the catch.
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200)
                    {
                        // The lock is taken on the form instance, so this update is serialized
                        // with any other code that locks the same object. The finally below
                        // releases it even if scaling or SetMaskValue throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        Int64 Temperature_SetDayHeatingTemp;
                        // The value is scaled to hundredths, so 21.5 becomes 2150. Convert.ToInt64
                        // rounds a double to the nearest integer, with halves going to even, which
                        // absorbs small binary errors such as -12.34 * 100 landing just beside
                        // -1234.
                        Temperature_SetDayHeatingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture)) * 100);
                        // Index 14 is used only by this box's two handlers, and every box in this
                        // file has its own index. The 65535L argument is the same in every call,
                        // and negative scaled values are passed as they are.
                        SetMaskValue(65535L, Temperature_SetDayHeatingTemp, 14);
                        // The text is saved as the restore point only after SetMaskValue returns,
                        // so if it throws, the previous text stays the fallback.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // For values at or below -200 or above 199.99, a dialog is shown whose
                        // result is never read, and the box goes back to the last saved text.
                        DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                        return;
                    }
                }
            }


            catch (Exception)
            {
                // This catch covers text that does not parse, such as an empty box or letters, and
                // any exception from the conversion or SetMaskValue. It restores lastvalue, which
                // holds whatever text any box sharing that field saved most recently.
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs when focus leaves the box and repeats the Return handler's parsing, range test,
        /// scaling and index 14. Pressing Return and then moving away therefore sends the same
        /// value a second time.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same test as on Return: -199.995 passes, while -200 and 200 fail.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 Temperature_SetDayHeatingTemp;
                    // The messages show a comma decimal separator; a comma or a point is taken
                    // as the decimal separator.
                    Temperature_SetDayHeatingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture)) * 100);
                    // Same call and index as the Return handler for this box.
                    SetMaskValue(65535L, Temperature_SetDayHeatingTemp, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // Puts back the text saved at the last accepted value or focus entry, and
                    // nothing is sent.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // A parse failure gives the same message and restore as an out-of-range value.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text when the box gains focus so a rejected entry can be put back. The field
        /// is shared, so entering any other general box overwrites it.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Same flow as the day heating handler, but with no comma-to-point replacement. Parsing
        /// uses the current culture, so whether "18.5" or "18,5" reads as eighteen and a half
        /// depends on the machine's settings.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted values lie above -200 and up to 199.99. For example, 18 passes and
                    // is sent as 1800, while 200 fails because both comparisons are false.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 Temperature_SetNightHeatingTemp;
                        Temperature_SetNightHeatingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                        // Index 15 is this box's own index, and the rest of the call matches the
                        // other setpoints.
                        SetMaskValue(65535L, Temperature_SetNightHeatingTemp, 15);
                        // Saves the accepted text as the restore point for the next rejection.
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Restores the shared lastvalue, which was normally set when this box
                        // gained focus.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }


            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss with the same test, scaling and index 15 as the Return handler.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 Temperature_SetNightHeatingTemp;
                    // For example, 17.25 becomes 1725.
                    Temperature_SetNightHeatingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                    // Same index 15 as the Return handler, so both paths write to the same place.
                    SetMaskValue(65535L, Temperature_SetNightHeatingTemp, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // Out-of-range text is replaced with the saved value, and nothing is sent.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text into the shared lastvalue before editing starts.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Return-key handler with the same pattern, sending under index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted values lie above -200 and up to 199.99. For example, 5.5 passes and
                    // 199.995 fails.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 Temperature_SetDepressionHeatingTemp;
                        // Here the multiplication sits inside the outer parentheses, which gives
                        // the same product: 5.5 becomes 550.
                        Temperature_SetDepressionHeatingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                        // Index 16 is used by this box alone.
                        SetMaskValue(65535L, Temperature_SetDepressionHeatingTemp, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Rejected input falls back to the text saved on focus or on the last
                        // accepted value.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }


            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Any exception, from parsing or from SetMaskValue, restores the saved text.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss and repeats the Return handler's check and send with index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {

            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 Temperature_SetDepressionHeatingTemp;
                    Temperature_SetDepressionHeatingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                    // Same index 16 as on Return.
                    SetMaskValue(65535L, Temperature_SetDepressionHeatingTemp, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // Restores the saved text without sending anything.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the text on focus into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Return-key handler for this box, following the same pattern with index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range test: for example, 26 passes and is sent as 2600, while -250
                    // fails because both comparisons are true.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 Temperature_SetDayCoolingTemp;
                        Temperature_SetDayCoolingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                        // Index 17 is used by this box alone.
                        SetMaskValue(65535L, Temperature_SetDayCoolingTemp, 17);
                        // The accepted text becomes the restore point until any general box is
                        // entered again.
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Restores the saved text after the message.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }


            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Non-numeric input ends here and gets the same restore.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss and repeats the check and send with index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {

            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 Temperature_SetDayCoolingTemp;
                    Temperature_SetDayCoolingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                    // Same index 17 as on Return.
                    SetMaskValue(65535L, Temperature_SetDayCoolingTemp, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // Rejected input is replaced with the saved text.
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Return-key handler for this box, sending under index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range test: for example, -3.5 passes and is sent as -350.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 Temperature_SetNightCoolingTemp;
                        Temperature_SetNightCoolingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                        // Index 18 is used by this box alone.
                        SetMaskValue(65535L, Temperature_SetNightCoolingTemp, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Restores the saved text after an out-of-range entry.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }


            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Any exception restores the saved text.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss and repeats the check and send with index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {

            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 Temperature_SetNightCoolingTemp;
                    Temperature_SetNightCoolingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                    // Same index 18 as on Return.
                    SetMaskValue(65535L, Temperature_SetNightCoolingTemp, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }


        /// <summary>
        /// Return-key handler for this box, sending under index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range test: for example, 30 passes and is sent as 3000.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 Temperature_SetDepressionCoolingTemp;
                        Temperature_SetDepressionCoolingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                        // Index 19 is used by this box alone.
                        SetMaskValue(65535L, Temperature_SetDepressionCoolingTemp, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Restores the saved text after an out-of-range entry.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }


            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Any exception restores the saved text.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss and repeats the check and send with index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {

            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 Temperature_SetDepressionCoolingTemp;
                    Temperature_SetDepressionCoolingTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                    // Same index 19 as on Return.
                    SetMaskValue(65535L, Temperature_SetDepressionCoolingTemp, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves into valueminreltempcorr rather than lastvalue, so entering the general boxes
        /// never changes this box's restore point.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

        }



        /// <summary>
        /// Return-key handler for the minimum relative correction, which accepts only values that
        /// are zero or negative.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // x <= 0 ^ x <= -200 accepts values above -200 and up to 0. For example, -5
                    // passes (true ^ false), 3 fails (false ^ false) and -200 fails (true ^ true).
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 Temperature_MinRelativeTempCorrection;
                        // Multiplying by -100 flips the sign, so every accepted value is sent as
                        // zero or a positive number: -5.25 becomes 525 and 0 stays 0.
                        Temperature_MinRelativeTempCorrection = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100));
                        // Index 32 is used by this box alone.
                        SetMaskValue(65535L, Temperature_MinRelativeTempCorrection, 32);
                        // The accepted text is saved in this box's own field.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                        // Restores this box's own saved text rather than lastvalue.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }


            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                // A parse failure or an exception from SetMaskValue restores this box's own saved
                // text.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
            
            
        }

        /// <summary>
        /// Runs on focus loss with the same test, the same sign flip and index 32 as the Return
        /// handler.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 Temperature_MinRelativeTempCorrection;
                    // Same sign flip as on Return: -0.5 becomes 50.
                    Temperature_MinRelativeTempCorrection = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100));
                    SetMaskValue(65535L, Temperature_MinRelativeTempCorrection, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                    // Restores the text saved in valueminreltempcorr.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves into valuemaxreltempcorr, a field used only by this box's handlers.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
           valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Return-key handler for the maximum relative correction, sending under index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values from 0 up to 199.99. A negative value is refused,
                    // because both comparisons are true for it and the XOR yields false.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 Temperature_MaxRelativeTempCorrection;
                        // The scaling here is positive, unlike the minimum correction box: 12.5
                        // becomes 1250, and 0 is accepted and sent as 0.
                        Temperature_MaxRelativeTempCorrection = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
                        // Index 33 is used by this box alone.
                        SetMaskValue(65535L, Temperature_MaxRelativeTempCorrection, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Confirm_Dialog = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                        // Restores the text saved in valuemaxreltempcorr.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }


            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                // Any exception restores this box's own saved text.
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Runs on focus loss and repeats the check, scaling and index 33 of the Return handler.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // The accepted range is [0, 199.99], the same as the Return handler.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 Temperature_MaxRelativeTempCorrection;
                    // For example, 199.99 becomes 19999.
                    Temperature_MaxRelativeTempCorrection = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
                    SetMaskValue(65535L, Temperature_MaxRelativeTempCorrection, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult Confirm_Dialog = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                    // Rejected input goes back to valuemaxreltempcorr.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Uses the shared lastvalue, like the setpoint boxes and unlike the two correction boxes.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Return-key handler for this box, sending under index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted values lie above -200 and up to 199.99, so negative values are
                    // allowed here.
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 Temperature_MinUserSettingsTemp;
                        // For example, -10 becomes -1000, which is passed on negative.
                        Temperature_MinUserSettingsTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        // Index 34 is used by this box alone.
                        SetMaskValue(65535L, Temperature_MinUserSettingsTemp, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Restores the saved text after an out-of-range entry.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }


            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Any exception restores the saved text.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss and repeats the check and send with index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 Temperature_MinUserSettingsTemp;
                    Temperature_MinUserSettingsTemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    // Same index 34 as on Return.
                    SetMaskValue(65535L, Temperature_MinUserSettingsTemp, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // Rejected input is replaced with the saved text.
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Confirm_Dialog = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // A parse failure gives the same message and restore as an out-of-range value.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
    }
}
