/*
 * Turns edits on a settings form into register writes. Each text box saves its text in the shared
 * lastvalue field when it gets focus. Its KeyDown handler (on Return) and its Leave handler then
 * parse and range-check the text, scale it, and write it through SetValue or a read-modify-write
 * on mStatus while holding a lock on the form. A value that is out of range or does not parse
 * shows a message box and puts back lastvalue. The unit combo only relabels fields. The latch
 * combos and buttons build bit masks in the shared longvalue1 and longvalue2 fields, or pulse
 * single bits through SetMaskValue.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.Graphs.Implementation;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

    public partial class FormUIxxxBL_fw_0209 : Form
    {
        #region Gamebox1

        /// <summary>
        /// Handles the heating curve box. Any key other than Return does nothing. On Return, an
        /// accepted value is sent once through SetValue to setheatingcurve, and its text becomes
        /// the new lastvalue. Rejected text is put back to lastvalue, so the box only ever keeps a
        /// value that was actually written.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The check passes only the whole numbers 1 to 4. For example, 3
                    // gives true ^ false, so it passes. 0 gives true ^ true, so it fails, and 5
                    // gives false ^ false, so it fails. Text that does not parse throws and ends
                    // up in the catch below.
                    if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                    {
                        // The lock on the form object keeps the write and the lastvalue update
                        // together with respect to any other code that locks the same form.
                        Monitor.Enter(this);
                        // The curve goes to the device as a whole number.
                        long v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                        SetValue(v, setheatingcurve);

                        // lastvalue changes only after SetValue returns. If SetValue throws, the
                        // catch below restores the text that was accepted before.
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (1 -> 4)";
                        nic = "Only number (1 -> 4)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // The message box is modal, so the text is put back only after the user
                        // closes the dialog.
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        // Puts back the last accepted text. For example, typing 7 and pressing
                        // Return shows the message and then restores whatever lastvalue held.
                        Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (1 -> 4)";
                nic = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write whenever focus leaves the box, without waiting for Return.
        /// Pressing Return and then tabbing away therefore sends the same value through SetValue
        /// twice.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
        {
            try
            {
                // This uses the same whole numbers 1 to 4 as the KeyDown handler.
                if (((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4) ^ (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) < 1)) && (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0))
                {
                    Monitor.Enter(this);
                    // Same conversion as on Return: for example, "3" becomes the whole number 3
                    // before SetValue.
                    long v = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text));
                    SetValue(v, setheatingcurve);

                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    String textinfo;
                    String nic;

                    textinfo = "Only number (1 -> 4)";
                    nic = "Only number (1 -> 4)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                    // Because this runs on focus loss, the box shows the last accepted value as
                    // soon as the user moves on after a bad entry.
                    Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (1 -> 4)";
                nic = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

       

        /// <summary>
        /// Changes only the unit text in the labels next to the temperature fields. No number shown
        /// or stored is converted between the two scales. A selection whose text matches neither
        /// unit string leaves every label as it was.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both branches set the same thirteen labels. A new temperature label has to be added
            // to both branches to stay in step with the selection.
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
        /// Saves the text on focus so the KeyDown and Leave handlers can restore it after a bad
        /// entry. lastvalue is one field shared by every box on the form, so it holds the text of
        /// whichever box was entered most recently.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_SetRH.Text;
        }

        /// <summary>
        /// Writes the RH setpoint on Return. Accepted text goes to setrh in hundredths of a percent
        /// and becomes the new lastvalue.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -0.01 < x <= 100. For example, 55 gives true ^ false and
                    // passes. -0.01 gives true ^ true and fails. 100.5 gives false ^ false and
                    // fails. Small negatives such as -0.004 pass.
                    if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths: 45.67 becomes 4567, and 100 becomes 10000.
                        // Convert.ToInt64 rounds to the nearest whole number with ties to even, so
                        // -0.004 becomes -0.4 and then 0.
                        long v = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text)*100);
                        SetValue(v, setrh);

                        lastvalue = Tb_Humidity_SetRH.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 100)";
                        nic = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        // Restores the text saved on Enter or on the last accepted write,
                        // whichever came later.
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 100)";
                nic = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons) ;




                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs on focus loss with the same window and scaling as the Return path. The value is
        /// written again even if the text did not change since the last write.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
        {
            try
            {
                
                    if ((Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // The same hundredths scaling as on Return, so both paths always send
                        // identical numbers for identical text.
                        long v = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100);
                        SetValue(v, setrh);

                        lastvalue = Tb_Humidity_SetRH.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 100)";
                        nic = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        // After a rejected entry the box shows lastvalue again. Because lastvalue
                        // is shared, this is correct only while no other box was entered in
                        // between.
                        Tb_Humidity_SetRH.Text = lastvalue;
                    }
                
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 100)";
                nic = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_SetRH.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the minimum RH text so its handlers can revert to it.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        /// <summary>
        /// Writes the minimum RH to minrh on Return, using the same -0.01 &lt; x &lt;= 100 window
        /// and hundredths scaling as the setpoint.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // For example, 30 becomes 3000 and 12.5 becomes 1250 before SetValue.
                        long v = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        SetValue(v, minrh);

                        lastvalue = Tb_Humidity_MinRH.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 100)";
                        nic = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        // Rejected input restores the text that was current when the box got focus
                        // or was last accepted.
                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 100)";
                nic = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the minimum RH KeyDown handler. It validates and writes
        /// whatever text the box holds.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
        {
            try
            {
              
                    // Same XOR window: 0 passes as true ^ false, and -1 fails as true ^ true.
                    if ((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        long v = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                        SetValue(v, minrh);

                        lastvalue = Tb_Humidity_MinRH.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 100)";
                        nic = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        Tb_Humidity_MinRH.Text = lastvalue;
                    }
                
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 100)";
                nic = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum RH text for later rollback.
        /// </summary>
        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }
        
        /// <summary>
        /// Writes the maximum RH to maxrh on Return. Range and scaling match the other RH fields:
        /// 80 is sent as 8000.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The value is checked only against the -0.01 to 100 window of its own.
                    if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        long v = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                        SetValue(v, maxrh);

                        lastvalue = Tb_Humidity_MaxRH.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 100)";
                        nic = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        // Puts back the last accepted maximum after the message is closed.
                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 100)";
                nic = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Revalidates and rewrites the maximum RH when the box loses focus.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
               
                    if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        long v = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                        // The write uses the same hundredths value that a Return press would have
                        // sent.
                        SetValue(v, maxrh);

                        lastvalue = Tb_Humidity_MaxRH.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 100)";
                        nic = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 100)";
                nic = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the RH correction text so a rejected edit can be undone.
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }
        
        /// <summary>
        /// Writes the RH correction to corrh on Return in hundredths. Because the same -0.01 &lt; x
        /// &lt;= 100 window applies, a negative correction such as -5 gives true ^ true and is
        /// rejected.
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // For example, a correction of 2.5 is sent as 250.
                        long v = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        SetValue(v, corrh);

                        lastvalue = Tb_Humidity_CorrRH.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 100)";
                        nic = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 100)";
                nic = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the correction write, with the same window and scaling.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
               
                    if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        long v = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        SetValue(v, corrh);

                        lastvalue = Tb_Humidity_CorrRH.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 100)";
                        nic = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        // Rejected text is replaced by lastvalue, which this box's Enter handler
                        // set.
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
               
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 100)";
                nic = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the decimal display text before editing.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }
        
        /// <summary>
        /// On Return, builds one 16-bit value from this box and the DecSetPlaces box and writes it
        /// to decplaces2. Editing either box rewrites both bytes.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The shared register is built only when this range check passes. A
                    // value that does not parse throws before it.
                    if ((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The try/finally releases the lock even when parsing the other box or
                        // packing the bytes throws. The exception then reaches the outer catch.
                        try
                        {
                        short decShowPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        // The other box is parsed here without a range check. If its text is not a
                        // number, the exception goes to the catch, which shows this box's message
                        // and reverts this box's text.
                        short decSetPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Places the set places in the high byte and the show place in the low
                        // byte. Set 2 and show 1 give 2 << 8 = 512, plus 1 = 513, which is 0x0201.
                        // The shift is done as int, and Convert.ToInt16 throws above 32767; a set
                        // value of 128 gives 32768 and ends in the catch.
                        Int16 temp_16 = Convert.ToInt16(decSetPlaces << 8);
                        temp_16 = (short)(temp_16 + Convert.ToInt16(decShowPlace));

                        long v = temp_16;
                        SetValue(v, decplaces2);

                        // Updated inside the try, so a failed pack or write leaves lastvalue at
                        // the earlier accepted text.
                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 2)";
                        nic = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 2)";
                nic = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the packed write. It uses the same byte layout, with this box as
        /// the low byte.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                
                    // Only this box's own text is range-checked against 0 to 2.
                    if ((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short decShowPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        short decSetPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        Int16 temp_16 = Convert.ToInt16(decSetPlaces << 8);
                        // For example, show 0 with set 1 gives 256 + 0 = 256, or 0x0100.
                        temp_16 = (Int16)(temp_16 + Convert.ToInt16(decShowPlace));

                        long v = temp_16;
                        SetValue(v, decplaces2);

                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 2)";
                        nic = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        // Restores the text that was accepted before, since the out-of-range value
                        // was never written.
                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 2)";
                nic = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the decimal set-places text before editing.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }

        /// <summary>
        /// On Return, writes the same packed decplaces2 value as the DecShowPlace handlers, reading
        /// this box for the high byte.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Range-checks this box only. The show-place text is packed as it currently
                    // reads.
                    if ((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short decShowPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        short decSetPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Set 1 and show 2 give 1 << 8 = 256, plus 2 = 258, which is 0x0102.
                        Int16 temp_16 = Convert.ToInt16(decSetPlaces << 8);
                        temp_16 = (Int16)(temp_16 + Convert.ToInt16(decShowPlace));

                        long v = temp_16;
                        SetValue(v, decplaces2);

                        // Stores this box's text as the rollback value after a successful write.
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 2)";
                        nic = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 2)";
                nic = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the set-places write, packing both boxes again into decplaces2.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                
                    // Inclusive 0 to 2 check. Negative text such as -1 fails the second comparison
                    // and shows the message.
                    if ((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short decShowPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        short decSetPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        Int16 temp_16 = Convert.ToInt16(decSetPlaces << 8);
                        temp_16 = (Int16)(temp_16 + Convert.ToInt16(decShowPlace));

                        long v = temp_16;
                        // Writes the packed value; the lock is released by the finally block
                        // below.
                        SetValue(v, decplaces2);

                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 2)";
                        nic = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 2)";
                nic = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text before editing.
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// On Return, merges the step into bits 8 to 15 of the status value and leaves every other
        /// bit as it was read.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The window is -0.01 < x <= 2.55, so the step in hundredths fits one byte.
                    if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                    {
                        // The lock covers the whole read, merge and write, so these steps are not
                        // interleaved with other code that locks the form.
                        Monitor.Enter(this);

                        // CreateAndRegisterVariables runs with step1 first, then
                        // mDriver.UpdateItem on mStatusItem. Only after both does mStatus get
                        // read, so the merge starts from the value left by that update.
                        CreateAndRegisterVariables(step1);
                        mDriver.UpdateItem(mStatusItem);

                        RuntimeValueAttributes va;
                        // va, taken from the read, is passed back to SetInt64Value so the write
                        // carries the same attributes.
                        long value = mStatus.GetInt64(ValueSelection.Default, out va, ValueTransformation.Default);

                        // Clears only bits 8 to 15. For example, 0x1234 becomes 0x0034.
                        value = value & ~0xFF00L;
                        double step=Convert.ToDouble(Tb_Humidity_Step1.Text);
                        step = step * 100;
                        // The step goes in as hundredths in the high byte. 1.5 gives 150, or 0x96,
                        // so 0x0034 becomes 0x9634. 2.55 times 100 may come out just under 255 in
                        // floating point, but rounding to the nearest gives 255, which still fits
                        // the byte.
                        value = value | (Convert.ToInt64(step) <<8);

                        mStatus.SetInt64Value(ValueSelection.Override, value, va, ValueTransformation.Default);
                        // WriteItem sends the merged value, so the low byte and any bits above 15
                        // go back out unchanged.
                        mDriver.WriteItem(mStatusItem);

                        lastvalue = Tb_Humidity_Step1.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 2,55)";
                        nic = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        // On a rejected step the box shows lastvalue again and nothing is written.
                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 2,55)";
                nic = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the step merge, with the same read, mask, shift and write
        /// sequence.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {
            try
            {
             
                    // Same window as on Return: 0 passes as true ^ false, and 3 fails as false ^
                    // false.
                    if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                    {
                        Monitor.Enter(this);

                        CreateAndRegisterVariables(step1);
                        mDriver.UpdateItem(mStatusItem);

                        RuntimeValueAttributes va;
                        long value = mStatus.GetInt64(ValueSelection.Default, out va, ValueTransformation.Default);

                        // The mask keeps the low byte, so for example 0x00AB with a step of 0.1
                        // becomes 0x0AAB.
                        value = value & ~0xFF00L;
                        double step = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        step = step * 100;
                        value = value | (Convert.ToInt64(step) << 8);

                        mStatus.SetInt64Value(ValueSelection.Override, value, va, ValueTransformation.Default);
                        mDriver.WriteItem(mStatusItem);

                        Monitor.Exit(this);
                    }

                    else
                    {
                        String textinfo;
                        String nic;

                        textinfo = "Only number (0 -> 2,55)";
                        nic = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                
            }
            catch (Exception)
            {
                String textinfo;
                String nic;

                textinfo = "Only number (0 -> 2,55)";
                nic = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textinfo, nic, buttons);




                Tb_Humidity_Step1.Text = lastvalue;
            }
        }



        /// <summary>
        /// Pulses the DI1 latch bit through SetMaskValue on latchenable with mask 256 (0x0100):
        /// first value 0, then 256. The order matters, because the bit ends set. This is the same
        /// bit the DI1 latch combo uses as its enable bit.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(256, 0, latchenable);
            SetMaskValue(256, 256, latchenable);
        }

        /// <summary>
        /// Same pulse for mask 1024 (0x0400), the bit the PUSH latch combo uses as its enable bit:
        /// cleared first, then set again.
        /// </summary>
        private void Bt_Digital_LatchPUSHClear_Click(object sender, EventArgs e)
        {
            SetMaskValue(1024, 0, latchenable);
            SetMaskValue(1024, 1024, latchenable);
        }



        /// <summary>
        /// Rebuilds the DI1 latch bits from the selected text and writes both latch registers.
        /// While allowwrite is false, changing the selection writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // "Disabled" clears only enable bit 0x0100. The DI1 state bit 0x01 in longvalue2
                // stays as it was, and both registers are still written below.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    longvalue1 = longvalue1 & ~0x0100L;
                    longvalue1 = longvalue1 | 0x00;
                }


                // For example, with longvalue1 at 0x0400, choosing Log(1) gives 0x0500, and
                // longvalue2 gets bit 0x01 set.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {                   
                    longvalue1 = longvalue1 & ~0x0100L;
                    longvalue1 = longvalue1 | 0x0100;
                    longvalue2 = longvalue2 & ~0x01L;
                    longvalue2 = longvalue2 | 0x01;
                }

                // Log(0) sets the same enable bit but clears state bit 0x01.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {                   
                    longvalue1 = longvalue1 & ~0x0100L;
                    longvalue1 = longvalue1 | 0x0100;
                    longvalue2 = longvalue2 & ~0x01L;
                    longvalue2 = longvalue2 | 0x00;
                }

                // longvalue1 and longvalue2 are fields shared with the PUSH handler and hold both
                // sets of bits. Each handler changes only its own bits and then writes the full
                // words. Text matching none of the three options still writes the current words.
                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);
            }
        }

        /// <summary>
        /// PUSH counterpart of the DI1 handler, using enable bit 0x0400 and state bit 0x04 in the
        /// same shared fields.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // "Disabled" clears enable bit 0x0400 only. State bit 0x04 in longvalue2 keeps its
                // last value.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    longvalue1 = longvalue1 & ~0x0400L;
                    longvalue1 = longvalue1 | 0x00;
                }
               
                // Log(1) sets and Log(0) clears state bit 0x04; both set the enable bit.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    longvalue1 = longvalue1 & ~0x0400L;
                    longvalue1 = longvalue1 | 0x0400;
                    longvalue2 = longvalue2 & ~0x04L;
                    longvalue2 = longvalue2 | 0x04;
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                {
                    longvalue1 = longvalue1 & ~0x0400L;
                    longvalue1 = longvalue1 | 0x0400;
                    longvalue2 = longvalue2 & ~0x04L;
                    longvalue2 = longvalue2 | 0x00;
                }
                // Both full words are written, so the DI1 bits set earlier by the other handler go
                // out again unchanged.
                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);
            }
            
        }


        #endregion
    }
}
