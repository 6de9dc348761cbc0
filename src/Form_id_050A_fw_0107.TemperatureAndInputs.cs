/*
 * Validates and commits the form's temperature set-point and correction text boxes, and writes its
 * digital-input and manual-override controls, by turning each entry into an integer that goes to
 * SetMaskValue with a bit mask and an index. Most text boxes follow one cycle: the Enter handler
 * saves the current text, the KeyDown handler commits on Return, and the Leave handler commits
 * again when focus moves away. An out-of-range or unparseable entry shows a message box and puts
 * the saved text back. Most boxes share the single lastvalue field for this, while the two
 * relative-correction boxes keep valueminreltempcorr and valuemaxreltempcorr. Temperatures are
 * sent in hundredths, so a typed 21.5 becomes 2150. The combo box and check box handlers write
 * only while allowwrite is true, setting or clearing single bits or byte fields at indices 9, 10
 * and 25.
 */
#pragma warning disable 109

using System;
using System.Windows.Forms;
using ESG.Graphs;
using ESG.Graphs.Implementation;


namespace Caldelio
{
    public partial class Form_id_050A_fw_0107 : System.Windows.Forms.Form
    {
        #region GeneratedWorkCode

        /// <summary>
        /// Commits the depression heating temperature when the box loses focus. Values above -200
        /// and up to 199.99 are scaled to hundredths and passed with the full 16-bit mask 0xFFFF
        /// and index 16. For example, -12.34 is sent as -1234.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            // Any exception in the parse or commit leads to the catch block below, which shows the
            // same message as the else branch and restores the saved text.
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200)
                {
                    // The form's own monitor is held across the write and the update of the saved
                    // text. Any other code that locks the same form instance waits until both
                    // steps are done.
                    System.Threading.Monitor.Enter(this);
                    // Multiplying by 100 in double arithmetic can land just off a whole number:
                    // 199.99 * 100 is not exactly 19999. Convert.ToInt64 rounds to the nearest
                    // integer, with ties going to the even one, so the result is 19999, which fits
                    // the 0xFFFF mask.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 16);
                    // The accepted text becomes the new restore point, so a later rejected entry
                    // falls back to this value instead of the one saved when focus arrived.
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    // Out-of-range numbers come here. The message and the title use the same text.
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    // Restores whatever lastvalue holds at this moment. Because the field is
                    // shared, that is the text saved by the most recent Enter or successful commit
                    // of any box that uses it.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                // Reached when the text does not parse, for example an empty box or letters. The
                // handling is the same as for an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;


            }
        }

        /// <summary>
        /// Saves the text on focus so that a rejected entry on Return or Leave can be reverted to
        /// it.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;

        }

        /// <summary>
        /// Commits the day cooling temperature when Return is pressed, using the same range and
        /// scaling as the other set-points but index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers validation. Other keys pass through untouched, so partial
                // text such as "-" is not checked until Return or Leave.
                if ((e.KeyCode == Keys.Return))
                {
                    // The accepted range is above -200 and up to and including 199.99. For
                    // example, 200 and -200 are both rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, a typed 24 becomes 2400 hundredths.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 17);
                        // Updating the saved text after a successful Return means that the
                        // following Leave re-validates the same text and sends the same value a
                        // second time.
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        // Puts back the saved text so that the box never keeps a value that was
                        // not sent.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                // Parse failures restore the same saved text as out-of-range values.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path, using index 17. A value committed with
        /// Return is sent again when focus leaves.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // Uses the same index as the KeyDown handler, so both paths write to one
                    // place.
                    SetMaskValue(0xFFFF, value, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the night cooling text on focus into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;

        }

        /// <summary>
        /// Commits the night cooling temperature on Return, in hundredths at index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The same open lower bound of -200 and inclusive upper bound of 199.99 as the
                    // other set-points.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // For example, 18.5 is sent as 1850 at index 18.
                        SetMaskValue(0xFFFF, value, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Leave counterpart for the night cooling temperature, writing to index 18 like the Return
        /// path.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // Repeats the Return path's write, so a value committed with Return is sent
                    // again here.
                    SetMaskValue(0xFFFF, value, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    // Reverts to the shared saved text when the value is out of range.
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the depression cooling text on focus for later restore.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;

        }

        /// <summary>
        /// Commits the depression cooling temperature on Return, in hundredths at index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // For example, 30 is sent as 3000.
                        SetMaskValue(0xFFFF, value, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                // Parse failures revert to the shared saved text.
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for depression cooling, writing to index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    // The same index as the Return path.
                    SetMaskValue(0xFFFF, value, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// The minimum correction box saves into its own field instead of the shared lastvalue.
        /// Entries in the other boxes therefore do not change what this box reverts to.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

        }

        /// <summary>
        /// Commits the minimum relative correction on Return. Only zero or negative values are
        /// allowed.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Accepts values above -200 up to and including 0, so any positive correction
                    // is rejected with the message below.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 && Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Multiplying by -100 turns the non-positive entry into a non-negative
                        // count of hundredths. For example, -1.5 is sent as 150, -199.99 as 19999,
                        // and 0 as 0.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // Index 32 receives the sign-flipped magnitude, not the value as typed.
                        SetMaskValue(0xFFFF, value, 32);
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string title = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        // Restores from valueminreltempcorr, not from the shared lastvalue.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string title = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

            }
        }

        /// <summary>
        /// Leave counterpart for the minimum correction, with the same range, the same sign flip
        /// and index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 && Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, -0.25 becomes 25 after the sign flip, the same as on the Return
                    // path.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(0xFFFF, value, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string title = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    // Reverts to this box's own saved text.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string title = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

            }
        }

        /// <summary>
        /// The maximum correction box also keeps its own saved value, valuemaxreltempcorr.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

        }

        /// <summary>
        /// Commits the maximum relative correction on Return as a non-negative number of hundredths
        /// at index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The maximum correction must be at least 0 and at most 199.99.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // No sign flip is applied here, unlike the minimum correction. For
                        // example, 1.25 is sent as 125.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, value, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string title = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        // Reverts to valuemaxreltempcorr, which is updated only on a successful
                        // commit or on Enter.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string title = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

            }
        }

        /// <summary>
        /// Leave counterpart for the maximum correction, sending to index 33 again.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same lower bound of 0 as the Return path.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 0 is accepted and sent as 0, because the lower bound is
                    // inclusive.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, value, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string title = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string title = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

            }
        }

        /// <summary>
        /// Saves the minimum user setting text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;

        }

        /// <summary>
        /// Commits the minimum user setting temperature on Return, in hundredths at index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // For example, 16 is sent as 1600 at index 34.
                        SetMaskValue(0xFFFF, value, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the minimum user setting, at index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    // A value already committed with Return is sent again here.
                    SetMaskValue(0xFFFF, value, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the maximum user setting text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {

            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

        }

        /// <summary>
        /// Commits the maximum user setting temperature on Return, in hundredths at index 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        // For example, 28.75 is sent as 2875.
                        SetMaskValue(0xFFFF, value, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // The restore happens after the message box closes, so the rejected text
                        // stays visible while the message is shown.
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the maximum user setting, at index 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    // Uses the same index as the Return path.
                    SetMaskValue(0xFFFF, value, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);


                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Maps the DI1 regulation choice onto bit 8 (0x100) of index 25: enable sets the bit and
        /// disable clears it. Selection changes made while allowwrite is false are not written.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The item text must match exactly. Any other text, including an empty selection,
                // writes nothing.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    // Mask and value are both 0x100, so only that bit is set. The mask limits the
                    // write to the one bit.
                    SetMaskValue(0x100, 0x100, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    // The same mask with value 0 clears bit 8.
                    SetMaskValue(0x100, 0, 25);
                }
            }
        }

        /// <summary>
        /// Same pattern as DI1 but on bit 9 (0x200) of the same index 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x200, 0x200, 25);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x200, 0, 25);
                }
            }
        }

        /// <summary>
        /// For normal state the polarity is the opposite of the regulation boxes: "Normally close"
        /// clears bit 10 (0x400) and "Normally open" sets it.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    // A value of 0 under mask 0x400 clears the bit for a normally closed input.
                    SetMaskValue(0x400, 0, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x400, 0x400, 25);
                }
            }
        }

        /// <summary>
        /// DI2 normal state uses bit 11 (0x800) of index 25, with the same polarity as DI1.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x800, 0, 25);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x800, 0x800, 25);
                }
            }
        }

        /// <summary>
        /// The enable test reads Chb_Outputs_ManualOverVAV.Checked, and the value written comes
        /// from Cb_Outputs_ManualOverVAV_Value. Checking sets bit 0 of index 9 and places the
        /// override value in the high byte of index 9. Unchecking clears bit 0.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverVAV.Checked)
                {
                    // Sets bit 0 (0x1) of index 9 before the value is written.
                    SetMaskValue(0x1, 0x1, 9);
                    // Resets the value box to 100 each time the override is switched on. The text
                    // is then read back and parsed below.
                    Cb_Outputs_ManualOverVAV_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // The parsed 100 is shifted left by 8 to 25600 (0x6400), placing it in the
                    // high byte that mask 0xFF00 selects. The UInt16 cast keeps only the low 16
                    // bits of the shifted result.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 9);
                    // The override value text also overwrites the shared lastvalue. The next
                    // rejected temperature entry in a box that uses lastvalue without a fresh
                    // Enter would therefore revert to this text.
                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only the enable bit. The high byte at index 9 keeps the
                    // value written last.
                    SetMaskValue(0x1, 0x0, 9);
                }
            }
        }

        /// <summary>
        /// Checking sets bit 1 (0x2) of index 9 and writes the heat override value into the low
        /// byte of index 10.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    SetMaskValue(0x2, 0x2, 9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // No shift is applied here: 100 (0x64) goes to the low byte through mask 0xFF
                    // at index 10.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, value, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Only the heat enable bit is cleared. The byte at index 10 is left as it was.
                    SetMaskValue(0x2, 0x0, 9);
                }
            }
        }

        /// <summary>
        /// Checking sets bit 2 (0x4) of index 9 and writes the cool override value into the high
        /// byte of index 10.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverCool.Checked)
                {
                    SetMaskValue(0x4, 0x4, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // Shifting by 8 puts 100 at 0x6400 under mask 0xFF00. The heat and cool values
                    // therefore share index 10 with non-overlapping masks, the low byte for heat
                    // and the high byte for cool.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Clears only bit 2 and leaves the cool value byte unchanged.
                    SetMaskValue(0x4, 0x0, 9);
                }
            }

        }

        /// <summary>
        /// Saves the heat override value text into the shared lastvalue on focus, the same field
        /// the temperature boxes use.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {

            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;

        }

        #endregion
    }
}
