/*
 * Validates and applies operator edits made in the controller-setting and temperature text boxes
 * of this form. Each box follows the same cycle. Its Enter handler copies the current text into
 * the shared lastvalue field. Its KeyDown handler (Return only) and its Leave handler parse the
 * text, check a range, scale it to an integer, and pass it with a mask and an index to
 * SetMaskValue while holding the form's monitor. When the value is out of range or cannot be
 * parsed, a message box appears and the box is reset from lastvalue. Because one lastvalue field
 * serves every box, its content belongs to whichever box was entered or applied most recently.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
//-------- Modify start -------- 11/09/2015 12:31:00
//-------- Modify end -------- 11/09/2015 12:31:03
using Caldelio;

namespace Caldelio
{
    //--------------------------------------
    public partial class Form_id_050A_fw_0107 : Form
    {
        //--------------------------------------
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers an apply. Any other key returns without parsing, so partly
                // typed text never raises the message.
                if (e.KeyCode == Keys.Return)
                {
                    // The text is parsed with the current culture. The non-short-circuit &
                    // evaluates both comparisons, and the accepted range 0..255 is exactly what
                    // fits in one byte after the shift below.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) &
                        (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        // The form's monitor is held across the write and the lastvalue update.
                        // The finally releases it even if SetMaskValue throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Convert.ToInt64 rounds the double to the nearest integer, with ties to
                        // even, and the shift moves the result into the high byte. "12" gives 12
                        // << 8 = 3072 (0x0C00), "12.7" rounds to 13 and gives 0x0D00, and 255
                        // gives 0xFF00, the largest value that still fits the ushort.
                        UInt16 index = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Mask 0xFF00 matches the shifted value's high byte. The temperature-step
                        // handlers pass the same index 38 with the opposite mask 0x00FF and an
                        // unshifted value, so these two settings share one index in opposite
                        // bytes.
                        SetMaskValue(0xFF00, index, 38);

                        // lastvalue is updated only after a successful apply. A later rejected
                        // entry therefore reverts to the last text that was written, not to
                        // anything typed since.
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;

                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Numbers such as 300 or -1 parse without error and arrive here. The box
                        // is reset to lastvalue; it is not clamped to the nearest limit.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step",
                        System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // This is the same text as the range branch, so a parse failure and an
                // out-of-range value look identical to the operator.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step",
                                 System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            // Leave repeats the KeyDown logic without the key test. A value already confirmed with
            // Return is therefore applied a second time, with the same text, when focus moves
            // away.
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) &
                    (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    // This locks the form instance, the same object every handler here locks, so
                    // the write and the lastvalue update are serialized with any other code that
                    // locks the form.
                    System.Threading.Monitor.Enter(this);

                    UInt16 index = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, index, 38);

                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;

                    // The monitor is released only on this path. The range-failure branch never
                    // took it.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step",
                    System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step",
                                 System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            // Enter records the text the box holds when it gains focus. This box's KeyDown and
            // Leave handlers fall back to it when they reject an entry.
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        //--------------------------------------
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR of two "<=" tests is true only when exactly one of them holds, which
                    // accepts 0 < x <= 255. For 10 the tests give true ^ false = true. For 0 or -5
                    // both are true, giving false. For 300 both are false, giving false.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^
                         (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);

                        // An accepted value such as 20 becomes 20 << 8 = 5120 (0x1400). A
                        // fractional entry like 20.5 is rounded to even by Convert.ToInt64, giving
                        // 20, before the shift.
                        UInt16 index = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // This setting goes to the high byte of index 41, with the same mask as
                        // the time sched step.
                        SetMaskValue(0xFF00, index, 41);

                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time",
                        System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time",
                                 System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The Leave path uses the same exclusive window, 0 < x <= 255, so 0 is refused
                // here as it is on Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^
                     (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);

                    // This is the same conversion as on Return. The value is written again if
                    // Return already applied it.
                    UInt16 index = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, index, 41);

                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time",
                    System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time",
                                 System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            // This stores the text shown on focus, which the temperature-step handlers restore on
            // rejection.
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        //--------------------------------------
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {   //--------- Modify start --------------------- 20/12/2016 
                    // Commas are replaced with dots and the result is parsed with the invariant
                    // culture, so "1,25" and "1.25" both read as 1.25 whatever the machine's
                    // regional settings. The 0..2.55 limit keeps the value within one byte once it
                    // is multiplied by 100.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55) &
                        (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                    //--------- Modify end --------------------- 20/12/2016 
                    {
                        System.Threading.Monitor.Enter(this);

                        //--------- Modify start --------------------- 20/12/2016 
                        UInt16 index = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture)) * 100);
                        // Multiplying by 100 turns hundredths into an integer: 1.25 gives 125
                        // (0x7D) and 2.55 gives 255 (0xFF). Convert.ToInt64 rounds, so 0.29, which
                        // times 100 is 28.999999999999996 in double, still yields 29, and extra
                        // decimals such as 1.234 are rounded to 123. Mask 0x00FF with index 38
                        // targets the low byte, opposite the time sched step.
                        SetMaskValue(0x00FF, index, 38);
                        //--------- Modify end --------------------- 20/12/2016 
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The same text serves as both message and caption. Entries above 2.55 or
                        // below 0 end here.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)",
                        System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {   //--------- Modify start --------------------- 20/12/2016 
                // This uses the same invariant parsing with comma replacement as the Return path,
                // so both separators work when focus leaves.
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 2.55) &
                    (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) >= 0))
                //--------- Modify end --------------------- 20/12/2016 
                {
                    System.Threading.Monitor.Enter(this);

                    //--------- Modify start --------------------- 20/12/2016 
                    UInt16 index = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture)) * 100);
                    // This is the same low-byte write to index 38 as on Return. Confirming with
                    // Return and then leaving writes it twice.
                    SetMaskValue(0x00FF, index, 38);
                    //--------- Modify end --------------------- 20/12/2016 

                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)",
                    System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            // This stores the text on focus for the sensor-correction handlers to restore.
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        //--------------------------------------
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {   //--------- Modify start --------------------- 20/12/2016 
                    // The same XOR scheme gives -200 < x <= 199.99. -5 gives true ^ false = true,
                    // -200 gives true ^ true = false, and 200 gives false ^ false = false. Parsing
                    // uses the comma replacement and invariant culture shown for the temperature
                    // step.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^
                        (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200))
                    //--------- Modify end --------------------- 20/12/2016 
                    {
                        System.Threading.Monitor.Enter(this);

                        //--------- Modify start --------------------- 20/12/2016 
                        Int64 index = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture)) * 100);
                        // The value stays a signed Int64 instead of a ushort because it may be
                        // negative: "-1,5" becomes -150 and "199.99" becomes 19999. Mask 0xFFFF
                        // covers both bytes of index 36, unlike the byte-wide settings above.
                        SetMaskValue(0xFFFF, index, 36);
                        //--------- Modify end --------------------- 20/12/2016                        
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                        System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {   //--------- Modify start --------------------- 20/12/2016 
                // The Leave path uses the same signed window and the same separator handling as
                // Return.
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= 199.99) ^
                    (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) <= -200))
                //--------- Modify end --------------------- 20/12/2016 
                {
                    System.Threading.Monitor.Enter(this);

                    //--------- Modify start --------------------- 20/12/2016 
                    Int64 index = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture)) * 100);
                    // This is the same full-word write of the scaled signed value to index 36.
                    SetMaskValue(0xFFFF, index, 36);
                    //--------- Modify end --------------------- 20/12/2016

                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            // This stores the text on focus for the number-of-slave handlers.
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        //--------------------------------------
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range check parses the text as a double, but the value written below is
                    // converted directly from the text, not from this double.
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) &
                        (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Convert.ToInt64 on the string accepts only integer text, so "4" gives 4
                        // << 8 = 1024 (0x0400). "4.5" passes the range test above but throws
                        // FormatException here. The finally releases the monitor, and the outer
                        // catch then shows the message and restores lastvalue.
                        UInt16 index = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // The slave count occupies the high byte of index 28.
                        SetMaskValue(0xFF00, index, 28);

                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;

                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave",
                        System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave checks the same 0..255 double range as the Return path.
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) &
                    (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // Integer-only conversion applies here too: decimal text falls through to the
                    // catch via the finally.
                    UInt16 index = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xFF00, index, 28);

                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;

                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave",
                    System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            // This stores the text on focus for the temperature-correction handlers.
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        //--------------------------------------
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limits come from valueminreltempcorr and valuemaxreltempcorr. "<= max"
                    // XOR "< min" accepts min <= x <= max when min is not above max. With min -5
                    // and max 5, both 5 and -5 give true ^ false; -6 gives true ^ true = false; 6
                    // gives false ^ false = false. The text uses current-culture parsing without
                    // comma replacement, and a limit that fails to convert also leads to the
                    // catch.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^
                        (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                    {
                        System.Threading.Monitor.Enter(this);

                        // Scaling by 100 works as for the sensor correction: 2.5 gives 250 and
                        // -1.25 gives -125, written as a full word to index 11.
                        Int64 index = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                        SetMaskValue(0xFFFF, index, 11);

                        lastvalue = Tb_Temperature_SetTempCorrection.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the stored limits as they are, so it follows
                        // whatever values those fields currently hold.
                        System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")",
                        "Value out of range",
                        System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // This also appears when the text or either limit cannot be converted.
                System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")",
                            "Value out of range",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave uses the same inclusive min..max window as Return.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^
                    (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 index = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                    // This is the same full-word write to index 11 as on Return.
                    SetMaskValue(0xFFFF, index, 11);

                    lastvalue = Tb_Temperature_SetTempCorrection.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")",
                    "Value out of range",
                    System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")",
                            "Value out of range",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            // This stores the text on focus for the day-heating handlers.
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        //--------------------------------------
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The window is -200 < x <= 199.99, as for the sensor correction. Here,
                    // however, the text is parsed with the current culture, so which decimal
                    // separator is accepted depends on the machine's regional settings.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        Int64 index = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                        // 21.5 becomes 2150 and is written as a full word to index 14.
                        SetMaskValue(0xFFFF, index, 14);

                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                        System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave uses the same window and current-culture parsing as Return.
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 index = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                    // This is the same write to index 14. A value confirmed with Return is sent
                    // again here.
                    SetMaskValue(0xFFFF, index, 14);

                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            // This stores the text on focus for the night-heating handlers.
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        //--------------------------------------
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The window is -200 < x <= 199.99 by XOR, parsed with the current culture:
                    // -200 is refused and 199.99 is accepted.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        Int64 index = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                        // 18 becomes 1800 and is written as a full word to index 15.
                        SetMaskValue(0xFFFF, index, 15);

                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                        System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave uses the same window as the Return path.
                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 index = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                    // This is the same write to index 15 as on Return.
                    SetMaskValue(0xFFFF, index, 15);

                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                    System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        //--------------------------------------
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            // This stores the text on focus for the depression-heating handlers.
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        //--------------------------------------
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The window is -200 < x <= 199.99 by XOR, parsed with the current culture as
                    // for the day and night temperatures.
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        Int64 index = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);
                        // 5.5 becomes 550 and is written as a full word to index 16.
                        SetMaskValue(0xFFFF, index, 16);

                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                        System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)",
                             System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
    }
}
