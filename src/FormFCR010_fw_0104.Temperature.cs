/*
 * Lets the user edit heating, cooling, correction and user-limit temperatures in text boxes and
 * writes each accepted value through SetMaskValue to the parameter address for that box. Each box
 * follows the same cycle: Enter saves the current text, KeyDown on Return or Leave parses and
 * range-checks the text, scales it to hundredths as an Int64, and writes it while holding a lock
 * on the form. Text that is rejected or fails to parse raises a range message, and the box gets
 * back its saved text. Most boxes share the form-level lastvalue field for that saved text. The
 * two relative-correction boxes keep their own fields, valueminreltempcorr and
 * valuemaxreltempcorr.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFCR010_fw_0104 : Form
    {
        /// <summary>
        /// Writes the day heating setpoint when Return is pressed. This box has no Enter handler
        /// here, so the text it restores on failure is whatever lastvalue held last, from any box
        /// that shares that field.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys are ignored, so typing changes only the text; nothing is written
                // until Return is pressed or focus leaves the box.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200))
                    {
                        // Locks on the form instance so this write and the lastvalue update cannot
                        // interleave with other code that locks on the same form.
                        System.Threading.Monitor.Enter(this);
                        // The finally releases the lock even if the conversion or SetMaskValue
                        // throws; the outer catch then shows the message and restores the text.
                        try
                        {
                        // Scales to hundredths, and Convert.ToInt64 rounds to the nearest integer,
                        // so floating error is absorbed: "21.5" gives 2150, "199.99" gives 19999,
                        // and "0.125" gives 12.5, which rounds to the even value 12.
                        Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                        // Writes the scaled value with the all-ones 0xFFFF mask to the Settemp
                        // parameter address, cast to a byte.
                        SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.Settemp);
                        // The saved text is updated only after the write returns, so a later
                        // rejection restores the last value actually sent.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                        // Must run on every path through the locked block, or later code that
                        // locks on the form would wait on a lock that was never released.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The parsed number is outside the accepted range; the same text serves as
                        // both the title and the body of the message box.
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Puts the last accepted or entered text back, so the box never keeps a
                        // value that was not written.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Reached on parse failures and on any exception from the locked block; handled
                // the same way as an out-of-range value.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write when focus leaves the box. After a Return, leaving
        /// the box writes the same value a second time.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return path, so an empty box fails here as well and is
                // restored.
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Same hundredths scaling as the Return path, for example "-5.25" gives -525.
                    Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                    SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.Settemp);
                    // Keeps the saved text in step with what was written, so the next failed edit
                    // restores this value.
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating text when the box gains focus, so a failed edit can restore it.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            // lastvalue is shared by several boxes; entering this box overwrites whatever another
            // box saved there.
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Writes the night heating setpoint on Return, with the same range and scaling as the day
        /// heating box.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A parse failure throws before the lock is taken, so the catch path never
                    // holds the lock.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200))
                    {
                        // Enter and Exit are paired without a finally here; both run only when the
                        // conversion and the write complete.
                        System.Threading.Monitor.Enter(this);
                        // Example: "18" gives 1800 and "-0.5" gives -50.
                        Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                        // Targets the SetTempN parameter address.
                        SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.SetTempN);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Restores the text saved on Enter or by the last successful write of any
                        // box that shares lastvalue.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Also reached when the text does not parse, for example an empty box after the
                // contents were deleted.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes the night heating value when focus leaves, in the same way as
        /// pressing Return.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both comparisons parse the text again; either parse can throw into the catch.
                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                    // Writes to SetTempN, the same address as the Return path.
                    SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.SetTempN);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // The message box appears while focus is leaving the box, and the old text is
                    // put back before the next control takes over.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text for the heating box that writes SetTempNH, so a rejected edit can be
        /// undone.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Writes the SetTempNH heating value on Return, with the -200 to 199.99 bounds and
        /// hundredths scaling.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Values above -200 and up to 199.99 pass; for example "200" fails and brings
                    // up the message.
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: "12.34" gives 1234.
                        Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                        // Targets the SetTempNH parameter address.
                        SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.SetTempNH);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Restores the saved text without writing anything.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the SetTempNH heating box; it repeats the Return path's check and write.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Scaled the same way, so "-10" gives -1000.
                    Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                    // Same address as the Return path, so both paths keep the device value in step
                    // with the box.
                    SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.SetTempNH);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // The value is rejected and the previous text is shown again.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling text on focus for later restoration.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Writes the day cooling setpoint on Return to Settemp_C.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same accepted range as the heating boxes.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: "24.75" gives 2475.
                        Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                        // The cooling setpoint uses its own address, Settemp_C, apart from the
                        // heating Settemp.
                        SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.Settemp_C);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Out-of-range input leaves the device value untouched and restores the
                        // saved text.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for day cooling, matching the Return path.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                    // Writes to Settemp_C.
                    SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.Settemp_C);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    // The saved text comes from this box's Enter handler or from the last accepted
                    // write.
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text on focus.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Writes the night cooling setpoint on Return to SetTempN_C.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted only when the number is above -200 and no more than 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                        // Targets SetTempN_C.
                        SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.SetTempN_C);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        // Restores the saved text.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for night cooling, matching the Return path.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                    // Same address and scaling as the Return path.
                    SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.SetTempN_C);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text for the cooling box that writes SetTempNH_C.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Writes the SetTempNH_C cooling value on Return.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: "30" gives 3000.
                        Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                        // Targets SetTempNH_C.
                        SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.SetTempNH_C);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the SetTempNH_C cooling box.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                    // Writes the same value the Return path would write.
                    SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.SetTempNH_C);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// This box saves into valueminreltempcorr, not lastvalue, so entering other boxes does not
        /// change its restore value.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Writes the minimum relative correction on Return. Only zero or negative input is
        /// accepted, and its sign is flipped before the write.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to and including 0; any positive number, such
                    // as "0.01", is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0d) && (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200))
                    {
                        // Locks on the form, and the finally below releases the lock if the write
                        // throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Multiplies by -100, so the accepted non-positive input is written as a
                        // non-negative count of hundredths: "-1.5" gives 150, "0" gives 0 and
                        // "-199.99" gives 19999.
                        Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100));
                        // Targets the MinReltempcor parameter address.
                        SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.MinReltempcor);
                        // Saves the accepted text in this box's own field, so a later rejection
                        // restores it.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message states this box's own non-positive range.
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                        // Restores from valueminreltempcorr, not lastvalue.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Leave path for the minimum correction; it applies the same bounds and sign flip.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same non-positive range as the Return path.
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0d) && (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: "-0.25" gives 25.
                    Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100));
                    SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.MinReltempcor);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                    // Restores this box's own saved text.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves the maximum correction text into its own field, valuemaxreltempcorr, when the box
        /// gains focus.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Maximum relative correction. It is confirmed with Return and accepts values from 0 up
        /// to 199.99.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only values from 0 up to 199.99 are written; others bring up the range
                    // message.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Positive scaling, unlike the minimum correction: "2.5" gives 250 and "0"
                        // gives 0.
                        Int64 valuesettemp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Targets the MaxReltempcor parameter address.
                        SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.MaxReltempcor);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                        // Restores from valuemaxreltempcorr.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Same lower bound as the Return path, so an empty box or a negative value is
        /// restored on leaving.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Same scaling and rounding as the Return path.
                    Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
                    SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.MaxReltempcor);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                    // Restores the text saved on Enter or by the last accepted write.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Saves the minimum user-setting text into the shared lastvalue field.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Writes the minimum user-setting temperature on Return to TminInUSER, with the same
        /// bounds and scaling as the setpoint boxes.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: "5.5" gives 550.
                        Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        // Targets the TminInUSER parameter address.
                        SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.TminInUSER);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the minimum user-setting temperature.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 valuesettemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    // Same address and value as the Return path.
                    SetMaskValue(0xFFFF, valuesettemp, (byte)parameters_address.TminInUSER);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                // Any failure, whether in parsing or in the write, restores the text saved in
                // lastvalue.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
    }
}
