/*
 * Checks numbers typed into the controller-settings text boxes and writes each accepted value
 * through SetMaskValue with a mask and a numeric index. Before the write, the value is scaled to
 * an integer and placed in the low or high byte, or across all 16 bits. Every box follows the same
 * cycle: its Enter handler saves the current text in the shared lastvalue field, and its KeyDown
 * handler (Return only) and Leave handler parse, range-check, scale and commit the text. Text that
 * is out of range or does not parse shows a message box and puts lastvalue back. Several
 * byte-sized settings share one index: one uses mask 0x00FF, and the other uses mask 0xFF00 with
 * its value shifted left by 8.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormFCR015_fw_0101 : Form
    {
        /// <summary>
        /// Commits the long push time when the box loses focus, stored in tenths. The text is
        /// limited to 0..25.5, multiplied by 10 and rounded, so 25.5 becomes 255 and 1.2 becomes
        /// 12, which fits the low byte. On failure the box gets back whatever lastvalue last held,
        /// from an Enter handler or an earlier commit.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    // The lock on the form instance covers both the write and the lastvalue
                    // update, so they run one at a time with any other code that locks on this
                    // form.
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds the product to the nearest integer before it is
                    // narrowed to ushort. The range check above keeps the result at most 255.
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    // Mask 0x00FF with an unshifted value targets the low byte of index 43. The
                    // super long push time handlers write the high byte of the same index.
                    this.SetMaskValue(0x00FFL, val, 43);
                    // lastvalue is updated only after a successful write, so a later rejection
                    // restores the last committed text rather than the text seen at focus entry.
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // The rejected text is replaced with the saved value, so the box does not keep
                    // a value that was never written.
                    DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                // Parse failures, including empty text, end up here and are treated like
                // out-of-range input.
                DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }



        /// <summary>
        /// Saves the text on focus entry so the KeyDown and Leave handlers can restore it if the
        /// new entry is rejected.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Commits the super long push time when Return is pressed; any other key passes through
        /// with no effect.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Uses the same tenths scaling as the long push time, then shifts left by
                        // 8 into the high byte. For example, 25.5 gives 255, and 255 << 8 = 65280,
                        // which still fits a ushort.
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // Mask 0xFF00 matches the shift, so this value shares index 43 with the
                        // long push time in the low byte.
                        this.SetMaskValue(0xFF00L, val, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return-key commit on focus loss, so pressing Return and then leaving the box
        /// writes the same value a second time.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    this.SetMaskValue(0xFF00L, val, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }

        }



        /// <summary>
        /// Saves the P band text so a rejected entry can be undone.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// The P band accepts 0..6553.5 in tenths and uses the whole 16-bit field of index 26.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Commas are turned into dots and the text is parsed with the invariant
                    // culture. So "12,5" and "12.5" both read as 12.5 whatever the regional
                    // settings.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                    {
                        Monitor.Enter(this);
                        // Multiplying by 10 and rounding maps 6553.5 to 65535, the largest value a
                        // 16-bit mask holds, and 12.5 to 125.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                        // The full mask 0xFFFF writes the whole field instead of a single byte.
                        this.SetMaskValue(0xFFFFL, val, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }



        /// <summary>
        /// The focus-loss path for the P band, with the same comma handling, limit and tenths
        /// scaling as the Return path.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 10);
                    this.SetMaskValue(0xFFFFL, val, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }



        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This box parses with the current culture, unlike the P band, which
                    // normalizes commas first.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        this.SetMaskValue(0xFFFFL, val, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss counterpart of the Return handler, with the same 0..65535 limit and
        /// rounding.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    this.SetMaskValue(0xFFFFL, val, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }



        /// <summary>
        /// Saves the time sched step text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// The time sched step is a whole number from 0 to 255, kept in the high byte of index 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The value is rounded, then shifted. For example, 10 becomes 10 << 8 =
                        // 2560, and 254.6 rounds to 255 and becomes 65280. Index 38 also receives
                        // the temperature step under mask 0x00FF.
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        this.SetMaskValue(0xFF00L, val, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }

        }

        /// <summary>
        /// The focus-loss commit for the time sched step, scaled and masked the same way as the
        /// Return path.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    this.SetMaskValue(0xFF00L, val, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }



        /// <summary>
        /// Saves the edit return time text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// The edit return time is a whole number written into the high byte of index 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one comparison holds. 100 satisfies the
                    // first and not the second, so it is accepted. 300 fails both and is rejected.
                    // 0 and negative values satisfy both and are rejected too.
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // After rounding and the shift, 100 becomes 100 << 8 = 25600, matching
                        // mask 0xFF00.
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        this.SetMaskValue(0xFF00L, val, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss counterpart, using the same XOR range test and high-byte placement.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    this.SetMaskValue(0xFF00L, val, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the temperature step text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// The temperature step accepts 0..2.55 in hundredths and is stored in the low byte of
        /// index 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Commas become dots and the text is parsed with the invariant culture, so
                    // either separator is accepted.
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                    {
                        Monitor.Enter(this);
                        // Multiplying by 100 and rounding gives hundredths: 2.55 becomes 255 and
                        // 0.5 becomes 50. Rounding absorbs the small binary error in products such
                        // as 2.55 * 100, so it does not drop to 254.
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100));
                        // Low byte of index 38; the time sched step handlers fill the high byte of
                        // the same index.
                        this.SetMaskValue(0x00FFL, val, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The same text serves as both the message and the caption of the box.
                        DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss path for the temperature step, with the same hundredths scaling and
        /// low-byte mask.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0)
                {
                    Monitor.Enter(this);
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100));
                    this.SetMaskValue(0x00FFL, val, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }



        /// <summary>
        /// Saves the sensor correction text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// The temperature sensor correction is signed and kept in hundredths across the full
        /// 16-bit field of index 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 199.99 and above -200. -150
                    // satisfies only the first comparison and is accepted. 250 fails both and is
                    // rejected. -250 satisfies both and is rejected.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200)
                    {
                        Monitor.Enter(this);
                        // Scaling by 100 and rounding gives -1.5 → -150 and 12.34 → 1234. val
                        // stays a signed long, and a negative result is passed to SetMaskValue as
                        // is.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                        this.SetMaskValue(0xFFFFL, val, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss counterpart, with the same comma handling, XOR range test and hundredths
        /// scaling.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 100);
                    this.SetMaskValue(0xFFFFL, val, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }



        /// <summary>
        /// Saves the number-of-slaves text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// The number of slaves is a whole number from 0 to 255, placed in the high byte of index
        /// 28.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The value is rounded and then shifted, so 4 becomes 4 << 8 = 1024.
                        ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)) << 8);
                        this.SetMaskValue(0xFF00L, val, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss commit for the number of slaves, identical in range and placement to the
        /// Return path.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort val = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text)) << 8);
                    this.SetMaskValue(0xFF00L, val, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves this temperature box's text in the shared lastvalue on focus entry, the same first
        /// step the controller-settings boxes use.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
    }
}
