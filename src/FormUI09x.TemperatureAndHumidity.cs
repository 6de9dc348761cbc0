using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI09x : Form
    {   
        #region TEMPERATURE

        /// <summary>
        /// Handles Return in the maximum outside temperature box by checking the text and sending
        /// it through SetValue with the maxoutsidetemp field. Any other key falls through with
        /// nothing done.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Every failure in the block reaches the catch below, which restores lastvalue. That
            // includes a FormatException for empty or non-numeric text and an OverflowException
            // for a number too large for a double.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above -200.00 up to 199.99. For 25 the left side is
                    // true and the right false, so it passes. For -250 both sides are true and for
                    // 250 both are false, so both are rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200.00)
                    {
                        // The form's monitor is held across SetValue and the lastvalue update.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Scales to hundredths as a whole number: 21.5 becomes 2150 and -12.25
                        // becomes -1225. Convert.ToInt64 rounds to the nearest integer rather than
                        // truncating.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text)) * 100);
                        SetValue(value, maxoutsidetemp);
                        // lastvalue changes only after SetValue returns, so a later rejection
                        // restores the last text that was actually sent.
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;

                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // An out-of-window number such as 250 is reported, and the box is reset to
                        // lastvalue.
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached for text such as "abc" or an empty box. The box is reset the same way as
                // for an out-of-range number.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and send as the Return handler when focus leaves the box. A value
        /// confirmed with Return and then left is therefore sent a second time.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The window is the same as above: above -200.00 and up to 199.99.
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text)) * 100);
                    // The second argument is what separates this box's call from the others, which
                    // pass setdhwtemp, mindhwtemp, maxdhwtemp, setheatingcurve, setrh, minrh,
                    // maxrh or corrh.
                    SetValue(value, maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;

                    }
                    finally
                    {
                    // Releasing in finally frees the monitor even when SetValue throws, before the
                    // outer catch runs.
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text the DHW temperature box had on gaining focus, so a rejected edit can be
        /// undone to it.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }

        /// <summary>
        /// Return handler for the DHW temperature box. It uses the same window and scaling as the
        /// outside temperature box and sends with the setdhwtemp field.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200.00)
                    {
                        // The form's monitor is held from here until the Exit call after lastvalue
                        // is updated.
                        System.Threading.Monitor.Enter(this);

                        // For example, 60 becomes 6000 and 199.99 becomes 19999.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text)) * 100);
                        SetValue(value, setdhwtemp);
                        // Once lastvalue holds the accepted text, a later failed edit in this box
                        // restores this value.
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Numbers outside the window, such as 205, get the message and the old
                        // text back.
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures end here with the same message and the same restore.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the DHW temperature box. It repeats the Return handler's check,
        /// scaling and setdhwtemp send.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    // For example, 48.5 becomes 4850 before the call.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text)) * 100);
                    SetValue(value, setdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                    // Restoring lastvalue also means the focus change does not leave rejected text
                    // in the box.
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
            }
            catch(Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum DHW temperature text on focus as the restore point for rejected edits.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }

        /// <summary>
        /// Return handler for the minimum DHW temperature. It uses the same window above -200.00 up
        /// to 199.99, the same hundredths scaling, and the mindhwtemp field.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200.00)
                    {
                        System.Threading.Monitor.Enter(this);

                        // A negative entry is scaled the same way: -5.5 becomes -550.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)) * 100);
                        SetValue(value, mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                        // Puts back the text saved on Enter, or the last accepted value if one was
                        // sent since.
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the minimum DHW temperature, doing the same check and send as on
        /// Return.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text)) * 100);
                    // Sends the scaled integer with mindhwtemp.
                    SetValue(value, mindhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch(Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum DHW temperature text on focus.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }

        /// <summary>
        /// Return handler for the maximum DHW temperature, sent with the maxdhwtemp field after the
        /// usual window check and ×100 scaling.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200.00)
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 65 becomes 6500.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)) * 100);
                        SetValue(value, maxdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the maximum DHW temperature. Its logic matches the Return handler.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200.00)
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text)) * 100);
                    // Sends the scaled integer with maxdhwtemp.
                    SetValue(value, maxdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                    Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the heating curve text on focus so a rejected entry can be undone.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetHeatingCurve.Text;
        }

        /// <summary>
        /// Heating curve box: it accepts only whole numbers 1 to 4 and sends the number unscaled
        /// with the setheatingcurve field.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // The test below accepts 3 because 3 <= 4 is true, 3 < 1 is false and 3 % 1 is 0.
                // It rejects 0 because both comparisons are true, and rejects 2.5 because 2.5 % 1
                // is 0.5.
                if (e.KeyCode == Keys.Return)
                {
                    // The window here is the whole numbers 1 to 4 that the message gives.
                    if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4.00) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1.0)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                    {
                        System.Threading.Monitor.Enter(this);

                        // The heating curve is not scaled by 100, unlike the temperature fields.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)));
                        // SetValue gets only 1, 2, 3 or 4 here, since fractions and numbers
                        // outside that window are turned away above.
                        SetValue(value, setheatingcurve);
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Entries such as 0, 5 or 2.5 end here, and the box shows lastvalue again.
                        DialogResult result = MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)",
                        MessageBoxButtons.OK);
                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the heating curve, doing the same whole-number check and unscaled send
        /// as on Return.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This uses the same 1 to 4 window as the Return handler.
                if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4.00) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1.0)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                {
                    // Reached for text such as "4": 4 <= 4 is true, 4 < 1 is false, and 4 % 1 is
                    // 0.
                    System.Threading.Monitor.Enter(this);

                    // The value is sent as a whole number, with no scaling.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)));
                    SetValue(value, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)",
                    MessageBoxButtons.OK);
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (1 -> 4)", "Only number (1 -> 4)",
                    MessageBoxButtons.OK);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Switches the unit suffix labels to match the combo box text. Only the captions change;
        /// no value is converted. Text other than "°F" or "°C" leaves the labels as they are.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Thirteen labels are set here, the same set as in the °C branch below.
            if(Cb_Temperature_OperationMode.Text == "°F")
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

            // Because the text can equal at most one of the two strings, at most one branch runs.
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

        #endregion

        #region HUMIDITY

        /// <summary>
        /// Saves the relative humidity setpoint text on focus as its restore point.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_SetRH.Text;
        }

        /// <summary>
        /// Return handler for the humidity setpoint. Its window differs from the temperature boxes:
        /// above -0.01 up to 100, still scaled by 100, and sent with setrh.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 100 passes (true XOR false), and 0 passes since 0 <= -0.01 is false. -0.01
                    // fails because both sides are true, and 100.5 fails because both are false.
                    if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100.00 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= (-0.01))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 45.5 becomes 4550 and 100 becomes 10000.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_SetRH.Text)) * 100);
                        SetValue(value, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // A humidity outside the window, such as 120, gets this message and the
                        // saved text back.
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                        MessageBoxButtons.OK);
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the humidity setpoint. It repeats the Return handler's check and setrh
        /// send.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100.00 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= (-0.01))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_SetRH.Text)) * 100);
                    // Sends the hundredths value with setrh.
                    SetValue(value, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                    Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum humidity text on focus.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        /// <summary>
        /// Return handler for the minimum humidity, using the same window above -0.01 up to 100 and
        /// the minrh field.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100.00 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= (-0.01))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 30 becomes 3000 before the call.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MinRH.Text)) * 100);
                        SetValue(value, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                        MessageBoxButtons.OK);
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the minimum humidity, matching the Return handler's logic.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100.00 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= (-0.01))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MinRH.Text)) * 100);
                    // Sends the hundredths value with minrh.
                    SetValue(value, minrh);
                    lastvalue = Tb_Humidity_MinRH.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum humidity text on focus.
        /// </summary>
        private void Tb_Humidity_MaxRH_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        /// <summary>
        /// Return handler for the maximum humidity. It has the same window and scaling as the other
        /// humidity boxes and sends with maxrh.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100.00 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= (-0.01))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 70.25 becomes 7025.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MaxRH.Text)) * 100);
                        SetValue(value, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                        MessageBoxButtons.OK);
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the maximum humidity, matching the Return handler.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100.00 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= (-0.01))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MaxRH.Text)) * 100);
                    // Sends the hundredths value with maxrh.
                    SetValue(value, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the CorrRH text on focus.
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }

        /// <summary>
        /// Return handler for CorrRH, sent with corrh after the same window check used by the other
        /// humidity boxes.
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The window is the same as for the other humidity boxes, so a negative entry
                    // such as -2 is rejected here.
                    if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100.00 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= (-0.01))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 1.5 becomes 150.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_CorrRH.Text)) * 100);
                        SetValue(value, corrh);
                        lastvalue = Tb_Humidity_CorrRH.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                        MessageBoxButtons.OK);
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for CorrRH, with the same check and corrh send as on Return.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100.00 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= (-0.01))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_CorrRH.Text)) * 100);
                    SetValue(value, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                    // A rejected value puts the saved text back, so the box never shows an unsent
                    // rejected number.
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)",
                    MessageBoxButtons.OK);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the box's text on focus as the restore point in lastvalue.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }
        #endregion
    }
}
