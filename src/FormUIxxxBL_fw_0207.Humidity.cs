/*
 * Validates the form's text-box entries for a heating curve, several relative-humidity settings,
 * two decimal-place settings and a step value, and turns each accepted entry into a scaled
 * integer. That integer is written either through SetValue or, for the step value, by a
 * read-modify-write through mDriver and mStatus. An Enter handler stores a box's current text in
 * the shared lastvalue field. Pressing Return (KeyDown) or leaving the box (Leave) then parses,
 * range-checks and writes the value, and any rejected or unparsable entry shows a message box and
 * restores lastvalue. The remaining handlers relabel temperature units, or combine digital latch
 * bits kept in the shared longvalue1 and longvalue2 fields before writing them.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0207 : Form
    {
        /// <summary>
        /// Pressing Return writes the heating curve. Input must be a whole number from 1 to 4.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers a write here. Other keys reach the box as normal typing and
                // the text is not checked until Return or Leave.
                if (e.KeyCode == Keys.Return)
                { 
                    // The text is parsed three times for three tests, so only whole numbers from 1
                    // to 4 pass. For example 3 passes, a value of 2.5 fails the % 1 test, and 0 or
                    // 5 fail the bounds.
                    if (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) >= 1 && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                    { 
                        // The form instance is the lock object, so this write is serialized with
                        // any other Monitor section on this form that locks the same instance.
                        Monitor.Enter(this);

                        // The curve is sent as a whole number.
                        Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)));
                        SetValue(writeint53, setheatingcurve);
                                                
                        // Storing the accepted text means a later rejected entry falls back to
                        // this written value, not to whatever was captured earlier.
                        lastvalue = Tb_Temperature_SetHeatingCurve.Text;

                        Monitor.Exit(this);
                    }
                    else {
                        string message = "Only number (1 -> 4)";
                        string caption = "Only number (1 -> 4)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // MessageBox.Show blocks until the dialog is dismissed, so the box is
                        // reset only after the user has acknowledged the message.
                        result = MessageBox.Show(message, caption, buttons);
                                               
                        // Restoring lastvalue keeps an invalid entry from staying visible in the
                        // box after it has been refused.
                        this.Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached on a parse failure or on an exception from the write. Both cases get the
                // same range message and the same restore, so the user cannot tell them apart.
                string message = "Only number (1 -> 4)";
                string caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write without any key test, so the value is sent whenever
        /// focus leaves the box. A Return followed by tabbing away sends the same value twice.
        /// </summary>
        private void Tb_Temperature_SetHeatingCurve_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same whole-number 1 to 4 rule as on Return. Leaving the box with an invalid
                // entry shows the message and puts back lastvalue.
                if (Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) <= 4 && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) >= 1 && Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text) % 1 == 0)
                {
                    Monitor.Enter(this);

                    Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetHeatingCurve.Text)));
                    SetValue(writeint53, setheatingcurve);

                    lastvalue = Tb_Temperature_SetHeatingCurve.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (1 -> 4)";
                    string caption = "Only number (1 -> 4)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Temperature_SetHeatingCurve.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (1 -> 4)";
                string caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetHeatingCurve.Text = lastvalue;
            }
        }

        /// <summary>
        /// Changes only the unit text of 13 labels. No temperature value is converted here.
        /// </summary>
        private void Cb_Temperature_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Two separate if tests rather than else-if. Text other than "°F" or "°C" matches
            // neither and leaves every label as it was.
            if (Cb_Temperature_OperationMode.Text == "°F")
            {
                this.label22.Text = "°F";
                this.label23.Text = "°F";
                this.label27.Text = "°F";

                this.label36.Text = "°F";
                this.label37.Text = "°F";

                this.label47.Text = "°F";
                this.label51.Text = "°F";

                this.label28.Text = "°F";
                this.label40.Text = "°F";
                this.label41.Text = "°F";

                this.label29.Text = "°F";
                this.label44.Text = "°F";
                this.label45.Text = "°F";
            }

            if (Cb_Temperature_OperationMode.Text == "°C")
            {
                this.label22.Text = "°C";
                this.label23.Text = "°C";
                this.label27.Text = "°C";

                this.label36.Text = "°C";
                this.label37.Text = "°C";

                this.label47.Text = "°C";
                this.label51.Text = "°C";

                this.label28.Text = "°C";
                this.label40.Text = "°C";
                this.label41.Text = "°C";

                this.label29.Text = "°C";
                this.label44.Text = "°C";
                this.label45.Text = "°C";
            }
        }

        /// <summary>
        /// lastvalue is a single field shared by every box in this form. Capturing it on Enter
        /// makes the fallback the text this box had when it gained focus.
        /// </summary>
        private void Tb_Humidity_SetRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_SetRH.Text;
        }

        /// <summary>
        /// Relative-humidity setpoint: accepts 0 to 100 and sends it multiplied by 100 to the setrh
        /// target.
        /// </summary>
        private void Tb_Humidity_SetRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower test is > -0.01 rather than >= 0, so 0 itself passes. Both bounds
                    // are checked on the parsed double before any scaling.
                    if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 && Convert.ToDouble(Tb_Humidity_SetRH.Text) > -0.01)
                    {
                        Monitor.Enter(this);

                        // Scaling by 100 carries two decimals in an integer: 45.5 becomes 4550 and
                        // 100 becomes 10000. Convert.ToInt64 rounds to the nearest integer, so
                        // 0.29 * 100 = 28.999999999999996 still gives 29 rather than 28.
                        Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100));
                        SetValue(writeint53, setrh);

                        lastvalue = Tb_Humidity_SetRH.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // Rejected but parsable values, such as 150, end here. Unparsable text
                        // goes to the catch instead; both restore lastvalue.
                        this.Tb_Humidity_SetRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_SetRH.Text = lastvalue;
            }
         }

        /// <summary>
        /// Same validation, scaling and setrh write as the Return path, run when focus leaves the
        /// box.
        /// </summary>
        private void Tb_Humidity_SetRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_SetRH.Text) <= 100 && Convert.ToDouble(Tb_Humidity_SetRH.Text) > -0.01)
                {
                    Monitor.Enter(this);

                    // Same x100 scaling as on Return, so 55.25 becomes 5525.
                    Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_SetRH.Text) * 100));
                    SetValue(writeint53, setrh);

                    lastvalue = Tb_Humidity_SetRH.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Humidity_SetRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_SetRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Minimum humidity box: same capture of the pre-edit text for the revert path.
        /// </summary>
        private void Tb_Humidity_MinRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MinRH.Text;
        }

        /// <summary>
        /// Minimum humidity follows the setpoint rules exactly (0 to 100, times 100); only the
        /// target minrh differs.
        /// </summary>
        private void Tb_Humidity_MinRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 && Convert.ToDouble(Tb_Humidity_MinRH.Text) > -0.01)
                    {
                        Monitor.Enter(this);

                        // 30 becomes 3000 before being written to minrh.
                        Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100));
                        SetValue(writeint53, minrh);

                        lastvalue = Tb_Humidity_MinRH.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        this.Tb_Humidity_MinRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for minimum humidity; it writes to minrh on loss of focus under the same
        /// rules.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100 && Convert.ToDouble(Tb_Humidity_MinRH.Text) > -0.01)
                {
                    Monitor.Enter(this);

                    Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100));
                    SetValue(writeint53, minrh);

                    lastvalue = Tb_Humidity_MinRH.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Humidity_MinRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_MinRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maximum humidity box: stores the pre-edit text for restoring.
        /// </summary>
        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        /// <summary>
        /// Maximum humidity uses the same 0 to 100 range and times-100 scaling, written to maxrh.
        /// It is checked only against those bounds, not against the minimum box.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 && Convert.ToDouble(Tb_Humidity_MaxRH.Text) > -0.01)
                    {
                        Monitor.Enter(this);

                        // 80 becomes 8000 before being written to maxrh.
                        Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100));
                        SetValue(writeint53, maxrh);

                        lastvalue = Tb_Humidity_MaxRH.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        this.Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for maximum humidity; it writes to maxrh on loss of focus.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100 && Convert.ToDouble(Tb_Humidity_MaxRH.Text) > -0.01)
                {
                    Monitor.Enter(this);

                    Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100));
                    SetValue(writeint53, maxrh);

                    lastvalue = Tb_Humidity_MaxRH.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Correction box: stores the pre-edit text for restoring.
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }

        /// <summary>
        /// The humidity correction is limited to 0 to 100 like the other humidity values and is
        /// sent times 100 to corrh.
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 && Convert.ToDouble(Tb_Humidity_CorrRH.Text) > -0.01)
                    {
                        Monitor.Enter(this);

                        // 2.5 becomes 250 before being written to corrh.
                        Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100));
                        SetValue(writeint53, corrh);

                        lastvalue = Tb_Humidity_CorrRH.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        this.Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the correction; it writes to corrh on loss of focus.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100 && Convert.ToDouble(Tb_Humidity_CorrRH.Text) > -0.01)
                {
                    Monitor.Enter(this);

                    Int64 writeint53 = Convert.ToInt64((Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100));
                    SetValue(writeint53, corrh);

                    lastvalue = Tb_Humidity_CorrRH.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Show places is accepted from 0 to 2.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }

        /// <summary>
        /// The show-places value is not written alone. It is packed with the set-places box into
        /// one value for the decplaces2 target.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only this box is range-checked; the set-places box is read as-is below.
                    // Fractional input passes the bounds and is rounded later: Convert.ToInt64
                    // rounds halves to even, so 1.5 becomes 2 and 0.5 becomes 0.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The finally releases the form lock even when reading the other box or
                        // calling SetValue throws. The exception still reaches the outer catch and
                        // its message.
                        try
                        {

                        short writeshort1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) ));
                        // Reads the set-places box as well. Non-numeric text there throws, and the
                        // error is reported with this box's message and reverts this box.
                        short writeshort2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));

                        // Set places go in the high byte and show places in the low byte. For
                        // example, set 2 and show 1 give (2 << 8) + 1 = 513, which is 0x0201.
                        Int64 writeint53 = (Convert.ToInt16(writeshort2 << 8)) + (Convert.ToInt16(writeshort1));
                        // Both settings share the single decplaces2 target, which is why each
                        // handler re-reads the other box before writing.
                        SetValue(writeint53, decplaces2);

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
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        this.Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path: packs and writes both decimal-place values whenever focus leaves the
        /// show-places box.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {

                    short writeshort1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text)));
                    short writeshort2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text)));

                    // The same packing as on Return: set 1 and show 2 give 256 + 2 = 258, which is
                    // 0x0102.
                    Int64 writeint53 = (Convert.ToInt16(writeshort2 << 8)) + (Convert.ToInt16(writeshort1));
                    SetValue(writeint53, decplaces2);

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
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }

        /// <summary>
        /// Mirror of the show-places handler. Here the set-places box is range-checked and the
        /// show-places box is read as-is.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 2 on the parsed double. Fractions such as 1.5 pass and are
                    // rounded by Convert.ToInt64 below.
                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {

                        short writeshort1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) ));
                        short writeshort2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) ));

                        // The set-places value from this box lands in the high byte: set 0 and
                        // show 2 give 0x0002.
                        Int64 writeint53 = (Convert.ToInt16(writeshort2 << 8)) + (Convert.ToInt16(writeshort1));

                        // Writes the combined word, so the show-places half is sent again with
                        // whatever its box currently holds.
                        SetValue(writeint53, decplaces2);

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
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        this.Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for set places. It packs both boxes and writes decplaces2 when focus leaves.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {

                    short writeshort1 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) ));
                    short writeshort2 = (short)Convert.ToInt64((Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) ));

                    Int64 writeint53 = (Convert.ToInt16(writeshort2 << 8)) + (Convert.ToInt16(writeshort1));

                    SetValue(writeint53, decplaces2);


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
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Step box: stores the pre-edit text for restoring.
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// Unlike the other boxes, the step value replaces only bits 8 to 15 of a value read back
        /// first. All other bits are written back as they were read.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 2.55 is the largest value whose times-100 result, 255, fits the 8 bits it is
                    // shifted into. The lower test is the same > -0.01 form used for humidity.
                    if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 && Convert.ToDouble(Tb_Humidity_Step1.Text) > -0.01)
                    {
                        Monitor.Enter(this);

                        // Runs first with the step1 target. Every later step in this handler goes
                        // through mStatusItem and mStatus.
                        CreateAndRegisterVariables(step1);
                        // Get database value
                        mDriver.UpdateItem(mStatusItem);

                        RuntimeValueAttributes att;
                        // Reading the current value first is what preserves the other bits. The
                        // attributes returned in att are passed back unchanged on the write.
                        Int64 writeint53 = mStatus.GetInt64(ValueSelection.Value, out att, ValueTransformation.UnitScaledValue);

                        // Clears bits 8 to 15 only. A current value of 0x1234 becomes 0x0034.
                        writeint53 &= ~0xFF00L;

                        double writedecimal = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        writedecimal = writedecimal * 100;
                        // For example, 1.25 becomes 125 (0x7D), is shifted to 0x7D00, and merged
                        // gives 0x0034 | 0x7D00 = 0x7D34. Convert.ToInt64 rounds, so 2.55 * 100 =
                        // 254.99999999999997 still yields 255, not 254.
                        writeint53 |= Convert.ToInt64(writedecimal) << 8;

                        // The merged value is stored as the user value before mDriver.WriteItem
                        // sends mStatusItem. The read uses ValueSelection.Value while the write
                        // uses ValueSelection.UserValue.
                        mStatus.SetInt64Value(ValueSelection.UserValue, writeint53, att, ValueTransformation.UnitScaledValue);

                        mDriver.WriteItem(mStatusItem);
                        lastvalue = Tb_Humidity_Step1.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        this.Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the step value. It performs the same read, byte replacement and write
        /// when focus leaves the box.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55 && Convert.ToDouble(Tb_Humidity_Step1.Text) > -0.01)
                {
                    Monitor.Enter(this);

                    CreateAndRegisterVariables(step1);
                    // Get database value
                    mDriver.UpdateItem(mStatusItem);

                    RuntimeValueAttributes att;
                    Int64 writeint53 = mStatus.GetInt64(ValueSelection.Value, out att, ValueTransformation.UnitScaledValue);

                    // Same mask as on Return: only the second byte is replaced, so bits 0 to 7 and
                    // bits above 15 keep their read values.
                    writeint53 &= ~0xFF00L;

                    double writedecimal = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    writedecimal = writedecimal * 100;
                    // 0.5 becomes 50 (0x32) and is placed as 0x3200 in the cleared byte.
                    writeint53 |= Convert.ToInt64(writedecimal) << 8;

                    mStatus.SetInt64Value(ValueSelection.UserValue, writeint53, att, ValueTransformation.UnitScaledValue);

                    mDriver.WriteItem(mStatusItem);

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    this.Tb_Humidity_Step1.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Both calls use mask 0x0100 on latchenable: first with value 0, then with value 0x0100.
        /// The arguments ask for that bit low and then high, in this order.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0100, 0x0000, latchenable);
            SetMaskValue(0x0100, 0x0100, latchenable);
        }

        /// <summary>
        /// Same two-step sequence as the DI1 button, but on mask 0x0400 of latchenable.
        /// </summary>
        private void Bt_Digital_LatchPUSHClear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0400, 0x0000, latchenable);
            SetMaskValue(0x0400, 0x0400, latchenable);
        }

        /// <summary>
        /// When allowwrite is false, selecting an item changes no bits and writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Disabled clears the 0x100 enable bit in longvalue1 and leaves the 0x1 state bit
                // in longvalue2 as it was.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    longvalue1 &= ~0x100L;
                    longvalue1 |= 0;
                }

                // Log(1) sets the 0x100 enable bit and sets state bit 0x1.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    longvalue1 &= ~0x100L;
                    longvalue1 |= 0x100;

                    longvalue2 &= ~1L;
                    longvalue2 |= 1;
                }

                // Log(0) sets the enable bit and clears state bit 0x1. For example, with
                // longvalue1 = 0x0400 and longvalue2 = 0x5, it leaves 0x0500 and 0x4.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    longvalue1 &= ~0x100L;
                    longvalue1 |= 0x100;

                    longvalue2 &= ~1L;
                    longvalue2 |= 0;
                }

                // Both words are written on every permitted change, including Disabled and text
                // matching no case. longvalue1 and longvalue2 are shared with the PUSH handler, so
                // its 0x400 and 0x4 bits are sent along unchanged.
                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);
            }
        }

        /// <summary>
        /// The PUSH latch uses enable bit 0x400 in longvalue1 and state bit 0x4 in longvalue2,
        /// otherwise following the DI1 handler.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true) 
            {
                // Disabled clears only enable bit 0x400; state bit 0x4 keeps its previous value.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    longvalue1 &= ~0x400L;
                    longvalue1 |= 0;
                }

                // Log(1) sets both the 0x400 enable bit and state bit 0x4.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    longvalue1 &= ~0x400L;
                    longvalue1 |= 0x400;

                    longvalue2 &= ~4L;
                    longvalue2 |= 4;
                }
                // Log(0) sets the enable bit and clears 0x4. For example, with longvalue1 = 0x0100
                // and longvalue2 = 0x5, it leaves 0x0500 and 0x1.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                {
                    longvalue1 &= ~0x400L;
                    longvalue1 |= 0x400;

                    longvalue2 &= ~4L;
                    longvalue2 |= 0;
                }
                
                // Both shared words are written together, carrying the DI1 bits 0x100 and 0x1
                // unchanged alongside the PUSH bits.
                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);
            }
        }
    }
}
