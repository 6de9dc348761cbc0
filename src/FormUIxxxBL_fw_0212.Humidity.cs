/*
 * Handles edits on a device settings form and turns them into register writes. Each text box's
 * Enter event saves its text in the shared lastvalue field. Its KeyDown (Enter key only) and Leave
 * events then parse the text, check the range, scale the value and write it with SetValue, or show
 * a message box and put lastvalue back. Humidity values go out in hundredths, and the two
 * decimal-place boxes are packed into one register. The step box changes only bits 8 to 15 of a
 * status register through mDriver, and the digital handlers set or clear single bits with
 * SetMaskValue. The temperature unit combo only relabels.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0212 : Form
    {
		#region Temperature Events

        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The check holds only for the whole numbers 1 to 4. A value below 1 makes
                    // both XOR sides true, and a value above 4 makes both false. For example, 3
                    // passes while 0, 2.5 and 5 are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                    {
                        // The lock on the form is taken around the write and the lastvalue update,
                        // so these two steps run together.
                        Monitor.Enter(this);
                        // The double is already a whole number here, so ToInt64 gives the same
                        // number back; for example "3" becomes 3.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)); 
                        SetValue(value, setheatingcurve);
                        // lastvalue changes only after SetValue returns, so it holds the last text
                        // that was written. If SetValue throws, control jumps to the catch, which
                        // restores the older lastvalue instead.
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (1 -> 4)";
                        string caption = "Only number (1 -> 4)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Putting lastvalue back undoes the rejected edit in the box.
                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    } 
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (1 -> 4)";
                string caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs each time focus leaves the box. A value that was already sent with Enter is
        /// therefore written again when the user moves on.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the Enter path: the value must be a whole number 1 to 4. Leaving
                // the box sends the value without needing Enter.
                if ((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 ^ Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1) && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                    SetValue(value, setheatingcurve);
                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    Monitor.Exit(this); 
                }
                else
                {
                    string message = "Only number (1 -> 4)";
                    string caption = "Only number (1 -> 4)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                } 
            }
            catch (Exception ex)
            {
                string message = "Only number (1 -> 4)";
                string caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Sets the same thirteen unit labels to the chosen scale. Only the labels change: no shown
        /// value is converted and nothing is written to the device. Text other than "°F" or "°C"
        /// leaves every label as it is.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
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

		#endregion

		#region
        /// <summary>
        /// Saves the box's text as the restore value. Every handler here shares the single
        /// lastvalue field, so it holds the text of whichever box last got focus or was last
        /// written.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_SetRH.Text; 
        }

        /// <summary>
        /// Acts only on the Enter key. The check accepts -0.01 &lt; x &lt;= 100: at or below -0.01
        /// both XOR sides are true, and above 100 both are false. An accepted value goes to setrh
        /// in hundredths, so 45.5 is sent as 4550.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number rather than
                        // truncating. A product such as 45.67 * 100 that lands a hair off 4567 in
                        // binary still gives 4567.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text)*100);
                        SetValue(value, setrh);
                        lastvalue = Tb_Humidity_SetRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The same text serves as message and caption. The box then reverts to the
                        // saved text.
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_SetRH.Text = lastvalue;
                    } 
                }
            }
            catch (Exception ex)
            {
                // Unparseable text and failures in SetValue both end here, treated the same as an
                // out-of-range number.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same window and hundredths scaling as the KeyDown path, run on every loss of focus. The
        /// register is written again even when Enter already sent this value.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text)*100);
                    SetValue(value, setrh);
                    lastvalue = Tb_Humidity_SetRH.Text;
                    Monitor.Exit(this); 
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_SetRH.Text = lastvalue;
                } 
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore value for the minimum box.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        /// <summary>
        /// Same check and scaling as the set-point box, but the value is written to minrh. Each
        /// limit is checked only against the 0 to 100 window. No comparison with the MaxRH box is
        /// made here.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // For example, 100 passes and is sent as 10000, while 100.01 makes both sides
                    // false and shows the message.
                    if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text)*100);  
                        SetValue(value, minrh);
                        lastvalue = Tb_Humidity_MinRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_MinRH.Text = lastvalue;
                    } 
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for minrh. It is the KeyDown body without the key test.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text)*100);  
                    SetValue(value, minrh);
                    lastvalue = Tb_Humidity_MinRH.Text;
                    Monitor.Exit(this); 
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MinRH.Text = lastvalue;
                } 
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MinRH.Text = lastvalue;
            }          
        }

        /// <summary>
        /// Saves the restore value for the maximum box.
        /// </summary>
        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        /// <summary>
        /// Enter-key path for maxrh, with the same -0.01 &lt; x &lt;= 100 window and x * 100
        /// scaling. For example, 80 goes out as 8000.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text)*100);
                        SetValue(value, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    } 
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for maxrh. It writes on every loss of focus, as the other humidity boxes do.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text)*100);
                    SetValue(value, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    Monitor.Exit(this); 
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                } 
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore value for the correction box.
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }
        
        /// <summary>
        /// The correction uses the same window as the other humidity boxes, so inputs at or below
        /// -0.01 are rejected. For example, 2.5 is sent to corrh as 250.
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text)*100); 
                        SetValue(value, corrh);
                        lastvalue = Tb_Humidity_CorrRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    } 
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for corrh, with the same check and scaling.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 ^ Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text)*100); 
                    SetValue(value, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;
                    Monitor.Exit(this); 
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_CorrRH.Text = lastvalue;
                } 
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore value for the show-places box.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }

        /// <summary>
        /// Both decimal-place counts go out together in one register, so this handler also parses
        /// Tb_Humidity_DecSetPlaces. If that other box holds text that does not parse, the
        /// exception reaches the catch. This box is then restored to lastvalue even though its own
        /// text was valid.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Both bounds, 0 and 2, are tested here. Unparseable text goes to the
                    // catch.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
                    {
                        // The try/finally releases the lock even when parsing or SetValue throws.
                        // The exception still reaches the outer catch afterwards.
                        Monitor.Enter(this);
                        try
                        {
                        // Fractions inside 0 to 2 pass the check and are rounded by ToInt64, with
                        // ties going to the even number. So 1.5 gives 2, while 0.5 gives 0.
                        short digets1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        short digets2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        // Puts the set-places count in the high byte and the show-places count in
                        // the low byte. For example, set 2 and show 1 give (2 << 8) + 1 = 513.
                        long value = Convert.ToInt16(digets2 << 8) + Convert.ToInt16(digets1);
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
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    } 
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path with the same packing into decplaces2, reading both boxes.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same bounds of 0 and 2 as the Enter path.
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short digets1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    short digets2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    long value = Convert.ToInt16(digets2 << 8) + Convert.ToInt16(digets1);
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
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                } 
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore value for the set-places box.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }

        /// <summary>
        /// Editing the set-places box writes the same combined register as the show-places
        /// handlers. It reads the show-places box for the low byte, and a bad value there sends
        /// this box to the catch.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The low byte comes from the other box and the high byte from this one,
                        // so the packing order matches the show-places handlers.
                        short digets1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        short digets2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        long value = Convert.ToInt16(digets2 << 8) + Convert.ToInt16(digets1);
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
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    } 
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the set-places box. It writes decplaces2 with the same byte layout.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same bounds of 0 and 2 as the Enter path.
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short digets1 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    short digets2 = (short)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    long value = Convert.ToInt16(digets2 << 8) + Convert.ToInt16(digets1);
                    // No lastvalue update follows on this path. lastvalue keeps the text saved
                    // when the box got focus.
                    SetValue(value, decplaces2);
                    }
                    finally
                    {
                    Monitor.Exit(this); 
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                } 
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore value for the step box.
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// The Enter-key path for the step does not call SetValue. It reads the status register,
        /// clears bits 8 to 15, fills them with the step and writes the register back, so the low
        /// byte stays as it was read.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The window is -0.01 < x <= 2.55, so the step in hundredths fits one byte.
                    if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Runs before the driver calls. The read, mask and write that follow all
                        // go through mStatusItem and mStatus.
                        CreateAndRegisterVariables(step1);

                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes value;
                        
                        // Reads the current register value. The out parameter receives its
                        // attributes, which are passed back unchanged with the new raw value.
                        long write_value = mStatus.GetInt64(ValueSelection.Value, out value);
                        // 65280 is 0xFF00, so this clears bits 8 to 15 and keeps the rest; for
                        // example 0x1234 becomes 0x0034.
                        write_value &= ~(long)65280;
                        double val = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        val = val * 100;
                        // The step in hundredths fills the cleared byte. For example, 1.5 gives
                        // 150 = 0x96, so 0x0034 becomes 0x9634. The top of the window, 2.55, gives
                        // 255, which still fits in the byte.
                        write_value |= (Convert.ToInt64(val) << 8);

                        mStatus.SetInt64Value(ValueSelection.RawValue, write_value, value);
                        // The register is written back only after SetInt64Value has stored the
                        // combined value in mStatus.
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
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_Step1.Text = lastvalue;
                    } 
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path with the same read, mask and write. lastvalue is not updated here, so it
        /// keeps the text saved on focus.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 ^ Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    CreateAndRegisterVariables(step1);

                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes value;
                    long write_value = mStatus.GetInt64(ValueSelection.Value, out value);
                    // Clears the step byte before the new step is ORed in. Without this, old and
                    // new bits would mix.
                    write_value &= ~(long)65280;
                    double val = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    val = val * 100;
                    write_value |= (Convert.ToInt64(val) << 8);
                    mStatus.SetInt64Value(ValueSelection.RawValue, write_value, value);
                    mDriver.WriteItem(mStatusItem);


                    Monitor.Exit(this); 
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_Step1.Text = lastvalue;
                } 
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }

		#endregion
		
		#region Digital events

        /// <summary>
        /// Pulses bit 8 (mask 256) of latchenable low, waits 100 ms, then sets it high again. The
        /// Sleep runs on the UI thread, so the form does not respond during that time.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(256, 0, latchenable);
            Thread.Sleep(100);
            SetMaskValue(256, 256, latchenable);
        }

        /// <summary>
        /// Same low-then-high pulse on bit 10 (mask 1024) of latchenable, with no wait between the
        /// two writes.
        /// </summary>
        private void Bt_Digital_LatchPUSHClear_Click(object sender, EventArgs e)
        {
            SetMaskValue(1024, 0, latchenable);
            SetMaskValue(1024, 1024, latchenable);
        }

        /// <summary>
        /// While allowwrite is false, a selection writes nothing and leaves the clear button as it
        /// is. Disabled clears bit 8 of register 6. Log(1) and Log(0) set that bit, then set or
        /// clear bit 0 of latchstate, and enable the clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    // Only bit 8 is cleared here; bit 0 of latchstate keeps its last level.
                    SetMaskValue(256, 0, 6);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(256, 256, 6);
                    SetMaskValue(1, 1, latchstate);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(256, 256, 6);
                    SetMaskValue(1, 0, latchstate);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// When allowwrite is false the whole selection is ignored, so no bits change and the push
        /// clear button keeps its state.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Push latch uses bit 10 in register 6 and bit 2 in register 23. Log(1) sets bit 2
                // and Log(0) clears it; both set bit 10.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    // Disabling leaves bit 2 of latchstate at its last level and turns off the
                    // push clear button.
                    SetMaskValue(1024, 0, 6);
                    Bt_Digital_PUSHClear.Enabled = false;
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 4, latchstate);
                    Bt_Digital_PUSHClear.Enabled = true;
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 0, latchstate);
                    Bt_Digital_PUSHClear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Each choice writes two bits: bit 8 of latchstate (mask 256) and bit 0 of relaystate.
        /// None clears both, Relay On sets both, and Relay Off sets bit 8 and clears bit 0. Any
        /// other text writes nothing.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The lock is released after the try/catch. It is therefore freed both after
                // normal writes and after a SetMaskValue call throws and the message is shown.
                Monitor.Enter(this);
                try
                {
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        SetMaskValue(256, 0, latchstate);
                        SetMaskValue(1, 0, relaystate);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        SetMaskValue(256, 256, latchstate);
                        SetMaskValue(1, 1, relaystate);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        SetMaskValue(256, 256, latchstate);
                        SetMaskValue(1, 0, relaystate);
                    }
                }
                catch (Exception)
                {
                    // Any exception from SetMaskValue shows this message. The combo keeps the new
                    // selection even though a write may have failed partway.
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

		#endregion
		
    }
}
