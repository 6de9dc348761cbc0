using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared;
namespace Caldelio
{
    public partial class FormUI_fw_0138 : System.Windows.Forms.Form
    {
        #region handlers

        /// <summary>
        /// Commits the maximum DHW temperature when the box loses focus. It keeps two decimals by
        /// writing hundredths to maxdhwtemp. This box has no Enter handler here, so on rejection it
        /// restores whatever lastvalue holds at that moment.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The XOR of two comparisons acts as a range test. For -250, both sides are true,
                // so the result is false. For 25, only the left side is true, so the value is
                // accepted. For 200, both sides are false, so it is rejected. The accepted window
                // is therefore -200.0 < x <= 199.99. Parsing follows the current culture, and
                // empty or non-numeric text throws a FormatException into the catch.
                if ((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200.0))
                {
                    // The lock on the form instance serializes this write with any other code that
                    // locks the same form. The try/finally releases the lock even when SetValue
                    // throws.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                        // Multiplying by 100 turns the degrees into hundredths, and
                        // Convert.ToInt64 rounds to the nearest integer. For example, 45.67
                        // becomes 4567 and -12.5 becomes -1250.
                        long value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)) * 100);
                        // lastvalue is updated only after SetValue returns. If SetValue throws,
                        // the catch below restores the text that was valid before.
                        SetValue(value, maxdhwtemp);
                        // The accepted text becomes the new baseline for later rejections.
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }

                }

                else
                {
                    string message = ("Only number (-199,99 -> +199,99)");
                    string title = ("Only number (-199,99 -> +199,99)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // An out-of-range number is not clamped. The box shows the last accepted text
                    // again, and nothing is written.
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Any exception ends here: a parse failure, an overflow in the conversion, or an
                // error raised by SetValue. By this point the finally block has already released
                // the lock.
                string message = ("Only number (-199,99 -> +199,99)");
                string title = ("Only number (-199,99 -> +199,99)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }

        }

        /// <summary>
        /// lastvalue is a single field shared by every text box. Each Enter overwrites it with the
        /// text of the box that gets focus, and that box reverts to this text on bad input.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

        /// <summary>
        /// Only the Return key commits. Every other key returns without parsing, so typing half a
        /// number never raises the message box.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR gives 1 <= x <= 4: 0.5 makes both sides true and is rejected, 3
                    // passes, and 5 makes both sides false. The % 1 == 0 test also requires a
                    // whole number, so only 1, 2, 3 and 4 pass. "2.0" passes and "2.5" is
                    // rejected.
                    if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4.0) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1.0)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The heating curve number is written unscaled. For example, "3" is
                        // written as 3, unlike the hundredths used by the temperature and humidity
                        // boxes.
                        long value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)));
                        // The value goes to SetValue with the setheatingcurve target, inside the
                        // same form lock the other writes use.
                        SetValue(value, setheatingcurve);
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        System.Threading.Monitor.Exit(this);

                    }

                    else
                    {
                        string message = ("Only number (1 -> 4)");
                        string title = ("Only number (1 -> 4)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // A parse error on Return, such as letters or an empty box, shows the 1–4 message
                // and restores the text saved on Enter.
                string message = ("Only number (1 -> 4)");
                string title = ("Only number (1 -> 4)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same whole-number 1–4 check as the Return path when focus leaves the box. After
        /// Return it writes the value a second time.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The checks match the KeyDown handler, so a value accepted on Return is accepted
                // again here.
                if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4.0) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1.0)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)));
                    SetValue(value, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    System.Threading.Monitor.Exit(this);

                }

                else
                {
                    string message = ("Only number (1 -> 4)");
                    string title = ("Only number (1 -> 4)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // Restoring lastvalue here also covers the case where Return already rejected
                    // the text and the user then leaves the box.
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (1 -> 4)");
                string title = ("Only number (1 -> 4)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Switches the unit suffix shown next to the temperature boxes. Only label texts change:
        /// numbers already in the boxes are not converted, and nothing is written to the device.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The comparison uses the combo's display text exactly. Any text other than "°F" or
            // "°C" leaves all labels as they were.
            if (Cb_Temperature_OperationMode.Text == "°F")
            {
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

            // Both branches update the same list of labels, so the two units never appear side by
            // side.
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
        /// Saves the set-point humidity text as the value to restore on bad input.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_SetRH.Text;
        }

        /// <summary>
        /// Commits the relative-humidity set point on Return and writes it in hundredths of a
        /// percent to setrh.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same XOR window, with bounds -0.01 < x <= 100. For example, -0.02 is
                    // rejected, 0 passes, 100 passes and 100.01 is rejected.
                    if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scaling by 100 maps 55.25 to 5525 and 100 to 10000, the largest value
                        // this check lets through.
                        long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_SetRH.Text)) * 100);
                        SetValue(value, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        System.Threading.Monitor.Exit(this);

                    }

                    else
                    {
                        string message = ("Only number (0 -> 100)");
                        string title = ("Only number (0 -> 100)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // A failed parse or a failure in SetValue shows the 0–100 message and restores the
                // saved text. This lock has no finally block, so only the message and the text
                // reset happen here.
                string message = ("Only number (0 -> 100)");
                string title = ("Only number (0 -> 100)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }
        /// <summary>
        /// The focus-loss counterpart of the set-point Return handler, with the identical window,
        /// scaling and target setrh.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The bounds are the same as on Return, so both commit paths accept the same
                // texts.
                if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_SetRH.Text)) * 100);
                    SetValue(value, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;
                    System.Threading.Monitor.Exit(this);

                }

                else
                {
                    string message = ("Only number (0 -> 100)");
                    string title = ("Only number (0 -> 100)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 100)");
                string title = ("Only number (0 -> 100)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum-humidity text before editing.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        /// <summary>
        /// Commits the minimum humidity on Return as hundredths of a percent to minrh.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The value is checked only against the fixed -0.01 < x <= 100 window. The
                    // text of Tb_Humidity_MaxRH is not consulted, so a minimum above the maximum
                    // passes.
                    if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 30.5 becomes 3050 before it is passed on.
                        long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MinRH.Text)) * 100);
                        SetValue(value, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        System.Threading.Monitor.Exit(this);

                    }

                    else
                    {
                        string message = ("Only number (0 -> 100)");
                        string title = ("Only number (0 -> 100)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 100)");
                string title = ("Only number (0 -> 100)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }
        /// <summary>
        /// The focus-loss commit for the minimum humidity. It uses the same window and the same
        /// target, minrh.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MinRH.Text)) * 100);
                    // Leaving the box after Return passes the same number to SetValue again.
                    SetValue(value, minrh);
                    lastvalue = Tb_Humidity_MinRH.Text;
                    System.Threading.Monitor.Exit(this);

                }

                else
                {
                    string message = ("Only number (0 -> 100)");
                    string title = ("Only number (0 -> 100)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 100)");
                string title = ("Only number (0 -> 100)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum-humidity text before editing.
        /// </summary>
        private void Tb_Humidity_MaxRH_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        /// <summary>
        /// Commits the maximum humidity on Return as hundredths of a percent to maxrh.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The value is checked against the same fixed window as the minimum box, with
                    // no comparison to Tb_Humidity_MinRH.
                    if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MaxRH.Text)) * 100);
                        // The target is maxrh. For example, 80 arrives there as 8000.
                        SetValue(value, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;
                        System.Threading.Monitor.Exit(this);

                    }

                    else
                    {
                        string message = ("Only number (0 -> 100)");
                        string title = ("Only number (0 -> 100)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 100)");
                string title = ("Only number (0 -> 100)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }
        /// <summary>
        /// The focus-loss commit for the maximum humidity, with the same check, scaling and target.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MaxRH.Text)) * 100);
                    SetValue(value, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    System.Threading.Monitor.Exit(this);

                }

                else
                {
                    string message = ("Only number (0 -> 100)");
                    string title = ("Only number (0 -> 100)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 100)");
                string title = ("Only number (0 -> 100)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the humidity-correction text before editing.
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }

        /// <summary>
        /// Commits the humidity correction on Return as hundredths to corrh. Negative corrections
        /// are rejected because the window starts just above -0.01.
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The bounds are -0.01 < x <= 100, as for the other humidity boxes. For
                    // example, -5 fails both ways: on the XOR and with the message.
                    if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_CorrRH.Text)) * 100);
                        // For example, 2.5 is written as 250 to the corrh target.
                        SetValue(value, corrh);
                        lastvalue = Tb_Humidity_CorrRH.Text;
                        System.Threading.Monitor.Exit(this);

                    }

                    else
                    {
                        string message = ("Only number (0 -> 100)");
                        string title = ("Only number (0 -> 100)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 100)");
                string title = ("Only number (0 -> 100)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }
        /// <summary>
        /// The focus-loss commit for the correction, with the same window and target.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_CorrRH.Text)) * 100);
                    // This is the same call as on Return, so Return followed by Tab writes corrh
                    // twice.
                    SetValue(value, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;
                    System.Threading.Monitor.Exit(this);

                }

                else
                {
                    string message = ("Only number (0 -> 100)");
                    string title = ("Only number (0 -> 100)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 100)");
                string title = ("Only number (0 -> 100)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the display decimal-places text before editing.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }

        /// <summary>
        /// Commits the number of displayed decimals on Return. It writes one combined word to
        /// decplaces2, which also carries the value from Tb_Humidity_DecSetPlaces.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This is a plain inclusive test from 0 to 2, not the XOR form, so fractions
                    // such as 1.5 pass it.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds half to even. So 1.5 becomes 2 and 0.5 becomes 0,
                        // and the low byte always ends up as 0, 1 or 2.
                        short a = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        // The other box is parsed here without a range check. Non-numeric text
                        // there throws, and the catch then reverts this box, not that one.
                        short b = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        // The set places go in the high byte and the shown places in the low byte.
                        // For example, set 2 and show 1 give (2 << 8) + 1 = 513, which is 0x0201.
                        // A set value of 128 or more makes b << 8 exceed Int16, and
                        // Convert.ToInt16 throws into the catch.
                        long value = Convert.ToInt16(b << 8) + Convert.ToInt16(a);
                        // The packed word goes to SetValue with the decplaces2 target, inside a
                        // try/finally so the lock is released even if the call fails.
                        SetValue(value, decplaces2);
                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }

                    }

                    else
                    {
                        string message = ("Only number (0 -> 2)");
                        string title = ("Only number (0 -> 2)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure shows the 0–2 message, including a bad value in the companion box or
                // an overflow while packing.
                string message = ("Only number (0 -> 2)");
                string title = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss commit for the shown decimals. It rebuilds the whole packed word from
        /// both boxes, as the Return path does.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short a = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    short b = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    // The same packing applies: show 0 and set 1 give 256 + 0 = 256.
                    long value = Convert.ToInt16(b << 8) + Convert.ToInt16(a);
                    SetValue(value, decplaces2);
                    lastvalue = Tb_Humidity_DecShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }

                }

                else
                {
                    string message = ("Only number (0 -> 2)");
                    string title = ("Only number (0 -> 2)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 2)");
                string title = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set decimal-places text before editing.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }

        /// <summary>
        /// Commits the number of set decimals on Return. It writes the same packed decplaces2 word
        /// as the display box, so editing either box rewrites both bytes.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range test covers only this box's text, inclusive from 0 to 2.
                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // The display box is read back here and is not validated. Its current text
                        // decides the low byte.
                        short a = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        short b = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        // With show 2 and set 1, the word is (1 << 8) + 2 = 258.
                        long value = Convert.ToInt16(b << 8) + Convert.ToInt16(a);
                        SetValue(value, decplaces2);
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }

                    }

                    else
                    {
                        string message = ("Only number (0 -> 2)");
                        string title = ("Only number (0 -> 2)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 2)");
                string title = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss commit for the set decimals. It packs and writes exactly as on Return. It
        /// does not reassign lastvalue, which still holds the text saved on Enter.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    short a = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    short b = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    long value = Convert.ToInt16(b << 8) + Convert.ToInt16(a);
                    // The write goes to the same decplaces2 target as the other three
                    // decimal-places handlers.
                    SetValue(value, decplaces2);
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }

                }

                else
                {
                    string message = ("Only number (0 -> 2)");
                    string title = ("Only number (0 -> 2)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 2)");
                string title = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Step1 text before editing.
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// Commits Step1 on Return. It replaces only bits 8–15 of the status value, reading the
        /// current value first, clearing those bits and writing the result back.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The window is -0.01 < x <= 2.55. After scaling by 100, it gives at most 255
                    // and so fits the byte being replaced.
                    if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                            // The steps run in order: CreateAndRegisterVariables(step1), then
                            // mDriver.UpdateItem on mStatusItem, then the read of mStatus. The
                            // modify step therefore starts from whatever state those calls leave
                            // in mStatus.
                            CreateAndRegisterVariables(step1);
                            mDriver.UpdateItem(mStatusItem);
                            RuntimeValueAttributes attr;
                            // The raw value is read from the ReadWrite selection without
                            // transformation. attr is kept so the same attributes go back with the
                            // write.
                            long value = mStatus.GetInt64(ValueSelection.ReadWrite, out attr, ValueTransformation.NoTransformation);
                            // The mask ~0xFF00 clears only bits 8–15. For example, 0x1234 becomes
                            // 0x0034, and the other bits keep their device values.
                            value = value & ~0xFF00L;
                            double a = Convert.ToDouble(Tb_Humidity_Step1.Text);
                            // Scaling to hundredths relies on rounding. 2.55 * 100 is
                            // 254.99999999999997 in double arithmetic, and Convert.ToInt64 rounds
                            // it to 255 rather than truncating it to 254.
                            a = (a * 100);
                            // For example, 1.5 becomes 150, which is 0x96. Shifting it into bits
                            // 8–15 turns 0x0034 into 0x9634.
                            value |= (Convert.ToInt64(a) << 8);
                            // The modified value is stored in the Online selection before
                            // mDriver.WriteItem is called. The write therefore sends the combined
                            // word, not just the new byte.
                            mStatus.SetInt64Value(ValueSelection.Online, value, attr, ValueTransformation.NoTransformation);
                            mDriver.WriteItem(mStatusItem);
                            lastvalue = Tb_Humidity_Step1.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }

                    }

                    else
                    {
                        string message = ("Only number (0 -> 2,55)");
                        string title = ("Only number (0 -> 2,55)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures and any exception from the driver calls come here, and the lock
                // has already been released by the finally.
                string message = ("Only number (0 -> 2,55)");
                string title = ("Only number (0 -> 2,55)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }
        /// <summary>
        /// The focus-loss version of the Step1 read-modify-write. It runs the same sequence of
        /// registration, refresh, read, mask, shift and write.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);
                    CreateAndRegisterVariables(step1);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes attr;
                    long value = mStatus.GetInt64(ValueSelection.ReadWrite, out attr, ValueTransformation.NoTransformation);
                    // Only the Step1 byte is cleared, so bits 0–7 and those above 15 pass through
                    // unchanged.
                    value = value & ~0xFF00L;
                    double a = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    a = (a * 100);
                    // The scaled value is shifted 8 bits left into the cleared byte. For example,
                    // 0.25 becomes 25, which is 0x19, and is placed as 0x1900.
                    value |= (Convert.ToInt64(a) << 8);
                    mStatus.SetInt64Value(ValueSelection.Online, value, attr, ValueTransformation.NoTransformation);
                    mDriver.WriteItem(mStatusItem);
                    System.Threading.Monitor.Exit(this);

                }

                else
                {
                    string message = ("Only number (0 -> 2,55)");
                    string title = ("Only number (0 -> 2,55)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_Step1.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = ("Only number (0 -> 2,55)");
                string title = ("Only number (0 -> 2,55)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Clears the DI1 latch using bit 8 (mask 256) of latchenable. It calls SetMaskValue twice
        /// with the same mask, first with 0 and then with 256, so the bit is driven low and then
        /// high again rather than written once.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(256, 0, latchenable);
            SetMaskValue(256, 256, latchenable);
        }

        /// <summary>
        /// Does the same two-step clear for DI2 on bit 9 (mask 512) of latchenable.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(512, 0, latchenable);
            SetMaskValue(512, 512, latchenable);
        }

        /// <summary>
        /// Does the same two-step clear for PUSH on bit 10 (mask 1024) of latchenable.
        /// </summary>
        private void Bt_Digital_PUSHClear_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(1024, 0, latchenable);
            SetMaskValue(1024, 1024, latchenable);
        }
        /// <summary>
        /// Maps the DI1 latch mode selection onto two registers. The enable bit is bit 8 of
        /// latchenable, and the latched level is bit 0 of latchstate.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changes are written only while allowwrite is true. Otherwise a change of selection
            // alters just the displayed text.
            if (allowwrite == true)
            {
                // "Disabled" only clears the enable bit and leaves bit 0 of latchstate as it was.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(256, 0, latchenable);
                }

                // "Log(1)" sets the enable bit and sets bit 0 of latchstate to 1, through separate
                // SetMaskValue calls.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(256, 256, latchenable);
                    SetMaskValue(1, 1, latchstate);
                }

                // "Log(0)" also sets the enable bit but writes 0 to bit 0 of latchstate. Any other
                // text matches none of the three branches and writes nothing.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(256, 256, latchenable);
                    SetMaskValue(1, 0, latchstate);
                }
            }

        }
        #endregion handlers
    }
}
