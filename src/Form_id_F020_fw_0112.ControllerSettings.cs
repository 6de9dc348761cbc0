/*
 * Validates numbers typed into controller and temperature settings boxes and, when a value fits
 * its field's range, scales it to an integer and passes it to SetMaskValue with a bit mask and a
 * fixed selector number. Each box follows one pattern: an Enter handler copies the current text
 * into the shared lastvalue field, a KeyDown handler acts only on Return, and a Leave handler runs
 * the same check and write when focus moves away. Out-of-range or unparsable text shows a message
 * box and puts lastvalue back into the box. Each accepted write calls Monitor.Enter on the form
 * instance first, and lastvalue is updated before Monitor.Exit.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    
    public partial class Form_id_F020_fw_0112 : Form
    {
        /// <summary>
        /// Commits the super long push time on Return. Input from 0 to 25.5 is multiplied by 10 to
        /// give a count of 0 to 255, which is shifted into the high byte and sent with selector
        /// 0x2b.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys are ignored, so nothing is checked while the user types. The Leave
                // handler covers the case where the user tabs or clicks away without pressing
                // Return.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0))
                    {
                        // The lock on the form instance is taken before the write and released
                        // after lastvalue is updated.
                        Monitor.Enter(this);
                        // Example: 2.5 becomes 25.0, Convert.ToInt64 gives 25, and shifting left
                        // by 8 gives 6400 (0x1900), which lies entirely inside the 0xff00 mask.
                        // Convert.ToInt64 rounds to the nearest integer instead of truncating, so
                        // 2.56 gives 26, not 25.
                        ushort newValue = (ushort) (Convert.ToInt64((double) (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0)) << 8);
                        // Only the high-byte bits are set in the mask passed along, matching where
                        // the shifted value sits.
                        this.SetMaskValue(0xff00L, (ushort) newValue, 0x2b);
                        // lastvalue now holds the accepted text, so a later rejected entry reverts
                        // to this value.
                        this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected input is replaced by lastvalue, so the box never keeps a value
                        // that was not written.
                        MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same range check and write as the Return path without waiting for a key.
        /// Pressing Return and then leaving the box therefore sends the same value a second time.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort newValue = (ushort) (Convert.ToInt64((double) (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0)) << 8);
                    this.SetMaskValue(0xff00L, (ushort) newValue, 0x2b);
                    this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Records the text present when the box gains focus, so a rejected edit reverts to what
        /// was shown before editing began.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// P band accepts 0 to 6553.5 and is sent as tenths under the full 16-bit mask with
        /// selector 0x1a. 6553.5 × 10 = 65535 is the largest result the check lets through.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) <= 6553.5) && (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Multiplying by 10 can land slightly off a whole number in floating
                        // point. Convert.ToInt64 rounds to the nearest integer, so 12.3 still
                        // yields 123. The value is passed as a long with no shift.
                        this.SetMaskValue(0xffffL, Convert.ToInt64((double) (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) * 10.0)), 0x1a);
                        this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same check, scaling and selector as the P band Return path, run whenever focus leaves
        /// the box.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) <= 6553.5) && (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    this.SetMaskValue(0xffffL, Convert.ToInt64((double) (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) * 10.0)), 0x1a);
                    this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0) && (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Fractional input passes the range check and is then rounded by
                        // Convert.ToInt64. Midpoints go to the even neighbour, so 2.5 becomes 2
                        // and 3.5 becomes 4.
                        this.SetMaskValue(0xffffL, Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text)), 0x1b);
                        this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same inclusive 0 to 65535 check as the Return path, applied on leaving the box.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0) && (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    this.SetMaskValue(0xffffL, Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text)), 0x1b);
                    this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the time schedule step text on focus for reverting.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Time sched. step accepts 0 to 255 unscaled and goes into the high byte with selector
        /// 0x26. The TemperatureStep handlers below use the same 0x26 selector with the
        /// complementary 0xff mask.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) && (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Example: 30 shifts to 7680 (0x1E00). Fractions are rounded first, so
                        // 30.6 also becomes 31 before the shift.
                        ushort newValue = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        this.SetMaskValue(0xff00L, (ushort) newValue, 0x26);
                        this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 0 to 255 check and high-byte write as the Return path, run on leaving the
                // box.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) && (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort newValue = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    this.SetMaskValue(0xff00L, (ushort) newValue, 0x26);
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the edit return time text on focus for reverting.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Edit return time is sent unscaled in the high byte with selector 0x29 once the XOR check
        /// below accepts it.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts only values above 0 and up to 255. For 0 or anything
                    // negative both comparisons are true; above 255 both are false. Either way the
                    // result is false and the else branch runs. Example: 10 gives true ^ false =
                    // true, while 0 gives true ^ true = false.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        ushort newValue = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        this.SetMaskValue(0xff00L, (ushort) newValue, 0x29);
                        this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range as the Return path: greater than 0 and at most 255.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    ushort newValue = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    this.SetMaskValue(0xff00L, (ushort) newValue, 0x29);
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the temperature step text on focus for reverting.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Temperature step is entered with up to two decimals, at most 2.55. It is sent as
        /// hundredths in the low byte, using mask 0xff and selector 0x26.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) && (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Example: 1.25 × 100 = 125, which fits the low byte with no shift. 2.55 ×
                        // 100 lands near 255 in floating point and rounds to 255.
                        int newValue = Convert.ToInt32(Convert.ToInt64((double) (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0)));
                        // newValue is cast to ushort without shifting, unlike the high-byte fields
                        // that use 0xff00.
                        this.SetMaskValue(0xffL, (ushort) newValue, 0x26);
                        this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same inclusive 0 to 2.55 check and low-byte write as the Return path, run on
                // leaving the box.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) && (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    int newValue = Convert.ToInt32(Convert.ToInt64((double) (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100.0)));
                    this.SetMaskValue(0xffL, (ushort) newValue, 0x26);
                    this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the temperature sensor correction text on focus for reverting.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
        }

        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values greater than -200 and up to 199.99. At -200 or below
                    // both sides are true; above 199.99 both are false. Example: -150.5 gives true
                    // ^ false = true, while -200 gives true ^ true = false.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Sent in hundredths under the full 16-bit mask with selector 0x24. A
                        // negative entry such as -1.5 reaches SetMaskValue as the long -150, with
                        // no shift or masking applied here.
                        this.SetMaskValue(0xffffL, Convert.ToInt64((double) (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0)), 0x24);
                        this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range as the Return path: above -200 and at most 199.99.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    this.SetMaskValue(0xffffL, Convert.ToInt64((double) (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100.0)), 0x24);
                    this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the number-of-slave text on focus for reverting.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
        }

        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range check parses the text as a double, but the write below parses it
                    // as an integer. Text like 2.5 passes here and then fails there.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0) && (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // The try/finally releases the lock even when the integer parse throws.
                        // The exception then reaches the outer catch, which shows the message and
                        // reverts the text.
                        try
                        {
                        // Convert.ToInt64 on the string accepts only integer text. Example: 12
                        // becomes 3072 (0x0C00) in the high byte with selector 0x1c.
                        ushort newValue = (ushort) (Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        this.SetMaskValue(0xff00L, (ushort) newValue, 0x1c);
                        this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same double-based 0 to 255 check as the Return path. Integer parsing happens
                // inside the locked try/finally below.
                if ((Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255.0) && (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    ushort newValue = (ushort) (Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    this.SetMaskValue(0xff00L, (ushort) newValue, 0x1c);
                    this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the set temperature correction text on focus for reverting.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
        }

        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // When the minimum is not above the maximum, the XOR accepts values from the
                    // minimum up to the maximum, both inclusive. Below the minimum both sides are
                    // true; above the maximum both are false. Example with bounds -5 and 5: 2
                    // gives true ^ false = true, 6 gives false ^ false = false, and -6 gives true
                    // ^ true = false.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr)) ^ (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(this.valueminreltempcorr)))
                    {
                        Monitor.Enter(this);
                        // Sent in hundredths under the full 16-bit mask with selector 11, written
                        // in decimal unlike the hex selectors above. Example: 1.25 becomes 125.
                        this.SetMaskValue(0xffffL, Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0), 11);
                        this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                        this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // This catch is also reached when either bound field fails to convert, not only
                // when the box text does.
                MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same field-based bounds and XOR test as the Return path, run on leaving the box.
                if ((Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr)) ^ (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(this.valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    this.SetMaskValue(0xffffL, Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100.0), 11);
                    this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                    this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (" + this.valueminreltempcorr + " ->" + this.valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the day heating temperature text in lastvalue when the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
