/*
 * Checks what the operator types into the temperature, heating-curve, humidity, decimal-place and
 * Step1 text boxes, and sends accepted values out through SetValue, or through a masked
 * read-modify-write on mStatus for Step1. The digital buttons and the latch combo box send bit
 * masks through SetMaskValue instead. Each text box runs one cycle: its Enter handler saves the
 * current text in the shared lastvalue field, and its KeyDown handler (Return only) and its Leave
 * handler parse, range-check, scale and write the value. A rejected or unparseable entry shows a
 * message box and puts lastvalue back into the box. Writes run while holding Monitor on the form
 * instance, and because lastvalue is a single field, each Enter overwrites whatever the box before
 * it had saved.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {
        /// <summary>
        /// Focus-leave handler for the DHW maximum temperature. It writes the entry in hundredths
        /// through SetValue and records it as the new lastvalue, or shows the range message and
        /// restores the saved text.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)
                {
                    // Locks the form instance so this write cannot interleave with other code that
                    // locks the same object; the try/finally always releases it, even if SetValue
                    // throws.
                    Monitor.Enter(this);
                    try
                    {
                        // Scales to hundredths and rounds to the nearest integer (ties go to
                        // even). Worked example: "55.5" gives 5550, and "-12.25" gives -1225.
                        var Value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        SetValue(Value, maxdhwtemp);
                        // Only a successful write updates lastvalue, so a later rejection restores
                        // this accepted text rather than the text from focus entry.
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    // The return skips the rejection message below, which is reached only when the
                    // range test fails.
                    return;
                }
                var strMessage = "Only number (-199,99 -> +199,99)";
                var strHeader = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                // Restoring lastvalue undoes the rejected edit in the box; nothing is written for
                // it.
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
            catch (Exception E)
            {
                // Reached when parsing throws, for example on empty text or letters
                // (FormatException), or when SetValue throws; the user sees the same range message
                // as for an out-of-range number.
                var strMessage = "Only number (-199,99 -> +199,99)";
                var strHeader = "Only number (-199,99 -> +199,99)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus entry so that a rejected edit in either the Return or the Leave
        /// handler can be rolled back to it.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

        /// <summary>
        /// Only the Return key triggers validation and a write; any other key leaves the handler
        /// without doing anything.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR pattern, which accepts the whole numbers 1 to 4. Zero, negative
                    // values and fractions fail the test.
                    if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                    {
                        // The lock here is not wrapped in try/finally, so Exit runs only if
                        // SetValue and the lines before it complete.
                        Monitor.Enter(this);
                        // No scaling is applied here, unlike the temperature fields.
                        var Value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                        // The whole number is sent unscaled: "3" becomes 3, not 300.
                        SetValue(Value, setheatingcurve);
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        Monitor.Exit(this);
                        // The return keeps the rejection message from showing after a successful
                        // write.
                        return;
                    }
                    var strMessage = "Only number (1 -> 4)";
                    var strHeader = "Only number (1 -> 4)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(strMessage, strHeader, buttons);
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (1 -> 4)";
                var strHeader = "Only number (1 -> 4)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs when focus leaves the box, so a value already confirmed with Return is validated
        /// and written again when the user moves on.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range rule as the Return handler: the whole numbers 1 to 4.
                if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                {
                    Monitor.Enter(this);
                    var Value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                    SetValue(Value, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    Monitor.Exit(this);
                    return;
                }
                var strMessage = "Only number (1 -> 4)";
                var strHeader = "Only number (1 -> 4)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
            catch (Exception E)
            {
                var strMessage = "Only number (1 -> 4)";
                var strHeader = "Only number (1 -> 4)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Changes only the unit text on the thirteen labels; no stored value or text box content
        /// is converted. A selection other than "°F" or "°C" leaves the labels unchanged.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both branches set the same thirteen labels, so any label added or removed here must
            // be changed in both branches.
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
        /// Saves the humidity set-point text for rollback by the KeyDown and Leave handlers.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_SetRH.Text;
        }

        /// <summary>
        /// Return-key commit of the relative-humidity set point, in hundredths through SetValue
        /// with setrh.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -0.01 < x <= 100: 100 gives true ^ false, -0.01 gives true ^
                    // true = false, and 100.5 gives false ^ false = false.
                    if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // Worked example: "45.5" becomes 4550. A tiny negative such as "-0.005"
                        // passes the range test, scales to -0.5 and rounds to 0, because ties go
                        // to even.
                        var Value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                        SetValue(Value, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        // Here the else branch, not a return, keeps the message away from a
                        // successful write.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var strMessage = "Only number (0 -> 100)";
                        var strHeader = "Only number (0 -> 100)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(strMessage, strHeader, buttons);
                        // Puts back the text saved at Enter, or the last accepted value if one was
                        // written since.
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                // Parsing errors such as an empty box land here and get the same 0 to 100 message.
                var strMessage = "Only number (0 -> 100)";
                var strHeader = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave copy of the set-point write, with the same range, scaling and rollback as
        /// the Return handler.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling as on Return, so writing twice sends the same
                    // integer.
                    var Value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                    SetValue(Value, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var strMessage = "Only number (0 -> 100)";
                    var strHeader = "Only number (0 -> 100)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(strMessage, strHeader, buttons);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 100)";
                var strHeader = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum-humidity text for rollback.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        /// <summary>
        /// Return-key commit of the minimum relative humidity, sent in hundredths with minrh.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same XOR range as the set point: above -0.01 and at most 100.
                    if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        var Value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        // The minimum is not compared with the maximum or set-point boxes, so any
                        // values in range are sent independently.
                        SetValue(Value, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var strMessage = "Only number (0 -> 100)";
                        var strHeader = "Only number (0 -> 100)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(strMessage, strHeader, buttons);
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 100)";
                var strHeader = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave write of the minimum, identical in checks and scaling to the Return path.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    var Value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                    // Example: "20" leaves as 2000.
                    SetValue(Value, minrh);
                    lastvalue = Tb_Humidity_MinRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var strMessage = "Only number (0 -> 100)";
                    var strHeader = "Only number (0 -> 100)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(strMessage, strHeader, buttons);
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 100)";
                var strHeader = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum-humidity text for rollback.
        /// </summary>
        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        /// <summary>
        /// Return-key commit of the maximum relative humidity, sent in hundredths with maxrh.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.01 < x <= 100, the same as the other humidity limits.
                    if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        var Value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                        // Example: "80.25" becomes 8025.
                        SetValue(Value, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var strMessage = "Only number (0 -> 100)";
                        var strHeader = "Only number (0 -> 100)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(strMessage, strHeader, buttons);
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 100)";
                var strHeader = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave write of the maximum, with the same validation and rollback.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    var Value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                    // The value scaled on leave matches the Return path, so a repeat write carries
                    // the same number.
                    SetValue(Value, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var strMessage = "Only number (0 -> 100)";
                    var strHeader = "Only number (0 -> 100)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(strMessage, strHeader, buttons);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 100)";
                var strHeader = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the correction text for rollback.
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }

        /// <summary>
        /// Return-key commit of the humidity correction, scaled to hundredths and sent with corrh.
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only values from just above -0.01 up to 100 pass, so no negative correction
                    // of -0.01 or below can be entered here.
                    if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        var Value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        // Example: "2.5" becomes 250.
                        SetValue(Value, corrh);
                        lastvalue = Tb_Humidity_CorrRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var strMessage = "Only number (0 -> 100)";
                        var strHeader = "Only number (0 -> 100)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(strMessage, strHeader, buttons);
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 100)";
                var strHeader = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave write of the correction, with the same range and scaling.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    var Value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                    // Same target and scaling as the Return path above.
                    SetValue(Value, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var strMessage = "Only number (0 -> 100)";
                    var strHeader = "Only number (0 -> 100)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(strMessage, strHeader, buttons);
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 100)";
                var strHeader = "Only number (0 -> 100)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the display decimal-places text for rollback.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }

        /// <summary>
        /// Return-key commit of the display decimal places. Both decimal-place boxes are packed
        /// into one 16-bit value and sent together with decplaces2.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2 is checked, so a negative entry never goes into its byte.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Fractions inside 0 to 2 pass the range test and are rounded to even:
                        // "1.5" gives 2 and "0.5" gives 0.
                        var showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        // The other box is read without a range check. If its text does not parse,
                        // or its value overflows the Int16 conversion below, the catch shows this
                        // box's 0 to 2 message and restores this box.
                        var setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        // The set-place count goes in the high byte and the show-place count in
                        // the low byte. Worked example: set 2 and show 1 give (2 << 8) + 1 = 513,
                        // that is 0x0201.
                        var Value = (Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces));
                        // The whole packed word is sent every time, so changing one count also
                        // re-sends the other box's current value.
                        SetValue(Value, decplaces2);
                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        var strMessage = "Only number (0 -> 2)";
                        var strHeader = "Only number (0 -> 2)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(strMessage, strHeader, buttons);
                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                // Handles parse failures in either decimal-place box, plus any exception from
                // SetValue.
                var strMessage = "Only number (0 -> 2)";
                var strHeader = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave runs after a Return commit as well, so the packed word is sent a second time with
        /// the same content.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-leave copy of the packed write, with the same 0 to 2 check.
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    var setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    // Same packing as the Return handler: set places in the high byte, show places
                    // in the low byte.
                    var Value = (Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces));
                    SetValue(Value, decplaces2);
                    lastvalue = Tb_Humidity_DecShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    var strMessage = "Only number (0 -> 2)";
                    var strHeader = "Only number (0 -> 2)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(strMessage, strHeader, buttons);
                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 2)";
                var strHeader = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set decimal-places text for rollback.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }

        /// <summary>
        /// Return-key commit of the set decimal places. It writes the same packed word as the
        /// display handlers, range-checking this box and reading the display box as it stands.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The display box is parsed unchecked here; a non-number there sends
                        // control to the catch, which restores this box.
                        var showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        var setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        // Example: show 0 and set 1 give (1 << 8) + 0 = 256.
                        var Value = (Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces));
                        SetValue(Value, decplaces2);
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        var strMessage = "Only number (0 -> 2)";
                        var strHeader = "Only number (0 -> 2)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(strMessage, strHeader, buttons);
                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 2)";
                var strHeader = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-leave write of the packed decimal places, driven by this box.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    var setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    var Value = (Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces));
                    // Unlike the Return handler, this path does not store the accepted text in
                    // lastvalue, which keeps the text saved at Enter.
                    SetValue(Value, decplaces2);
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    var strMessage = "Only number (0 -> 2)";
                    var strHeader = "Only number (0 -> 2)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(strMessage, strHeader, buttons);
                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 2)";
                var strHeader = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the Step1 text for rollback.
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// Return-key commit of Step1. Instead of SetValue, it rewrites bits 8 to 15 of the mStatus
        /// value and leaves the other bits as they were read.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -0.01 < x <= 2.55; the upper bound matches the byte field,
                    // because 2.55 * 100 = 255.
                    if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        try
                        {
                            // The steps must run in this order: register variables for step1,
                            // update mStatusItem through the driver, read mStatus, modify it, then
                            // write it back with WriteItem.
                            CreateAndRegisterVariables(step1);
                            mDriver.UpdateItem(mStatusItem);
                            RuntimeValueAttributes runtimeValueAttributes;
                            // The current value is read unscaled, together with its runtime
                            // attributes, which are passed back unchanged on the write.
                            var Value = mStatus.GetInt64(ValueSelection.NotScaled, out runtimeValueAttributes);
                            // -65281 is the complement of 0xFF00, so the AND clears bits 8 to 15
                            // and keeps all other bits of the read value.
                            Value &= -65281L;
                            var num = Convert.ToDouble(Tb_Humidity_Step1.Text);
                            num *= 100;
                            // Worked example: "1.25" gives 125, and 125 << 8 = 32000 (0x7D00),
                            // which is ORed into the cleared byte.
                            Value |= Convert.ToInt64(num) << 8;
                            // The value is stored through the Scaled selection, while the read
                            // above used NotScaled.
                            mStatus.SetInt64Value(ValueSelection.Scaled, Value, runtimeValueAttributes);
                            // WriteItem sends the modified item; the lock is held through the
                            // whole sequence, and the finally releases it.
                            mDriver.WriteItem(mStatusItem);
                            lastvalue = Tb_Humidity_Step1.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        var strMessage = "Only number (0 -> 2,55)";
                        var strHeader = "Only number (0 -> 2,55)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(strMessage, strHeader, buttons);
                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (Exception E)
            {
                // Parse failures and any exception from the driver calls end here with the 0 to
                // 2,55 message and the saved text restored.
                var strMessage = "Only number (0 -> 2,55)";
                var strHeader = "Only number (0 -> 2,55)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-leave version of the Step1 masked write, with the same bit handling.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    // Same order as on Return: register, update, read, mask, merge, write.
                    CreateAndRegisterVariables(step1);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes runtimeValueAttributes;
                    var Value = mStatus.GetInt64(ValueSelection.NotScaled, out runtimeValueAttributes);
                    // Clears bits 8 to 15 (mask ~0xFF00) before the new byte is merged in.
                    Value &= -65281L;
                    var num = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    num *= 100;
                    Value |= Convert.ToInt64(num) << 8;
                    mStatus.SetInt64Value(ValueSelection.Scaled, Value, runtimeValueAttributes);
                    mDriver.WriteItem(mStatusItem);
                    // No try/finally here, so Exit runs only if every driver call above completes.
                    // lastvalue is also left at the text saved on Enter.
                    Monitor.Exit(this);
                }
                else
                {
                    var strMessage = "Only number (0 -> 2,55)";
                    var strHeader = "Only number (0 -> 2,55)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(strMessage, strHeader, buttons);
                    Tb_Humidity_Step1.Text = lastvalue;
                }
            }
            catch (Exception E)
            {
                var strMessage = "Only number (0 -> 2,55)";
                var strHeader = "Only number (0 -> 2,55)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(strMessage, strHeader, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Sends bit 8 (mask 256) as 0 and then as 1 through SetMaskValue, with 6 as the third
        /// argument.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(256L, 0L, 6);
            // The order matters, because the second call sets the bit again; reversing the two
            // calls would leave it at 0.
            SetMaskValue(256L, 256L, 6);
        }

        /// <summary>
        /// Same 0-then-1 pair as above, on bit 9 (mask 512).
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(512L, 0L, 6);
            SetMaskValue(512L, 512L, 6);
        }

        /// <summary>
        /// Same 0-then-1 pair, on bit 10 (mask 1024).
        /// </summary>
        private void Bt_Digital_PUSHClear_Click(object sender, EventArgs e)
        {
            SetMaskValue(1024L, 0L, 6);
            SetMaskValue(1024L, 1024L, 6);
        }

        /// <summary>
        /// Maps the latch selection onto bit 8 of the word passed as 6, and for both Log choices
        /// also bit 0 of latchstate.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, selection changes send nothing, so the combo box can be
            // changed without writing.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    // "Disabled" clears only bit 8; latchstate is not touched.
                    SetMaskValue(256L, 0L, 6);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    // Bit 8 is set first, then bit 0 of latchstate is set for Log(1).
                    SetMaskValue(256L, 256L, 6);
                    SetMaskValue(1L, 1L, latchstate);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(256L, 256L, 6);
                    // Log(0) also sets bit 8 but clears bit 0 of latchstate, so the two Log
                    // choices differ only in that bit. Any other text sends nothing.
                    SetMaskValue(1L, 0L, latchstate);
                }
            }
        }
    }
}
