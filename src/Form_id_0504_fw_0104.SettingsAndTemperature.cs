/*
 * Validates numeric entries typed into the controller-settings and temperature text boxes and
 * hands each accepted value to SetMaskValue, together with a bit mask and a fixed numeric index
 * per field. Most fields follow one cycle: Enter copies the box's text into the shared lastvalue
 * field, then a Return key press or losing focus parses the text, checks its range, scales or
 * shifts it, and calls SetMaskValue under a lock on the form. Text that is out of range or fails
 * to parse shows a message box and puts lastvalue back into the box. Byte-sized fields are shifted
 * left by 8 to line up with mask 0xff00, or left unshifted under mask 0xff. Temperatures are
 * multiplied by 100 and sent with mask 0xffff. Because lastvalue is one field shared by every box,
 * a restore only brings back this box's text when this box's Enter, or its last accepted write,
 * set it most recently.
 */
using Caldelio;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0104 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks and writes the time schedule step when focus leaves the box. Whole numbers from 0
        /// to 255 are accepted. Anything else, including text that does not parse, shows a message
        /// and restores lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The single & evaluates both comparisons, so the text is parsed twice. Both ends
                // are inclusive, and the text is parsed with the current culture.
                if ((System.Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255)
                    & (System.Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    // The form instance is the lock object, so this write and the lastvalue update
                    // cannot interleave with other code that locks on the same form. The finally
                    // below releases the lock even when SetMaskValue throws.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Convert.ToInt64 rounds the double to the nearest whole number, with halves
                    // going to the even one, so 12.5 becomes 12 and 254.6 becomes 255. The shift
                    // then moves the value into the upper byte: 12 becomes 3072 (0x0C00), and the
                    // maximum 255 becomes 65280 (0xFF00), which still fits a ushort.
                    ushort num = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    // Index 38 is also written by the temperature step handlers, with mask 0xff
                    // and no shift. The two fields each fill one byte of the same 16-bit pattern.
                    SetMaskValue(0xff00, num, 38);
                    // lastvalue moves forward only after SetMaskValue returns. A later rejection
                    // therefore restores the last value that was actually sent.
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Reached for parsable numbers outside 0 to 255, such as 256 or -1. Parse
                    // failures go to the catch instead, but both paths end the same way.
                    string text = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text before editing so that a rejected entry can be rolled back by the KeyDown
        /// and Leave handlers of this box.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Commits the edit-return time when Return is pressed. Every other key does nothing here,
        /// so no validation happens while the user is still typing.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR is true only when exactly one side holds, which limits acceptance to
                    // values above 0 and up to 255. With 0, both sides are true and the entry is
                    // rejected. With -5, both are true and it is rejected. With 300, both are
                    // false and it is rejected. With 30, only the first is true and it is
                    // accepted.
                    if ((System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Same rounding and shift as the schedule step: 30 becomes 7680 (0x1E00),
                        // which lands in the upper byte for mask 0xff00.
                        ushort num = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Index 41 is written only by the two edit-return-time handlers.
                        SetMaskValue(0xff00, num, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check, shift and write as the Return branch of KeyDown. A value already
        /// confirmed with Return is sent again when focus moves away.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same XOR rule as KeyDown: greater than 0 and at most 255.
                if ((System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort num = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xff00, num, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Keeps the text from before editing for the rollback in the temperature step handlers.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Commits the temperature step on Return. The value is a decimal from 0 to 2.55, stored as
        /// hundredths in the lower byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Replacing comma with dot and parsing with the invariant culture accepts
                    // either decimal separator: "1,25" and "1.25" both give 1.25. The && skips the
                    // second parse when the first comparison already fails.
                    if ((System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55) && (System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // The value is scaled to hundredths: 1.25 becomes 125. For 0.29 and 2.55,
                        // the product in double arithmetic is a hair under 29 and 255.
                        // Convert.ToInt64 rounds to the nearest whole number, so it still yields
                        // 29 and 255 rather than truncating. The maximum of 255 fits the lower
                        // byte.
                        ushort num = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                        // Mask 0xff with no shift targets the lower byte of index 38. The schedule
                        // step handlers fill the upper byte of the same index.
                        SetMaskValue(0xff, num, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the temperature step commit, with the same separator handling,
        /// range and scaling as the Return branch.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Both separators are accepted here too, and the range is 0 to 2.55 inclusive at
                // both ends.
                if ((System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55) && (System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Scales to hundredths, so 2.55 becomes 255, as in KeyDown.
                    ushort num = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                    SetMaskValue(0xff, num, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the sensor-correction text before editing for the rollback below.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Commits the temperature sensor correction on Return. It is a signed value in hundredths,
        /// using the full 0xffff mask.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR accepts values above -200 up to and including 199.99. A value of
                    // -200 or below makes both sides true, and one above 199.99 makes both false,
                    // so either is rejected. Commas are turned into dots before the invariant
                    // parse.
                    if ((System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^ (System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // The result stays a signed long, so negative corrections keep their sign.
                        // "-12,5" becomes -12.5, then -1250.
                        long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                        // The whole 16-bit mask 0xffff at index 36 carries the full scaled value,
                        // with no shift.
                        SetMaskValue(0xffff, num, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the sensor correction, with the same range and scaling as the
        /// Return branch.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same XOR window as KeyDown: above -200, up to 199.99.
                if ((System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^ (System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                    SetMaskValue(0xffff, num, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the slave-count text before editing for the rollback below.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// Commits the number of slaves on Return. It is a whole number from 0 to 255, placed in
        /// the upper byte of index 28.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The range is checked on the text parsed as a double, so "12.5" passes this
                    // test even though it is not a whole number.
                    if ((System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) && (System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Unlike the other byte fields, the text is parsed straight to an integer.
                        // A fractional entry such as "12.5" that passed the range check throws a
                        // FormatException here. The finally releases the lock, and the catch
                        // restores lastvalue. A whole number shifts as before: 3 becomes 768
                        // (0x0300).
                        ushort num = (ushort)(System.Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // Mask 0xff00 at index 28 matches the value shifted left by 8.
                        SetMaskValue(0xff00, num, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        // Runs before the outer catch, so the lock is already released when a
                        // parse failure from the line above shows its message box.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Number of slave";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the slave count, with the same checks, integer parse and index as
        /// the Return branch.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) && (System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // As in KeyDown, fractional text fails this integer parse and ends in the
                    // catch with the old text restored.
                    ushort num = (ushort)(System.Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xff00, num, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Number of slave";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the temperature-correction text before editing for the rollback below.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Commits the relative temperature correction on Return. Its bounds come from the fields
        /// valuemaxreltempcorr and valueminreltempcorr rather than fixed numbers.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The upper bound is inclusive and, through the strict <, so is the lower
                    // bound. With min -5 and max 5: -5 gives true XOR false and is accepted; -6
                    // gives true XOR true and is rejected; 6 gives false XOR false and is
                    // rejected. The text and both bounds are parsed with the current culture.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr)) ^ (System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < System.Convert.ToDouble(valueminreltempcorr)))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Scaled to hundredths with no comma replacement, so the decimal separator
                        // must match the current culture: with a dot separator, "1.5" becomes 150.
                        long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        // Index 11 takes the full 16-bit value.
                        SetMaskValue(0xffff, num, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message shows the current bounds, so it follows any change to
                        // valueminreltempcorr and valuemaxreltempcorr.
                        string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Also reached when the text or either bound cannot be converted to a double. The
                // message is built from the same bounds.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the temperature correction, with the same bounds check and scaling
        /// as the Return branch.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same window as KeyDown: from valueminreltempcorr up to valuemaxreltempcorr, both
                // inclusive.
                if ((System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr)) ^ (System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < System.Convert.ToDouble(valueminreltempcorr)))
                {
                    System.Threading.Monitor.Enter(this);
                    long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetMaskValue(0xffff, num, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day heating temperature text before editing for the rollback below.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the day heating temperature on Return, as hundredths with mask 0xffff at index
        /// 14.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Both separators are accepted through the comma-to-dot replacement and the
                    // invariant parse. The XOR keeps values above -200 up to 199.99, the same
                    // window as the sensor correction.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scaled to hundredths: "21,5" becomes 21.5, then 2150. Negative values
                        // keep their sign in the long.
                        long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                        SetMaskValue(0xffff, num, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the day heating temperature, matching the Return branch.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same separator handling and XOR window as KeyDown.
                if ((System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                    SetMaskValue(0xffff, num, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating temperature text before editing for the rollback below.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the night heating temperature on Return, as hundredths at index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Unlike the day heating box, the text is parsed with the current culture and
                    // commas are not replaced, so only that culture's decimal separator is read as
                    // one. The window is still above -200 up to 199.99.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scaled to hundredths: 18 becomes 1800.
                        long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        SetMaskValue(0xffff, num, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the night heating temperature, matching the Return branch.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, num, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating temperature text before editing for the rollback below.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the depression heating temperature on Return, as hundredths at index 16, with
        /// current-culture parsing like the night value.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR window is above -200 up to 199.99. At -200, both sides are true and
                    // the entry is rejected.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Index 16 takes the full 16-bit scaled value, for example 1200 for an
                        // entry of 12.
                        SetMaskValue(0xffff, num, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the depression heating temperature, matching the Return branch.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long num = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, num, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling temperature text into the shared lastvalue. This makes it the text
        /// that any later rollback restores until another box's Enter or an accepted write
        /// overwrites it.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

    }

}
