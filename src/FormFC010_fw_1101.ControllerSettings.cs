/*
 * Handles editing of the controller-settings text boxes on the form. Most boxes have an Enter
 * handler that saves the current text in lastvalue, and KeyDown (Return only) and Leave handlers
 * that do the same work: parse the text as a double, check its range, then scale and shift it into
 * an integer. That integer is passed to SetMaskValue with a bit mask and a hex constant while the
 * form's monitor is held. Settings that share a constant use the masks 0xFF and 0xFF00, so each
 * fills its own byte. After a write lastvalue takes the new text; on a rejected value or any
 * exception a message box appears and the text reverts to lastvalue.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using ESG.Graphs.Implementation;

using ESG.RcWare.SCADA.Runtime.Shared;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using Display_V2;

namespace Caldelio
{
    public partial class FormFC010_fw_1101 : Form
    {
        string valueminreltempcorr;
        /// <summary>
        /// Upper bound for Tb_Temperature_SetTempCorrection, kept as text; it is parsed at every
        /// check the same way as the lower bound.
        /// </summary>
        string valuemaxreltempcorr;
        /// <summary>
        /// One revert value shared by all the boxes below. Each Enter handler and each successful
        /// write overwrites it, so a rejected entry goes back to whatever text was recorded most
        /// recently.
        /// </summary>
        string lastvalue;
        /// <summary>
        /// Input boxes whose handlers below validate their text and write it through SetMaskValue.
        /// </summary>
        TextBox Tb_Temperature_SetTempCorrection;
        TextBox Tb_ControllerSettings_TempSensorCorr;
        TextBox Tb_ControllerSettings_TemperatureStep;
        TextBox Tb_ControllerSettings_NumberOfSlave;
        TextBox Tb_ControllerSettings_SuperLongPushTime;
        TextBox Tb_ControllerSettings_Iconst;
        TextBox Tb_ControllerSettings_LongPushTime;
        TextBox Tb_ControllerSettings_PBand;
        TextBox Tb_ControllerSettings_TimeSchedStep;
        TextBox Tb_ControllerSettings_EditReturnTime;
        TextBox Tb_ControllerSettings_ShowTime;
        /// <summary>
        /// Acts only on Return; every other key leaves the box untouched. It accepts 0 to 25.5 and
        /// stores tenths in the low byte (mask 0xFF) under 0x2b. For example 2.5 becomes 25 (0x19),
        /// and 25.5 becomes 255, the largest byte value.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The text is parsed here. Empty or non-numeric text throws FormatException,
                    // which the catch handles with the same message and revert as an out-of-range
                    // value.
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        // The form's monitor is held across the write and the lastvalue update, so
                        // other code that locks on this form instance cannot run between them.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer, with halves going to
                        // even, so 0.25 × 10 = 2.5 becomes 2. The range check caps the product at
                        // 255, so narrowing to ushort cannot overflow.
                        ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        SetMaskValue(0x000000FF, temp, 0x2b);
                        // Saving the text that was just written lets a later rejected edit fall
                        // back to it rather than to the text seen on entering.
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number shows the message and puts back the saved text;
                        // nothing is written.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write as the KeyDown handler whenever focus leaves the box. A
        /// value confirmed with Return is therefore written a second time on leaving, and an
        /// invalid one is reported again.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    SetMaskValue(0x000000FF, temp, 0x2b);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text shown on entering, so a rejected edit can restore it.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
        /// <summary>
        /// Uses the same 0 to 25.5 range and tenths scaling as long push time, but shifts the
        /// result left 8 bits and writes it with mask 0xFF00 under the same 0x2b. The two push
        /// times thus fill the high and low bytes of one 16-bit value. For example 2.5 becomes 25,
        /// which shifts to 6400 (0x1900).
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
                        // The shift is applied to the long before narrowing; the largest case, 255
                        // << 8 = 65280, still fits in a ushort.
                        ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        SetMaskValue(0x0000FF00, temp, 0x2b);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check and high-byte write as the KeyDown handler, triggered by focus leaving the
        /// box.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(0x0000FF00, temp, 0x2b);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current P band text for reverting.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }
        /// <summary>
        /// Accepts 0 to 6553.5 and stores tenths using the full 16-bit mask under 0x1a. 6553.5 × 10
        /// = 65535, the largest 16-bit value, and 12.3 becomes 123. The long is passed on without
        /// being narrowed to ushort.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        long temp = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                        SetMaskValue(0x0000FFFF, temp, 0x1a);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check and 16-bit write as the KeyDown handler, triggered by focus leaving the box.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                {
                    Monitor.Enter(this);
                    long temp = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                    SetMaskValue(0x0000FFFF, temp, 0x1a);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }
        /// <summary>
        /// Accepts 0 to 65535 with no scaling and writes 16 bits under 0x1b. A fractional entry
        /// such as 12.5 is rounded to even, so 12 is written, while lastvalue keeps the text 12.5.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        long temp = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0x0000FFFF, temp, 0x1b);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check and write as the KeyDown handler, triggered by focus leaving the box.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    long temp = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0x0000FFFF, temp, 0x1b);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current schedule step text for reverting.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }
        /// <summary>
        /// Accepts 0 to 255 whole units, rounded, then shifted into the high byte with mask 0xFF00
        /// under 0x26. Temperature step fills the low byte of the same constant. For example 15
        /// becomes 3840 (0x0F00).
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
                        ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        SetMaskValue(0x0000FF00, temp, 0x26);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check and high-byte write as the KeyDown handler, triggered by focus leaving the
        /// box.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0x0000FF00, temp, 0x26);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current edit return time text for reverting.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }
        /// <summary>
        /// Writes a whole number into the high byte (mask 0xFF00) under 0x29. For example 30
        /// becomes 30 &lt;&lt; 8 = 7680 (0x1E00).
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This test is an exclusive or, so it holds only when exactly one comparison
                    // is true. That is the case only for values above 0 up to 255. At 0 or below
                    // both comparisons are true, so 0 and -3 are rejected; above 255 both are
                    // false, so 300 is rejected too.
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        SetMaskValue(0x0000FF00, temp, 0x29);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same exclusive-or check and high-byte write as the KeyDown handler, triggered by focus
        /// leaving the box; it therefore also rejects 0.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0x0000FF00, temp, 0x29);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current temperature step text for reverting.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }
        /// <summary>
        /// Accepts 0 to 2.55 and stores hundredths in the low byte (mask 0xFF) under 0x26, beside
        /// the schedule step in the high byte. For example 0.5 becomes 50 (0x32), and 2.55 becomes
        /// 255.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Multiplying a decimal fraction by 100 in floating point can land just
                        // below a whole number; the rounding in Convert.ToInt64 brings it to the
                        // nearest integer rather than cutting it short.
                        ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        SetMaskValue(0x000000FF, temp, 0x26);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check and low-byte write as the KeyDown handler, triggered by focus leaving the
        /// box.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort temp = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    SetMaskValue(0x000000FF, temp, 0x26);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current sensor correction text for reverting.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }
        /// <summary>
        /// Stores the correction in hundredths as a signed value, using the full 16-bit mask under
        /// 0x24. For example -1.5 becomes -150, and 199.99 becomes 19999. Negative results reach
        /// SetMaskValue as negative longs.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Exclusive or of the two comparisons: it holds for values above -200 up to
                    // 199.99. At -200 or below both are true and the value is rejected; above
                    // 199.99 both are false and it is rejected as well.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long temp = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        SetMaskValue(0x0000FFFF, temp, 0x24);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same signed check and write as the KeyDown handler, triggered by focus leaving the box.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long temp = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    SetMaskValue(0x0000FFFF, temp, 0x24);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current slave count text for reverting.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }
        /// <summary>
        /// The range check parses the text as a double, but the write converts it with
        /// Convert.ToInt64(string), which accepts only integer text. An entry such as 3.5 passes
        /// the range check and then throws FormatException, so the catch shows the message and
        /// restores lastvalue.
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
                        // The finally releases the monitor even when the conversion or the write
                        // throws, before the outer catch shows its message.
                        try
                        {
                        // The whole number goes into the high byte (mask 0xFF00) under 0x1c. For
                        // example 5 becomes 5 << 8 = 1280 (0x0500).
                        ushort temp = Convert.ToUInt16(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        SetMaskValue(0x0000FF00, temp, 0x1c);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same check, integer-text conversion and guarded write as the KeyDown handler, triggered
        /// by focus leaving the box.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    ushort temp = Convert.ToUInt16(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0x0000FF00, temp, 0x1c);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current set-temperature correction text for reverting.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        /// <summary>
        /// Checks the entry against the bounds held in valueminreltempcorr and valuemaxreltempcorr,
        /// then writes hundredths with the full 16-bit mask under 0x0b. For example -1.25 becomes
        /// -125.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
             try
             {
                   if (e.KeyCode == Keys.Return)
                   {
                         // Exclusive or of value <= max and value < min: it holds for min <= value
                         // <= max as long as min does not exceed max. With bounds -5 and 5, a
                         // value of 2 gives true ^ false (accepted), -6 gives true ^ true
                         // (rejected) and 6 gives false ^ false (rejected). Bound text that cannot
                         // be parsed throws into the catch, just as bad input does.
                         if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                         {
                               Monitor.Enter(this);
                               long temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                               SetMaskValue(0x0000FFFF, temp, 0x0b);
                               lastvalue = Tb_Temperature_SetTempCorrection.Text;
                               Monitor.Exit(this);
                         }
                         else
                         {
                               // The message is built from the bound text itself, so it shows the
                               // bounds exactly as stored.
                               System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                               Tb_Temperature_SetTempCorrection.Text = lastvalue;
                         }
                   }
            }
            catch (Exception ex)
            {
                  System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                  Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
    }
}
