/*
 * Validates the temperature and humidity settings typed by an operator and hands each accepted
 * value to SetValue. These are form event handlers. When a setting box gains focus, its text is
 * copied into the shared lastvalue field. Pressing Return or leaving the box parses the text as a
 * double, checks it against a range, turns it into an integer and calls SetValue with that integer
 * and a per-setting field; the accepted text is then stored back in lastvalue. Rejected or
 * unparsable input shows a message box and puts lastvalue back into the box. The two decimal-place
 * boxes are packed into one value, and a unit combo box switches the unit captions between °C and
 * °F.
 */
using System;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using System.Runtime;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0216 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when the box loses focus. It scales an accepted value to hundredths and passes it
        /// to SetValue with setdhwtemp; a rejected value is replaced by lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99)) ^ ((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))) // rozsah -199.99 .. 199.99
                    {
                        // The form itself is the lock object, so this call is serialized with any
                        // other code that locks the same form. The finally block releases the lock
                        // even if SetValue throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Scales to hundredths: 45.5 becomes 4550 and -12.34 becomes -1234.
                        // Convert.ToInt64 rounds to the nearest whole number instead of
                        // truncating, so a floating-point product just below a whole number still
                        // lands on it.
                        var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        SetValue(reg_bit, setdhwtemp);

                        // Recording the accepted text makes it the fallback value if a later entry
                        // is rejected.
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                }
                else
                {
                    // Numeric but out-of-range input lands here. The box is reset instead of
                    // keeping the rejected text.
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Show Message Box
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // lastvalue is one field shared by every handler here. The restored text is
                    // whatever was recorded most recently, either by an Enter handler or by an
                    // accepted write.
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised inside the try, whether from parsing or from SetValue, ends
                // here with the same range message and the same reset.
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text as it was before editing, so the KeyDown and Leave handlers can restore
        /// it when input is rejected.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        /// <summary>
        /// Acts only on the Return key. Other keys pass through untouched, and the text is checked
        /// later by the Leave handler.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This is the same XOR range test as for setdhwtemp: above -200 and up to
                    // 199.99, so 150 passes and 200 does not.
                    if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99)) ^ ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))) // rozsah -199.99 .. 199.99
                    {
                        // The lock is held while the value is scaled and passed to SetValue, then
                        // released straight after recording lastvalue.
                        System.Threading.Monitor.Enter(this);

                        // A minimum of 40 is sent as 4000 and 40.25 as 4025, using the same
                        // hundredths scaling as the setpoint.
                        var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                        SetValue(reg_bit, mindhwtemp);

                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Show Message Box
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Shows the previous accepted or focused text again so the box never keeps
                        // an out-of-range minimum.
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures, such as an empty box or letters, take this path with the same
                // message as an out-of-range number.
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write on loss of focus, so a value confirmed with Return
        /// is passed to SetValue again when focus moves on.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as the KeyDown handler: -199.99 passes as true^false, and -200 is
                // rejected as true^true.
                if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99)) ^ ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200))) // rozsah -199.99 .. 199.99
                {
                    System.Threading.Monitor.Enter(this);

                    // With -5.5 entered, the value passed to SetValue with mindhwtemp is -550.
                    var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                    SetValue(reg_bit, mindhwtemp);

                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Show Message Box
                    result = MessageBox.Show(messageBoxText, caption, button);

                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the maximum box's text on focus as the fallback for rejected input.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        /// <summary>
        /// Handles Return in the maximum box in the same way as the minimum box, but targets
        /// maxdhwtemp.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 and up to 199.99; 199.995 fails because it exceeds
                    // 199.99, giving false^false.
                    if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99)) ^ ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))) // rozsah -199.99 .. 199.99
                    {
                        System.Threading.Monitor.Enter(this);

                        // A maximum of 65 becomes 6500 before it is handed to SetValue.
                        var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        SetValue(reg_bit, maxdhwtemp);

                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Show Message Box
                        result = MessageBox.Show(messageBoxText, caption, button);

                        // Restores lastvalue, which for this box was set on Enter or by the last
                        // accepted write.
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Also reached if SetValue throws, because the call sits inside this try.
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes the maximum again when focus leaves the box, whether or not Return
        /// was pressed first.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // Numeric text at or below -200 or above 199.99 drops to the message branch.
                if (((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99)) ^ ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200))) // rozsah -199.99 .. 199.99
                {
                    System.Threading.Monitor.Enter(this);

                    // Hundredths scaling again: 70.1 becomes 7010.
                    var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                    SetValue(reg_bit, maxdhwtemp);

                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Show Message Box
                    result = MessageBox.Show(messageBoxText, caption, button);

                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the heating-curve text on focus so a rejected entry can be undone.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

        /// <summary>
        /// On Return, only whole numbers 1 through 4 are accepted, and they are sent unscaled with
        /// setheatingcurve.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The check passes only the whole numbers 1 to 4. For example, 0, 0.3 and 4.01
                    // are rejected, while 1 and 4 pass.
                    if ((((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4)) ^ ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1))) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)) // rozsah 1 .. 4
                    {
                        // The lock covers the conversion and the SetValue call, then is released
                        // after lastvalue is updated.
                        System.Threading.Monitor.Enter(this);

                        // No scaling is applied here; the value is sent as a whole number.
                        var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                        // A text of 3.0 parses to 3, passes the whole-number test and is sent as
                        // 3.
                        SetValue(reg_bit, setheatingcurve);

                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Both failed range or fraction checks and unparsable text lead to this
                        // message and a reset.
                        String messageBoxText = "Only number (1 -> 4)";
                        String caption = "Only number (1 -> 4)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Show Message Box
                        result = MessageBox.Show(messageBoxText, caption, button);

                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try, including from SetValue, shows the 1 to 4 message and
                // restores lastvalue.
                String messageBoxText = "Only number (1 -> 4)";
                String caption = "Only number (1 -> 4)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the heating-curve check, so a value confirmed with Return is sent again
        /// when focus moves away.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
        {
            try
            {
                // 0.5 gives true^true and is rejected, 5 gives false^false and is rejected, and
                // 2.5 passes the XOR but fails the whole-number test.
                if ((((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4)) ^ ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1))) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)) // rozsah 1 .. 4
                {
                    System.Threading.Monitor.Enter(this);

                    // Because only whole numbers reach this point, Convert.ToInt64 does no
                    // rounding here.
                    var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                    SetValue(reg_bit, setheatingcurve);

                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (1 -> 4)";
                    String caption = "Only number (1 -> 4)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Show Message Box
                    result = MessageBox.Show(messageBoxText, caption, button);

                    // Puts back the last recorded text so the box shows a value that passed or
                    // that was present on entry.
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (1 -> 4)";
                String caption = "Only number (1 -> 4)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);

                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Switches the unit captions next to the setting boxes between °F and °C according to the
        /// combo box text.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only caption text changes here; values already in the boxes and values sent to
            // SetValue are not converted.
            if (Cb_Temperature_OperationMode.Text == "°F")
            {
                // Thirteen captions are set in the same order in both branches, so a caption added
                // to one branch needs adding to the other to stay in step.
                label22.Text = "°F";
                label23.Text = "°F";
                label27.Text = "°F";

                label36.Text = "°F";
                label37.Text = "°F";
                label47.Text = "°F";
                label51.Text = "°F";

                label28.Text = "°F";
                label40.Text = "°F";
                label41.Text = "°F";

                label29.Text = "°F";
                label44.Text = "°F";
                label45.Text = "°F";
            }

            // Any combo text other than these two leaves every caption as it is.
            if (Cb_Temperature_OperationMode.Text == "°C")
            {
                label22.Text = "°C";
                label23.Text = "°C";
                label27.Text = "°C";

                label36.Text = "°C";
                label37.Text = "°C";
                label47.Text = "°C";
                label51.Text = "°C";

                label28.Text = "°C";
                label40.Text = "°C";
                label41.Text = "°C";

                label29.Text = "°C";
                label44.Text = "°C";
                label45.Text = "°C";
            }
        }

        /// <summary>
        /// Records the relative humidity setpoint text on focus as the fallback for rejected input.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_SetRH.Text;
        }

        /// <summary>
        /// On Return, accepts 0 to 100, scales to hundredths and passes the result to SetValue with
        /// setrh.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes for values above -0.01 and up to 100: 0 gives true^false,
                    // -0.01 gives true^true and 100.5 gives false^false, so only 0 passes among
                    // these three.
                    if (((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100)) ^ ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))) // rozsah 0 .. 100
                    {
                        System.Threading.Monitor.Enter(this);

                        // 45.5 becomes 4550 and 100 becomes 10000.
                        var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                        SetValue(reg_bit, setrh);

                        lastvalue = Tb_Humidity_SetRH.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Show Message Box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // Resets the box to the last recorded text after the message is closed.
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Loss of focus repeats the setpoint validation and write, independent of whether Return
        /// was pressed.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100)) ^ ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))) // rozsah 0 .. 100
                {
                    System.Threading.Monitor.Enter(this);

                    // Uses the same hundredths scaling as the KeyDown path, so both handlers send
                    // identical numbers for identical text.
                    var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                    SetValue(reg_bit, setrh);

                    lastvalue = Tb_Humidity_SetRH.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Show Message Box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the minimum humidity text on focus for restoring after a rejection.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        /// <summary>
        /// Handles Return for the minimum humidity box, sending the scaled value with minrh.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same accepted range as the setpoint: above -0.01 up to 100.
                    if (((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100)) ^ ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))) // rozsah 0 .. 100
                    {
                        System.Threading.Monitor.Enter(this);

                        // 30 becomes 3000 and 30.75 becomes 3075.
                        var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        SetValue(reg_bit, minrh);

                        lastvalue = Tb_Humidity_MinRH.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Show Message Box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Revalidates and resends the minimum when focus leaves, so a Return followed by a focus
        /// change produces two SetValue calls.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100)) ^ ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))) // rozsah 0 .. 100
                {
                    System.Threading.Monitor.Enter(this);

                    var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                    SetValue(reg_bit, minrh);

                    lastvalue = Tb_Humidity_MinRH.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Show Message Box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the maximum humidity text on focus.
        /// </summary>
        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        /// <summary>
        /// Handles Return for the maximum humidity box, sending the scaled value with maxrh.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 100 is the highest accepted value; 100.01 gives false^false and is rejected.
                    if (((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100)) ^ ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))) // rozsah 0 .. 100
                    {
                        System.Threading.Monitor.Enter(this);

                        var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                        // 80 becomes 8000 before the call.
                        SetValue(reg_bit, maxrh);

                        lastvalue = Tb_Humidity_MaxRH.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Show Message Box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the maximum humidity check and write.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100)) ^ ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))) // rozsah 0 .. 100
                {
                    System.Threading.Monitor.Enter(this);

                    var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                    SetValue(reg_bit, maxrh);

                    lastvalue = Tb_Humidity_MaxRH.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Show Message Box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the correction value text on focus.
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }

        /// <summary>
        /// Handles Return for the correction box. It uses the same 0 to 100 check and hundredths
        /// scaling, sending the result with corrh.
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Negative corrections are rejected: -1 gives true^true.
                    if (((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100)) ^ ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))) // rozsah 0 .. 100
                    {
                        System.Threading.Monitor.Enter(this);

                        var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        // A correction of 2.5 becomes 250.
                        SetValue(reg_bit, corrh);

                        lastvalue = Tb_Humidity_CorrRH.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Show Message Box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the correction check and write.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100)) ^ ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))) // rozsah 0 .. 100
                {
                    System.Threading.Monitor.Enter(this);

                    var reg_bit = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                    SetValue(reg_bit, corrh);

                    lastvalue = Tb_Humidity_CorrRH.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Show Message Box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the displayed decimal-places text on focus.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }

        /// <summary>
        /// On Return, packs this box together with the set-decimal-places box into one value and
        /// passes it to SetValue with decplaces2.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limits 0 and 2 are tested here.
                    if (((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))) // rozsah 0 .. 2
                    {
                        // The try/finally guarantees the lock is released even if reading the
                        // other box or SetValue throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // The range check allows fractions. Convert.ToInt64 then rounds halfway
                        // values to even, so 1.5 becomes 2 and 0.5 becomes 0.
                        Int16 show_decimal_places = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        // This reads the other box's text as well. If that box is empty or not
                        // numeric, the exception reaches the catch and this box is reset even
                        // though its own value was valid.
                        Int16 set_decimal_places = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Set places go in the high byte and shown places in the low byte: set 2
                        // and show 1 give (2 << 8) + 1 = 513.
                        var reg_bit = Convert.ToInt16(set_decimal_places << 8) + Convert.ToInt16(show_decimal_places);
                        SetValue(reg_bit, decplaces2);

                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 2)";
                        String caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Show Message Box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // Only this box is restored; the set-decimal-places box is left unchanged.
                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers parse failures in either decimal-place box as well as SetValue failures.
                String messageBoxText = "Only number (0 -> 2)";
                String caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the packing and write, so both bytes are sent again with the current
        /// contents of both boxes.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))) // rozsah 0 .. 2
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // The range check runs only on this box; the set-places text read next is not
                    // range-checked here.
                    Int16 show_decimal_places = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    Int16 set_decimal_places = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                    // For example, set 0 and show 2 packs to 2, and set 1 and show 0 packs to 256.
                    var reg_bit = Convert.ToInt16(set_decimal_places << 8) + Convert.ToInt16(show_decimal_places);
                    SetValue(reg_bit, decplaces2);

                    lastvalue = Tb_Humidity_DecShowPlace.Text;

                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    String messageBoxText = "Only number (0 -> 2)";
                    String caption = "Only number (0 -> 2)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;

                    // Show Message Box
                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                String messageBoxText = "Only number (0 -> 2)";
                String caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the set-decimal-places text on focus.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }

        /// <summary>
        /// On Return, packs the set-places value with the shown-places box and sends it, mirroring
        /// the show-places handler but checking and restoring this box.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only this box's text is checked against 0 to 2 before both boxes are read.
                    if (((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0))) // rozsah 0 .. 2
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // The show-places text is read unchecked; a value such as 5 there still
                        // gets packed into the low byte.
                        Int16 show_decimal_places = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        Int16 set_decimal_places = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Set 2 and show 2 give 512 + 2 = 514.
                        var reg_bit = Convert.ToInt16(set_decimal_places << 8) + Convert.ToInt16(show_decimal_places);
                        SetValue(reg_bit, decplaces2);

                        // Only this box's accepted text becomes the new lastvalue.
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;

                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String messageBoxText = "Only number (0 -> 2)";
                        String caption = "Only number (0 -> 2)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;

                        // Show Message Box
                        result = MessageBox.Show(messageBoxText, caption, button);
                        // Restores this box alone after an out-of-range entry.
                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // A non-numeric show-places box also leads here, resetting this box to lastvalue.
                String messageBoxText = "Only number (0 -> 2)";
                String caption = "Only number (0 -> 2)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;

                // Show Message Box
                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }
    }
}
