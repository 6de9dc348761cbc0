/*
 * Validates the numbers typed into the controller-settings and temperature text boxes and sends
 * the accepted ones to the module. Each box follows the same cycle. Its Enter handler stores the
 * current text in the shared lastvalue field. Its KeyDown handler, on the Enter key only, and its
 * Leave handler parse the text, check the range and scale or shift the number. They then call
 * SetMaskValue with a bit mask, the value and an index, while holding the form's monitor. Rejected
 * or unparsable text shows a modal message box and puts lastvalue back into the box.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    // A Form_id_050A_fw_0104 osztály ezen részén a felhasználói felületen történő parancsok (gomblenyomás, listakiválasztás, ...) hatására végrehajtandó kódok találhatók. 
    public partial class Form_id_050A_fw_0104 : Form
    {
        // "Időprogram lépésköz" szerkesztési részről történő kilépéskor automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
         private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Range check 0 to 255 inclusive, parsed with the current culture and without
                // comma replacement. The non-short-circuit & evaluates both sides, so the text is
                // parsed twice. Example: "300" fails the first side and goes to the else branch,
                // while "abc" throws and goes to the catch.
                if (((System.Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (System.Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)))
                {
                    // The form instance is the lock object, so the write and the lastvalue update
                    // cannot interleave with any other code that locks on this same form. The
                    // finally below releases it even when SetMaskValue throws, before control
                    // reaches the outer catch.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    
                    // The number is rounded by Convert.ToInt64, which rounds to nearest with ties
                    // to even, and is then moved into the high byte. Example: "12" gives 12 << 8 =
                    // 3072 (0x0C00); "254.5" rounds to 254 and "254.6" to 255. The 255 upper bound
                    // keeps the shifted value within 16 bits: 255 << 8 = 65280 (0xFF00).
                    ushort mask_value = (ushort)(((System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8));
                    // Mask 0xFF00 matches the shifted high byte. The TemperatureStep handlers pass
                    // the same index 38 with mask 0xFF and an unshifted value, so these two
                    // settings use complementary bytes under one index.
                    this.SetMaskValue(0xFF00, mask_value, 38);

                    // Az utolsó érvényes érték lementése.
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;

                    }
                    finally
                    {
                    // Runs on both the success path and an exception from the conversion or
                    // SetMaskValue, so the monitor is released before the catch shows its message.
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Out-of-range branch. It shows an OK-only modal box; MessageBox.Show blocks
                    // until the user closes it.
                    String message = "Only number (0 -> 255)";
                    String caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // lastvalue is a single field shared by every box in this form part, so the
                    // text restored here is whatever the most recent Enter handler or successful
                    // commit stored.
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Hibás adat esetén visszaállítja.
                String message = "Only number (0 -> 255)";
                // Same message and caption as the out-of-range branch, so the user cannot tell a
                // parse failure from a range failure.
                String caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse or conversion failure; the module is not written on this
                // path unless the failure came from inside SetMaskValue itself.
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Captures the text as the box gains focus, so a rejected edit reverts to what the box
        /// showed before editing began.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        // "Szerkesztésből visszatérési idő" szerkesztési részen a Enter lenyomása esetén automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers validation. Every other key returns without parsing,
                // so partly typed text is not checked until Enter is pressed or focus leaves the
                // box.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The XOR is true only when exactly one side holds, so the accepted range is
                    // above 0 up to 255. Example: "0" makes both sides true and is rejected; "255"
                    // gives true ^ false and is accepted; "300" gives false ^ false and "-5" gives
                    // true ^ true, and both are rejected.
                    if ((System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {
                        // The write and the lastvalue update are done under the form's monitor;
                        // the finally below releases it.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Same rounding and high-byte shift as the time schedule step. Example:
                        // "30" gives 30 << 8 = 7680 (0x1E00).
                        ushort mask_value = (ushort)(((System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8));
                        // Index 41, high byte only, through mask 0xFF00.
                        this.SetMaskValue(0xFF00, mask_value, 41);

                        // Az utolsó érvényes érték lementése.
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;

                        }
                        finally
                        {
                        // Released even when the conversion or SetMaskValue throws, before the
                        // outer catch runs.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Hibás adat esetén visszaállítja.
                        String message = "Only number (0 -> 255)";
                        // Out-of-range branch for this box, reached for zero, negative or
                        // too-large numbers under the XOR check above.
                        String caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Puts back the shared lastvalue, normally the text saved by this box's
                        // Enter handler or its last commit.
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (0 -> 255)";
                // Catch path for text that does not parse; same dialog as the range failure.
                String caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse failure.
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        // "Szerkesztésből visszatérési idő" szerkesztési részről történő kilépéskor automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            // Repeats the KeyDown logic on focus loss. Windows Forms raises Leave after the key
            // events, so pressing Enter and then tabbing away validates the same text twice and
            // calls SetMaskValue a second time.
            try
            {
                // Same XOR range as the KeyDown handler: above 0 up to 255, with 0 rejected
                // because both sides are true.
                if ((System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {
                    // Takes the form's monitor for the write and the lastvalue update; it is
                    // released after both.
                    System.Threading.Monitor.Enter(this);

                    // Example: "5" gives 5 << 8 = 1280 (0x0500), sent under mask 0xFF00.
                    ushort mask_value = (ushort)(((System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8));
                    // Same index 41 and mask as the KeyDown path, so both handlers write the same
                    // bits.
                    this.SetMaskValue(0xFF00, mask_value, 41);

                    // Az utolsó érvényes érték lementése.
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;

                    // Releases the monitor taken above once the write and the lastvalue update are
                    // done.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Hibás adat esetén visszaállítja.
                    String message = "Only number (0 -> 255)";
                    // Out-of-range branch for the Leave path.
                    String caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Revert on focus loss; the box shows the previous text again even though
                    // focus has already moved on.
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (0 -> 255)";
                String caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse failure on focus loss.
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        // "Hőmérséklet lépésköz" szerkesztési részre történő belépéskor automatikusan meghívott eljárás.
        // Lementi, az éppen szerkesztés alatt lévő értéket.
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            // Stores the text on focus; the KeyDown and Leave handlers below restore it when input
            // is rejected.
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        // "Hőmérséklet lépésköz" szerkesztési részen a Enter lenyomása esetén automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Validation only on the Enter key; other keys are ignored.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Commas are turned into dots and the text is parsed with the invariant
                    // culture, so "1,5" and "1.5" both give 1.5 whatever the user's locale. Both
                    // ends, 0 and 2.55, are inclusive because & combines two inclusive
                    // comparisons.
                    if (((System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55) & (System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)))
                    {
                        // Takes the form's monitor for the write and the lastvalue update; it is
                        // released after both.
                        System.Threading.Monitor.Enter(this);

                        // Scales to hundredths with no shift. Example: "1,5" gives 150. In double
                        // arithmetic 2.55 * 100 is 254.99999999999997, which Convert.ToInt64
                        // rounds to 255, so the largest accepted input still fits one byte.
                        // "0.125" gives 12.5, which rounds to 12 (ties to even).
                        ushort mask_value = (ushort)(Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100));
                        // Mask 0xFF puts the value in the low byte under index 38, the index whose
                        // high byte the time schedule step handler writes.
                        this.SetMaskValue(0xFF, mask_value, 38);

                        // Az utolsó érvényes érték lementése.
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;

                        // Releases the monitor once the low byte and lastvalue are updated.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Hibás adat esetén visszaállítja.
                        String message = "Only number (0 -> 2,55)";
                        // The caption repeats the message text for this box.
                        String caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the shared lastvalue.
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (0 -> 2,55)";
                // Catch path for text that still fails to parse after the comma replacement, such
                // as letters or empty text.
                String caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse failure.
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        // "Hőmérséklet lépésköz" szerkesztési részről történő kilépéskor automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same comma-to-dot replacement, invariant parse and inclusive 0 to 2.55 check as
                // the KeyDown handler, run again on focus loss.
                if (((System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55) & (System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)))
                {
                    // Takes the form's monitor for the write and the lastvalue update; it is
                    // released after both.
                    System.Threading.Monitor.Enter(this);

                    // Example: "0,05" gives 0.05 * 100 = 5.000000000000001, which rounds to 5.
                    ushort mask_value = (ushort)(Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100));
                    // Writes the low byte of index 38 again, so Enter followed by a focus change
                    // sends the same value twice.
                    this.SetMaskValue(0xFF, mask_value, 38);

                    // Az utolsó érvényes érték lementése.
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;

                    // Releases the monitor after the write.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Hibás adat esetén visszaállítja.
                    String message = "Only number (0 -> 2,55)";
                    String caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Revert on an out-of-range value.
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (0 -> 2,55)";
                String caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert on unparsable text.
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        // "Hőérzékelő korrekció" szerkesztési részre történő belépéskor automatikusan meghívott eljárás.
        // Lementi, az éppen szerkesztés alatt lévő értéket.
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            // Saves the sensor correction text so a rejected edit can revert to it.
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        // "Hőérzékelő korrekció" szerkesztési részen a Enter lenyomása esetén automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers the check and the write.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Accepts comma or dot. The XOR gives the range above -200 up to 199.99.
                    // Example: "-200" makes both sides true and is rejected; "-199,99" gives true
                    // ^ false and is accepted; "200" gives false ^ false and is rejected.
                    if (((System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^ (System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200)))
                    {
                        // Takes the form's monitor for the write and the lastvalue update; the
                        // finally below releases it.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Signed hundredths kept as a long, not cast to ushort, so negative values
                        // reach SetMaskValue as negative numbers. Example: "-12,34" gives
                        // -1233.9999999999998, which rounds to -1234. "-199.999" is inside the
                        // range and gives -20000.
                        long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                        // Full 16-bit mask under index 36, so the whole word holds this one
                        // setting.
                        this.SetMaskValue(0xFFFF, mask_value, 36);

                        // Az utolsó érvényes érték lementése.
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;

                        }
                        finally
                        {
                        // Released even when the conversion or SetMaskValue throws.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Hibás adat esetén visszaállítja.
                        String message = "Only number (-199,99 -> +199,99)";
                        // The caption repeats the message text.
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the shared lastvalue.
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (-199,99 -> +199,99)";
                // Catch path for text that does not parse after the comma replacement.
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse failure.
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        // "Hőérzékelő korrekció" szerkesztési részről történő kilépéskor automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss repeat of the check above: comma or dot accepted, range above -200 up
                // to 199.99.
                if (((System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^ (System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200)))
                {
                    // Takes the form's monitor for the write and the lastvalue update; it is
                    // released after both.
                    System.Threading.Monitor.Enter(this);

                    // Example: "0,5" gives 50; "-0,5" gives -50, passed as a negative long.
                    long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                    // Same index 36 and mask 0xFFFF as the KeyDown path.
                    this.SetMaskValue(0xFFFF, mask_value, 36);

                    // Az utolsó érvényes érték lementése.
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;

                    // Releases the monitor after the write.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Hibás adat esetén visszaállítja.
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Revert on an out-of-range value.
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert on unparsable text.
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        // "Slave-ek száma" szerkesztési részre történő belépéskor automatikusan meghívott eljárás.
        // Lementi, az éppen szerkesztés alatt lévő értéket.
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            // Saves the slave count text on focus.
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        // "Slave-ek száma" szerkesztési részen a Enter lenyomása esetén automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers validation.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The range 0 to 255 inclusive is checked on a double parse with the current
                    // culture, so fractional text such as "3.5" passes this test.
                    if (((System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)))
                    {
                        // Takes the form's monitor; the finally below releases it.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Convert.ToInt64 on the string accepts integer text only. "3.5" passes
                        // the range check but throws FormatException here; the finally releases
                        // the lock and the outer catch shows the message and reverts. Example: "4"
                        // gives 4 << 8 = 1024 (0x0400).
                        ushort mask_value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // High byte under index 28, through mask 0xFF00.
                        this.SetMaskValue(0xFF00, mask_value, 28);

                        // Az utolsó érvényes érték lementése.
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;

                        }
                        finally
                        {
                        // Released before the outer catch when the integer parse above throws.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Hibás adat esetén visszaállítja.
                        String message = "Only number (0 -> 255)";
                        // Out-of-range branch for the slave count.
                        String caption = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the shared lastvalue.
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (0 -> 255)";
                // Also reached for fractional text rejected by the integer parse.
                String caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse failure.
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        // "Slave-ek száma" szerkesztési részről történő kilépéskor automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss repeat of the double-based range check; the integer parse below still
                // rejects fractions.
                if (((System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (System.Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)))
                {
                    // Takes the form's monitor; the finally below releases it even when the
                    // integer parse throws.
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // Example: "255" gives 65280 (0xFF00); "12" gives 3072.
                    ushort mask_value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    // Same index 28 and high-byte mask as the KeyDown path.
                    this.SetMaskValue(0xFF00, mask_value, 28);

                    // Az utolsó érvényes érték lementése.
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;

                    }
                    finally
                    {
                    // Released before the outer catch runs on a failed parse.
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Hibás adat esetén visszaállítja.
                    String message = "Only number (0 -> 255)";
                    String caption = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Revert on an out-of-range value.
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (0 -> 255)";
                String caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert on unparsable or fractional text.
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        //----------------------------------
        // Hőmérséklet paraméterei.

        // Relatív hőmérséklet eltolás.
        // "Relatív hőmérséklet eltolás" szerkesztési részre történő belépéskor automatikusan meghívott eljárás.
        // Lementi, az éppen szerkesztés alatt lévő értéket.
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            // Saves the relative correction text on focus.
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        // "Relatív hőmérséklet eltolás" szerkesztési részen a Enter lenyomása esetén automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers the check.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The limits come from valueminreltempcorr and valuemaxreltempcorr, converted
                    // on every check. The text is parsed with the current culture and no comma
                    // replacement. Because the lower test uses <, both limits are inclusive: with
                    // limits -5 and 5, "-5" gives true ^ false and is accepted, "-6" gives true ^
                    // true and is rejected, and "6" gives false ^ false and is rejected.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr)) ^ (System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < System.Convert.ToDouble(valueminreltempcorr)))
                    {
                        // Takes the form's monitor; the finally below releases it.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Signed hundredths as a long. Example: "2.5" gives 250 and "-1.25" gives
                        // -125.
                        long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        // Full 16-bit mask under index 11.
                        this.SetMaskValue(0xFFFF, mask_value, 11);

                        // Az utolsó érvényes érték lementése.
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;

                        }
                        finally
                        {
                        // Released even when the conversion or SetMaskValue throws.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Hibás adat esetén visszaállítja.
                        String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        String caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the shared lastvalue.
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                // Parse failures, including a limit value that cannot be converted, land here with
                // the same range message.
                String caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse failure.
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        // "Relatív hőmérséklet eltolás" szerkesztési részről történő kilépéskor automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss repeat of the limit-based check, inclusive at both ends.
                if ((System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= System.Convert.ToDouble(valuemaxreltempcorr)) ^ (System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < System.Convert.ToDouble(valueminreltempcorr)))
                {
                    // Takes the form's monitor for the write and the lastvalue update; it is
                    // released after both.
                    System.Threading.Monitor.Enter(this);

                    // Example: "1" gives 100.
                    long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    // Same index 11 as the KeyDown path.
                    this.SetMaskValue(0xFFFF, mask_value, 11);

                    // Az utolsó érvényes érték lementése.
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;

                    // Releases the monitor after the write.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Hibás adat esetén visszaállítja.
                    String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    // Same caption as the KeyDown path.
                    String caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Revert on an out-of-range value.
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                String caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert on unparsable text.
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        // "Fütési napi hőfok" szerkesztési részre történő belépéskor automatikusan meghívott eljárás.
        // Lementi, az éppen szerkesztés alatt lévő értéket.
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Saves the daytime heating text on focus.
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        // "Fütési napi hőfok" szerkesztési részen a Enter lenyomása esetén automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers the check.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Same XOR range as the sensor correction (above -200 up to 199.99), but
                    // parsed with the current culture and without comma replacement, so the
                    // accepted decimal separator depends on the user's locale.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                    {
                        // Takes the form's monitor; the finally below releases it.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Example: "21.5", in a culture using dots, gives 2150.
                        long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // Full 16-bit mask under index 14.
                        this.SetMaskValue(0xFFFF, mask_value, 14);

                        // Az utolsó érvényes érték lementése.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;

                        }
                        finally
                        {
                        // Released even when the conversion or SetMaskValue throws.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Hibás adat esetén visszaállítja.
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the shared lastvalue.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse failure.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        // "Fütési napi hőfok" szerkesztési részről történő kilépéskor automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss repeat of the current-culture range check.
                if ((System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                {
                    // Takes the form's monitor for the write and the lastvalue update; it is
                    // released after both.
                    System.Threading.Monitor.Enter(this);

                    // Example: "-3" gives -300, passed as a negative long.
                    long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    // Same index 14 as the KeyDown path.
                    this.SetMaskValue(0xFFFF, mask_value, 14);

                    // Az utolsó érvényes érték lementése.
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;

                    // Releases the monitor after the write.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Hibás adat esetén visszaállítja.
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Revert on an out-of-range value.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert on unparsable text.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        // "Fütési éjszakai hőfok" szerkesztési részre történő belépéskor automatikusan meghívott eljárás.
        // Lementi, az éppen szerkesztés alatt lévő értéket.
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Saves the night heating text on focus.
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        // "Fütési éjszakai hőfok" szerkesztési részen a Enter lenyomása esetén automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers the check.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Range above -200 up to 199.99 under the XOR, current-culture parse.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                    {
                        // Takes the form's monitor for the write and the lastvalue update; it is
                        // released after both.
                        System.Threading.Monitor.Enter(this);

                        // Example: "18" gives 1800.
                        long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Full 16-bit mask under index 15.
                        this.SetMaskValue(0xFFFF, mask_value, 15);

                        // Az utolsó érvényes érték lementése.
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;

                        // Releases the monitor after the write.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Hibás adat esetén visszaállítja.
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the shared lastvalue.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse failure.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        // "Fütési éjszakai hőfok" szerkesztési részről történő kilépéskor automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss repeat of the range check.
                if ((System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                {
                    // Takes the form's monitor for the write and the lastvalue update; it is
                    // released after both.
                    System.Threading.Monitor.Enter(this);

                    // Example: "17.25" gives 1725.
                    long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    // Same index 15 as the KeyDown path.
                    this.SetMaskValue(0xFFFF, mask_value, 15);

                    // Az utolsó érvényes érték lementése.
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;

                    // Releases the monitor after the write.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Hibás adat esetén visszaállítja.
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Revert on an out-of-range value.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert on unparsable text.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        // "Fűtés visszaesés" szerkesztési részre történő belépéskor automatikusan meghívott eljárás.
        // Lementi, az éppen szerkesztés alatt lévő értéket.
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Saves the heating setback text on focus.
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        // "Fűtés visszaesés" szerkesztési részen a Enter lenyomása esetén automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers the check.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Same XOR range and current-culture parse as the other heating temperatures.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                    {
                        // Takes the form's monitor for the write and the lastvalue update; it is
                        // released after both.
                        System.Threading.Monitor.Enter(this);

                        // Example: "4" gives 400; "-2.5" gives -250.
                        long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Full 16-bit mask under index 16.
                        this.SetMaskValue(0xFFFF, mask_value, 16);

                        // Az utolsó érvényes érték lementése.
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;

                        // Releases the monitor after the write.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Hibás adat esetén visszaállítja.
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // Restores the shared lastvalue.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert after a parse failure.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        // "Fűtés visszaesés" szerkesztési részről történő kilépéskor automatikusan meghívott eljárás.
        // Ellenőrzi a beírt adatot és beírja a modulba.
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss repeat of the range check.
                if ((System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                {
                    // Takes the form's monitor for the write and the lastvalue update; it is
                    // released after both.
                    System.Threading.Monitor.Enter(this);

                    // Example: "3.5" gives 350.
                    long mask_value = System.Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // Same index 16 as the KeyDown path.
                    this.SetMaskValue(0xFFFF, mask_value, 16);

                    // Az utolsó érvényes érték lementése.
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;

                    // Releases the monitor after the write.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Hibás adat esetén visszaállítja.
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Revert on an out-of-range value.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Beviteli karakter ellenőrzés.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Revert on unparsable text.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        // "Hűtési napi hőfok" szerkesztési részre történő belépéskor automatikusan meghívott eljárás.
        // Lementi, az éppen szerkesztés alatt lévő értéket.
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            // Saves the daytime cooling text on focus into the shared lastvalue, so a rejected
            // edit of this box can revert to it.
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
    }
}
