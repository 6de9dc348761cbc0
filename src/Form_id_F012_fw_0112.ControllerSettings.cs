/*
 * Validates controller and temperature settings typed into text boxes and writes them out through
 * SetMaskValue. Each box's Enter handler copies its text into the shared lastvalue field. Its
 * KeyDown handler (on Return only) and its Leave handler parse the text as a double, check it
 * against a range, scale it to an integer and pass it to SetMaskValue with a bit mask and a fixed
 * number. A rejected or unparsable entry shows a message box and restores the saved text. Because
 * every box shares the one lastvalue, a box's Enter handler must run before its KeyDown or Leave,
 * or the restore would bring back another box's text.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class Form_id_F012_fw_0112 : Form
    {
        /// <summary>
        /// Accepts 0 to 25.5, stores it as tenths in the high byte and writes only when Return is
        /// pressed; other keys pass through, so nothing is checked while the user is still typing.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) &&
                        (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                    {
                        // The form's monitor is held across the scaling, the SetMaskValue call and
                        // the lastvalue update, so other threads that lock on this form wait until
                        // all three have run.
                        Monitor.Enter(this);
                        // ReSharper disable once RedundantCast
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // Worked value: 12.5 times 10 is 125, Convert.ToInt64 rounds to nearest,
                        // and shifting left by 8 gives 32000 (0x7D00), which lies in bits 8 to 15,
                        // the bits the 0xFF00 mask covers; the ceiling 25.5 becomes 255 << 8 =
                        // 0xFF00.
                        SetMaskValue(0xFF00, value, 43);
                        // lastvalue moves forward only after a successful write, so a later bad
                        // entry reverts to the last accepted text instead of to the text the box
                        // showed on entry.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out of range, for example 30 or -1: the allowed span is shown and the
                        // box reverts, and SetMaskValue is not called.
                        DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }

                }

            }
            catch (Exception)
            {
                // Reached for unparsable text and for any exception raised by the conversion or by
                // SetMaskValue.
                DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write when focus leaves the box, so a value confirmed with
        /// Return and then tabbed away from is validated and written a second time with the same
        /// text.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) &&
                    (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // ReSharper disable once RedundantCast
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, value, 43);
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
        /// Records the P band text at focus so a rejected edit can be undone.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// Accepts 0 to 6553.5 and stores it as tenths across the full 16 bits.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 6553.5 is the largest value whose tenths still fit a ushort: 6553.5 * 10 =
                    // 65535.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) &&
                        (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // ReSharper disable once RedundantCast
                        ushort value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                        // Convert.ToUInt16 rounds the tenths to nearest, so 12.34 becomes 123.4
                        // and then 123; the 0xFFFF mask passes all 16 bits with 26 as the third
                        // argument.
                        SetMaskValue(0xFFFF, value, 26);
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
                // Also reached if the scaled result cannot be converted to a ushort.
                DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles focus loss for the P band box with the same range, scaling and revert as the
        /// Return handler.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) &&
                    (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // ReSharper disable once RedundantCast
                    ushort value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                    SetMaskValue(0xFFFF, value, 26);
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

        /// <summary>
        /// Takes a whole number from 0 to 65535 with no scaling; a fractional entry is rounded, not
        /// refused.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) &&
                        (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // ReSharper disable once RedundantCast
                        ushort value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // Convert.ToUInt16 rounds ties to even, so 2.5 gives 2 and 3.5 gives 4;
                        // the (long) cast only widens, and the number passed is unchanged.
                        SetMaskValue(0xFFFF, (long)value, 27);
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

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) &&
                    (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // ReSharper disable once RedundantCast
                    ushort value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, (long)value, 27);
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
        /// Records the schedule step text at focus.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Whole steps from 0 to 255 go into the high byte under 0xFF00 with 38, the same third
        /// argument that TemperatureStep uses with the complementary 0x00FF mask.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) &&
                        (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // ReSharper disable once RedundantCast
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Example: 7 shifts to 0x0700 and 255 to 0xFF00; a fractional entry such
                        // as 7.6 rounds to 8 before the shift.
                        SetMaskValue(0xFF00, value, 38);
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
        /// Handles focus loss for the schedule step with the same range and high-byte placement.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) &&
                    (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // ReSharper disable once RedundantCast
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, value, 38);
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
        /// Records the edit return time text at focus.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Writes the edit return time into the high byte under 0xFF00 with 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one test holds. 100 gives true ^ false and
                    // passes. 0 or any negative number makes both tests true and fails. Anything
                    // above 255 makes both false and fails. The accepted span is therefore above 0
                    // up to 255, and 0 itself is refused.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^
                        (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // ReSharper disable once RedundantCast
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // The value is rounded before the shift, so an entry such as 0.3 passes
                        // the check but is written as 0, while 200 becomes 0xC800.
                        SetMaskValue(0xFF00, value, 41);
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
        /// Handles focus loss with the same XOR window, so 0 is refused here as well.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^
                    (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // ReSharper disable once RedundantCast
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, value, 41);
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
        /// Records the temperature step text at focus.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Stores 0 to 2.55 as hundredths in the low byte, with no shift.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) &&
                        (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // ReSharper disable once RedundantCast
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text)*100));
                        // In double arithmetic 2.55 * 100 is 254.99999999999997, and
                        // Convert.ToInt64 rounds it to 255 (0xFF), which fills the byte under
                        // 0x00FF; 1.25 gives 125 (0x7D).
                        SetMaskValue(0x00FF, value, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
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
        /// Handles focus loss for the temperature step with the same hundredths scaling into the
        /// low byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) &&
                    (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // ReSharper disable once RedundantCast
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    SetMaskValue(0x00FF, value, 38);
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
        /// Records the sensor correction text at focus.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// A signed correction stored as hundredths; a negative entry reaches SetMaskValue as a
        /// negative long.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // XOR window: true when x <= 199.99 holds but x <= -200 does not, so -200 < x
                    // <= 199.99. -200 gives true ^ true and is refused, while -199.999 is
                    // accepted.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200) )
                    {
                        Monitor.Enter(this);
                        // Example: -1.5 becomes -150 and 12.34 becomes 1234 after rounding. The
                        // value stays a long, with no ushort cast or shift, and it is passed with
                        // the 0xFFFF mask and 36.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        SetMaskValue(0xFFFF, value, 36);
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
        /// Handles focus loss for the sensor correction with the same signed window and scaling.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    SetMaskValue(0xFFFF, value, 36);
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
        /// Records the slave count text at focus.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// Accepts 0 to 255 and writes it to the high byte under 0xFF00 with 28. After the range
        /// check it parses the text a second time, as an integer.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) &&
                        (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The finally releases the monitor even when the integer parse or
                        // SetMaskValue throws, before the outer catch shows the message.
                        try
                        {
                        // ReSharper disable once RedundantCast
                        ushort value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // Convert.ToInt64 is applied to the string, not to the double, so text
                        // such as 12.5 passes the range check but throws FormatException; the lock
                        // is released and the box reverts. Only whole numbers get through, and 12
                        // becomes 0x0C00.
                        SetMaskValue(0xFF00, value, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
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
        /// Handles focus loss with the same integer-only parse, guarded by try/finally around the
        /// monitor.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) &&
                    (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // ReSharper disable once RedundantCast
                    ushort value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xFF00, value, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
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
        /// Records the temperature correction text at focus.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts min <= x <= max. With min -5 and max 5: 5 and -5 each give true ^
                    // false and pass, -6 gives true ^ true and fails, and 6 gives false ^ false
                    // and fails. The lower test is strict, so the minimum itself is allowed.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^
                        (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                    {
                        Monitor.Enter(this);
                        // Stored as signed hundredths: 2.34 becomes 234 and -0.5 becomes -50,
                        // written with the full 0xFFFF mask and 11.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, value, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the same two fields the check uses, so the
                        // span it shows matches the bounds applied.
                        DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles focus loss using the same bounds fields, scaling and revert as the Return
        /// handler.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^
                    (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, value, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the day heating temperature text at focus, so a later rejected entry in this box
        /// can revert to it.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
