/*
 * Edits temperature, heating-curve, humidity and digital-input settings on the form and writes
 * them to the device, mostly through SetValue and SetMaskValue, with one setting written by a
 * direct read-modify-write through mDriver. Each editable text box has an Enter handler that
 * copies its text into the shared lastvalue field, plus KeyDown (Enter key only) and Leave
 * handlers that parse, range-check, scale and write the value while holding a lock on the form.
 * Rejected or unparsable input shows a message box and puts lastvalue back into the box. That
 * restore shows the box's own earlier text only when its Enter handler ran last, because every box
 * shares the one lastvalue field. Button and combo-box handlers at the end set or pulse single
 * bits through SetMaskValue.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;



namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : Form
    {
#region Setting

        //SET Max DHW
        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one side holds, so the accepted range is above
                // -200 up to 199.99. For example, 50 passes (true ^ false), -250 fails (true ^
                // true) and 300 fails (false ^ false).
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200)
                {
                    // The conversion and write happen under a lock on the form object, the same
                    // lock every setting handler in this file takes before writing.
                    Monitor.Enter(this);
                    // The value is sent in hundredths as a whole number. For example, 55.5 becomes
                    // 5550 and -12.25 becomes -1225; Convert.ToInt64 rounds any remaining fraction
                    // to the nearest integer.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                    SetValue(value, maxdhwtemp);
                    // Only an accepted value becomes the new restore point for a later rejection.
                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // Putting back lastvalue undoes the rejected edit in the box; nothing is
                    // written to the device on this path.
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        //SET Heating Curve
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, EventArgs e)
        {
            // Saves the text shown when the box gains focus, so a rejected edit can be put back to
            // it.
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

        /// <summary>
        /// The KeyDown and Leave handlers for a box share one check and one write, so pressing
        /// Enter and then leaving the box writes the same value twice.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every key other than Enter is ignored here; the text is checked only on Enter or
                // when the box loses focus.
                if (e.KeyCode == Keys.Enter)
                {
                    // The check accepts the whole numbers 1 up to and including 4.
                    if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                    {
                        Monitor.Enter(this);
                        // This value is not scaled, unlike the temperature and humidity values.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                        // A value of 3, for example, is written as 3.
                        SetValue(value, setheatingcurve);
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)", MessageBoxButtons.OK);
                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)", MessageBoxButtons.OK);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write as the KeyDown handler when focus leaves the box, so
        /// edits committed without pressing Enter still reach the device.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR with x < 1 rejects values below 1, and % 1 == 0 rejects fractions such
                // as 2.5. Text that does not parse is handled by the catch.
                if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                    SetValue(value, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)", MessageBoxButtons.OK);
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)", MessageBoxButtons.OK);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Changes only the unit text of the listed labels; no displayed or stored value is
        /// converted between Fahrenheit and Celsius.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection other than exactly "°F" or "°C" leaves the labels unchanged.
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

        //SET Humidity
        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            // Saves the humidity setpoint text on focus for the restore used by the KeyDown and
            // Leave handlers.
            lastvalue = Tb_Humidity_SetRH.Text;
        }

        private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts values above -0.01 up to 100. For example, 0 passes, 100
                    // passes, 100.5 fails and -1 fails.
                    if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // The value is sent in hundredths. For example, 45.5 becomes 4550 and 100
                        // becomes 10000.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                        SetValue(value, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write when focus leaves the box.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                    SetValue(value, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            // Saves the minimum humidity text on focus for the restore.
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same accepted range as the setpoint: above -0.01 up to 100.
                    if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths like the setpoint; for example, 30 becomes 3000.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        SetValue(value, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write on focus loss.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                    SetValue(value, minrh);
                    lastvalue = Tb_Humidity_MinRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            // Saves the maximum humidity text on focus for the restore.
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same range check as the other humidity limits: above -0.01 up to 100.
                    if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths; for example, 80.25 becomes 8025.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                        SetValue(value, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write on focus loss.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                    SetValue(value, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            // Saves the humidity correction text on focus for the restore.
            lastvalue = Tb_Humidity_CorrRH.Text;
        }

        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The correction uses the same range as the other humidity values, so negative
                    // corrections below -0.01 are rejected.
                    if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths; for example, 2.5 becomes 250.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        SetValue(value, corrh);
                        lastvalue = Tb_Humidity_CorrRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write on focus loss.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                    SetValue(value, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            // Saves the show-places text on focus for the restore.
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }

        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The range 0 to 2 is checked here. Parse failures fall through to the
                    // catch.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        // The inner try/finally releases the lock even if the second box fails to
                        // parse. That exception then reaches the outer catch, which restores this
                        // box and not the other one.
                        try
                        {
                        // A fractional entry such as 1.5 passes the range check and is rounded by
                        // Convert.ToInt64, here to 2.
                        Int16 decShowPlace = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                        // The other box is read but not range-checked here, so its current text
                        // goes into the packed word as it stands.
                        Int16 decSetPlaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));
                        // Set places go in the high byte and show places in the low byte. For
                        // example, set 2 and show 1 give 0x0200 + 1 = 0x0201 (513). Editing either
                        // box therefore rewrites both fields at once.
                        Int64 value = (Convert.ToInt16(decSetPlaces << 8)) + (Convert.ToInt16(decShowPlace));
                        SetValue(value, decplaces2);
                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and the packed write on focus loss, with the lock released in
        /// the finally.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only this box's text is checked for 0 to 2 before both boxes are read and
                // packed.
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 decShowPlace = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                    Int16 decSetPlaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));
                    Int64 value = (Convert.ToInt16(decSetPlaces << 8)) + (Convert.ToInt16(decShowPlace));
                    SetValue(value, decplaces2);
                    lastvalue = Tb_Humidity_DecShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            // Saves the set-places text on focus for the restore.
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }

        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The range 0 to 2 is checked only on the set-places box; the show-places box
                    // is read as it stands in the next lines.
                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 decShowPlace = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                        Int16 decSetPlaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));
                        // Builds the same packed word as the show-places handlers, with set places
                        // in the high byte.
                        Int64 value = (Convert.ToInt16(decSetPlaces << 8)) + (Convert.ToInt16(decShowPlace));
                        SetValue(value, decplaces2);
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown packed write on focus loss.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                // Parse failures here, or in the other box inside the inner try, end in the catch
                // below.
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 decShowPlace = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                    Int16 decSetPlaces = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));
                    Int64 value = (Convert.ToInt16(decSetPlaces << 8)) + (Convert.ToInt16(decShowPlace));
                    SetValue(value, decplaces2);
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            // Saves the step text on focus for the restore.
            lastvalue = Tb_Humidity_Step1.Text;
        }

        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts values above -0.01 up to 2.55.
                    if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // Unlike the other settings, this one is merged into one byte of a wider
                        // word. The steps run in order: register step1, update the status item
                        // through the driver, read its raw value, replace bits 8 to 15, then write
                        // it back.
                        CreateAndRegisterVariables(step1);
                        // The item is updated through the driver before its value is read, so the
                        // merge below starts from the value that update gives.
                        this.mDriver.UpdateItem(this.mStatusItem);
                        RuntimeValueAttributes att;
                        // RawOriginal reads the stored word without any transformation, and att
                        // keeps its attributes so the write can pass them back unchanged.
                        Int64 value = mStatus.GetInt64(ValueSelection.Primary, out att, ValueTransformation.RawOriginal);
                        // Clears only bits 8 to 15 and keeps the rest. For example, 0x12345
                        // becomes 0x10045.
                        value &= ~0xff00L;
                        double num4 = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        num4 = num4 * (100);
                        // The step is scaled to hundredths and shifted into the cleared byte. For
                        // example, 1.5 becomes 150, and shifted it is 0x9600. The bound of 2.55
                        // keeps the scaled value within the byte.
                        value = value | Convert.ToInt64(num4) << 8;
                        // The merged word is stored with the attributes read earlier, again in raw
                        // form, before the driver writes the item.
                        mStatus.SetInt64Value(ValueSelection.Auto, value, att, ValueTransformation.RawOriginal);
                        // The write covers the whole item, so bits outside the step byte go out
                        // with the values read before the merge.
                        mDriver.WriteItem(mStatusItem);
                        lastvalue = Tb_Humidity_Step1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Performs the same read-modify-write as the KeyDown handler when focus leaves the box.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as the KeyDown check: above -0.01 up to 2.55.
                if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    CreateAndRegisterVariables(step1);
                    this.mDriver.UpdateItem(this.mStatusItem);
                    RuntimeValueAttributes att;
                    Int64 value = mStatus.GetInt64(ValueSelection.Primary, out att, ValueTransformation.RawOriginal);
                    // Clears bits 8 to 15 before the scaled step is ORed in, as in the KeyDown
                    // handler.
                    value &= ~0xff00L;
                    double num4 = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    num4 = num4 * (100);
                    // For example, 2.55 is scaled to 255 and shifted to 0xFF00, filling the whole
                    // cleared byte.
                    value = value | Convert.ToInt64(num4) << 8;
                    mStatus.SetInt64Value(ValueSelection.Auto, value, att, ValueTransformation.RawOriginal);
                    this.mDriver.WriteItem(this.mStatusItem);
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    Tb_Humidity_Step1.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }
#endregion

        #region Setting by clear

        /// <summary>
        /// Writes the 0x100 bit of target 6 first to 0 and then to 1, in that order, so the bit is
        /// driven low and then high with each click.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x100, 0, 6);
            SetMaskValue(0x100, 0x100, 6);
        }

        /// <summary>
        /// Uses the same low-then-high sequence on the 0x200 bit of target 6.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x200, 0, 6);
            SetMaskValue(0x200, 0x200, 6);
        }

        /// <summary>
        /// Uses the same low-then-high sequence on the 0x400 bit of target 6.
        /// </summary>
        private void Bt_Digital_PUSHClear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x400, 0, 6);
            SetMaskValue(0x400, 0x400, 6);
        }

        #endregion
        /// <summary>
        /// Maps the selected latch mode onto the 0x100 bit of target 6 and bit 1 of latchstate.
        /// Nothing is written while allowwrite is false.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // "Disabled" clears only the 0x100 bit and leaves latchstate as it is.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x100, 0, 6);
                }
                // "Log(1)" sets the 0x100 bit and then sets bit 1 of latchstate.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x100, 0x100, 6);
                    SetMaskValue(1, 1, latchstate);
                }
                // "Log(0)" also sets the 0x100 bit but clears bit 1 of latchstate. Any other text
                // writes nothing.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x100, 0x100, 6);
                    SetMaskValue(1, 0, latchstate);
                }
            }
        }
    }
}
